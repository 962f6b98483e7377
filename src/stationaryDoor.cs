/*
 * Component with empty Start and Update, so it adds no behavior.
 */
using System;
using UnityEngine;

[Serializable]
public class stationaryDoor : MonoBehaviour
{
  public void Start()
  {
  }

  public void Update()
  {
  }
}
