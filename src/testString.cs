using System;
using UnityEngine;


/// <summary>
/// Holds a coop options string in the inspector; Update does nothing.
/// </summary>
[System.Serializable]
public class testString : MonoBehaviour
{
    public string coopOptions;

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
