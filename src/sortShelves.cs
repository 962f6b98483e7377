/*
 * Each frame, gathers doors from five lists on the referenced door list and sorts each door into
 * north, east, south and west bands by the y component of its rotation quaternion. It sets one
 * flag per side. The flags are compared with the values last stored in check, and the matching
 * menu is sent deactivate or activater only when its side's flag changes.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

[Serializable]
public class sortShelves : MonoBehaviour
{
    /// <summary>
    /// True when at least one door this frame falls in the matching side's band; reset to false at
    /// the start of each LateUpdate.
    /// </summary>
    public bool fullN;
    public bool fullS;
    public bool fullL;
    public bool fullR;

    public doorListForRamps doorList;
    public List<GameObject> doors;
    /// <summary>
    /// Last state sent to each menu, indexed 0 south, 1 east, 2 north, 3 west; it needs at least
    /// four entries, as does menus.
    /// </summary>
    public bool[] check;
   
    public GameObject[] menus;
    int x;




	public void Start () 
    {
		
	}

    public void Update()
    {
  
    }

    /// <summary>
    /// LateUpdate runs after every Update, so the rotations read here include this frame's changes.
    /// </summary>
    public void LateUpdate()
    {
        //determine which ramps we allow the users to interact with
        fullN = false;
        fullS = false;
        fullL = false;
        fullR = false;

        //refresh door list on every frame
        doors.Clear();
        if (doorList.door_3.Count != 0)
        {
            for(x=0; x< doorList.door_3.Count; x++)
            doors.Add(doorList.door_3[x]);
        }
        if (doorList.door_5.Count != 0)
        {
            for (x = 0; x < doorList.door_5.Count; x++)
                doors.Add(doorList.door_5[x]);
        }
        if (doorList.door_6.Count != 0)
        {
            for (x = 0; x < doorList.door_6.Count; x++)
                doors.Add(doorList.door_6[x]);
        }
        if (doorList.door_8.Count != 0)
        {
            for (x = 0; x < doorList.door_8.Count; x++)
                doors.Add(doorList.door_8[x]);
        }
        if (doorList.door_9.Count != 0)
        {
            for (x = 0; x < doorList.door_9.Count; x++)
                doors.Add(doorList.door_9[x]);
        }
        // Bounds are exclusive, so a y of exactly .5 or .8 matches no band; for example, a y of .6
        // sets only fullR.
        for (x = 0; x < doors.Count; x++)
        {
            //North doors are between -.5 and .2
            if (doors[x].transform.rotation.y <= -.5 || doors[x].transform.rotation.y >= .2)//if outside that range
            {
               
            }
            else
            {
               
                fullN = true;
            }

            //East doors are between .5 and .8 
            if (doors[x].transform.rotation.y <= .5 || doors[x].transform.rotation.y >= .8)//if outside that range
            {
               
            }
            else
            {
               
                fullR = true;
            }
       
            //South doors are between .8 and 1.2
            if (doors[x].transform.rotation.y <= .8 || doors[x].transform.rotation.y >= 1.2)//if outside that range
            {
                
            }
            else
            {
               
                fullS = true;
            }

            //West doors are between -5f to -.55, effectively -| to -.55
            if (doors[x].transform.rotation.y <= -5 || doors[x].transform.rotation.y >= -.55f)//if outside that range
            {
                
            }
            else
            {
                
                fullL = true;
            }

        }

        // For example, if fullS turns true while check[0] is false, menus[0] gets activater once,
        // and later frames send nothing until fullS changes.
        if (check[0] != fullS)
        {
            if (fullS == false)
                menus[0].BroadcastMessage("deactivate");
            else
                menus[0].BroadcastMessage("activater");
            check[0] = fullS;
        }
        if (check[1] != fullR)
        {
            if (fullR == false)
                menus[1].BroadcastMessage("deactivate");
            else
                menus[1].BroadcastMessage("activater");
           
            check[1] = fullR;
        }
        if (check[2] != fullN)
        {
            if (fullN == false)
                menus[2].BroadcastMessage("deactivate");
            else
                menus[2].BroadcastMessage("activater");
           
            check[2] = fullN;
        }
        if (check[3] != fullL)
        {
            if (fullL == false)
                menus[3].BroadcastMessage("deactivate");
            else
                menus[3].BroadcastMessage("activater");
            check[3] = fullL;
        }
    }
}
