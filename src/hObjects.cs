using System;

/// <summary>
/// An option of a stock building and how many were chosen.
/// </summary>
[Serializable]
public class hObjects
{
	public string name;
	public int amount;
}
