/*
 * Component with empty Start and Update, so it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class selectedItems : MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
    }
}
