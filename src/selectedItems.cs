using UnityEngine;

[System.Serializable]
public class selectedItems : MonoBehaviour
{
    
    /// <summary>
    /// This component has no behaviour; it holds no state.
    /// </summary>
    public selectedItems()
    {
    }
    
    public void Start()
    {
    }

    public void Update()
    {
    }

    public void Main()
    {
    }
}
