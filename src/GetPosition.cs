/*
 * Each frame, sets the local y of every live object in options to height, skipping any whose world
 * y is exactly 500; findObjects fills options with objects tagged SideOne.
 */
using System;
using UnityEngine;

[Serializable]
public class GetPosition : MonoBehaviour
{
    public GameObject[] options;
    public float height;
    
    public virtual void Update()
    {
        for (int i = 0; i < options.Length; i++)
        {
            if (options[i])
            {  
                if (options[i].transform.position.y != 500)
                {
                    // localPosition returns a Vector3 copy, so the edited y takes effect only when
                    // assigned back.
                    var position = options[i].transform.localPosition;
                    position.y = height;
                    options[i].transform.localPosition = position;
                }
            }
        }
    }
    
    public virtual void findObjects()
    {
        GameObject[] found = GameObject.FindGameObjectsWithTag("SideOne");
        for (int i = 0; i < found.Length; i++)
        {
            options[i] = found[i];
        }
    }
}
