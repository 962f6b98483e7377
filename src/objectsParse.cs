/*
 * Holds one placed option's name, location and rotation, all as text.
 */
using System;

[Serializable]
public class objectsParse
{
  public string name;
  public string location;
  public string rotation;
}
