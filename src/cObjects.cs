using System;

/// <summary>
/// A custom quote item of a stock building and its price.
/// </summary>
[Serializable]
public class cObjects
{
	public string name;
	public int price;
}
