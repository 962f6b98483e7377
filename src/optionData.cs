/*
 * Holds a name, price and quantity as public component fields.
 */
using System;
using UnityEngine;


[System.Serializable]
public class optionData : MonoBehaviour
{
    public string name;
    public float price;
    public int quantity;
}
