using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class doorListForRamps : MonoBehaviour {
	public List<GameObject> items;
	public List <GameObject> door_3;
	public List <GameObject> door_5;
	public List <GameObject> door_6;
	public List <GameObject> door_8;
	public List <GameObject> door_9;
	public GameObject[] tempItems;
	public GameObject rampS;
	public GameObject rampM;
	public GameObject rampL;       
    public GameObject rampXL;
    public GameObject rampXXL;
    public bool rampSbool;
	public bool rampMbool;
	public bool rampLbool;
    public bool rampXLbool;
    public bool rampXXLbool;
	public GameObject rampHolder;
	public GameObject tempDoor;
	public PlayMakerFSM fsm;
	
	public float oldWidth;
	public GameObject newDoor8;
	public GameObject newDoor9;
	public GameObject options;
	public string[] names;
	public string[] rampNames;
	public GameObject[] rampButtons;
    public UIToggle[] rampToggles;
    

	

    /// <summary>
    /// The width lists are rebuilt from scratch every frame from objects tagged "Item", so removed
    /// or added doors are picked up immediately.
    /// </summary>
    void Update ()
	{
        //clears the lists
        door_3.Clear();
        door_5.Clear();
        door_6.Clear();
        door_8.Clear();
        door_9.Clear();
		items.Clear();

        //updates the list of doors
        tempItems = GameObject.FindGameObjectsWithTag("Item");
		
		//finds if the door has a width for it
		foreach (var item in tempItems){
			// Items without doorRampWidth are ignored. Widths other than 3, 5, 6, 8 and 9 get no
			// ramp.
			if (item.GetComponent("doorRampWidth") != null)
			{
				var tempW = (doorRampWidth)item.GetComponent("doorRampWidth");
				var doorW = tempW.doorWidth;
				
                //putting the doors into their widths
				if (doorW == 3){
					door_3.Add(item);
				}
				
				if (doorW == 5){
					door_5.Add(item);
				}
				
				if (doorW == 6){
					door_6.Add(item);
				}
                if (doorW == 8)
                {
                    door_8.Add(item);
                }
                if (doorW == 9)
                {
                    door_9.Add(item);
                }
			}
			
		}
		
		//ramp checks if it should be there
		if (rampSbool){
			// Only the first door of each width gets the ramp. With no matching door, the ramp is
			// parked at y = -30, out of view.
			if (door_3.Count != 0){
				rampS.transform.position = door_3[0].transform.position;
				rampS.transform.rotation = door_3[0].transform.rotation;
				print(door_3[0].transform.rotation);
			}else{
				rampS.transform.position = new Vector3(0, -30, 0);
			}
		}
		// A ramp that is switched off goes back to rampHolder.
		if (!rampSbool){
			rampS.transform.position = rampHolder.transform.position;
		}
		
		if (rampMbool){
			if (door_5.Count != 0){
				rampM.transform.position = door_5[0].transform.position;
				rampM.transform.rotation = door_5[0].transform.rotation;
			}else{
				rampM.transform.position = new Vector3(0, -30, 0);
			}
		}
		if (!rampMbool){
			rampM.transform.position = rampHolder.transform.position;
		}
		
		if (rampLbool){
			if (door_6.Count != 0){
				rampL.transform.position = door_6[0].transform.position;
				rampL.transform.rotation = door_6[0].transform.rotation;
				print(door_6[0].transform.rotation);
			}else{
				rampL.transform.position = new Vector3(0, -30, 0);
			}
		}
		if (!rampLbool){
			rampL.transform.position = rampHolder.transform.position;
		}

        //ramp checks if it should be there
        if (rampXLbool)
        {
            if (door_8.Count != 0)
            {
                rampXL.transform.position = door_8[0].transform.position;
                rampXL.transform.rotation = door_8[0].transform.rotation;
                print(door_8[0].transform.rotation);
            }
            else {
                rampXL.transform.position = new Vector3(0, -30, 0);
            }
        }
        if (!rampXLbool)
        {
            rampXL.transform.position = rampHolder.transform.position;
        }

        if (rampXXLbool)
        {
            if (door_9.Count != 0)
            {
                rampXXL.transform.position = door_9[0].transform.position;
                rampXXL.transform.rotation = door_9[0].transform.rotation;
                print(door_9[0].transform.rotation);
            }
            else
            {
                rampXXL.transform.position = new Vector3(0, -30, 0);
            }
        }
        if (!rampXXLbool)
        {
            rampXXL.transform.position = rampHolder.transform.position;
        }

        //checking if a width change has occured, and then calling the change the door width function
		if (data.Width != oldWidth){
			StartCoroutine(delay14());
			oldWidth = data.Width;
		}
		
        //very long way of turning off the buttons to set ramps when there are no doors for them

        //grabs all the ramp toggles and disables them if they shouldnt be able to be toggled
        if (door_3.Count != 0)
        {
            rampButtons[0].SetActive(true);

        }
        else
        {
            rampSbool = false;
            options.SendMessage("setOptionZero", rampNames[0]);
            rampToggles[0].value = false;
            rampButtons[0].SetActive(false);

        }
        if (door_5.Count != 0)
        {
            rampButtons[1].SetActive(true);

        }
        else
        {
            rampMbool = false;
            options.SendMessage("setOptionZero", rampNames[1]);
            rampToggles[1].value = false;
            rampButtons[1].SetActive(false);

        }
        if (door_6.Count != 0)
        {
            rampButtons[2].SetActive(true);

        }
        else
        {
            rampLbool = false;
            options.SendMessage("setOptionZero", rampNames[2]);
            rampToggles[2].value = false;
            rampButtons[2].SetActive(false);

        }
        if (door_8.Count != 0)
        {
            rampButtons[3].SetActive(true);

        }
        else
        {
            rampXLbool = false;
            options.SendMessage("setOptionZero", rampNames[3]);
            rampToggles[3].value = false;
            rampButtons[3].SetActive(false);

        }
        if (door_9.Count != 0)
        {
            rampButtons[4].SetActive(true);

        }
        else
        {
            rampXXLbool = false;
            options.SendMessage("setOptionZero", rampNames[4]);
            rampToggles[4].value = false;
            rampButtons[4].SetActive(false);

        }






    }
	
	
	void setWidth (int width){
		data.Width = width;
	}
	
    //changes the widths based off what the width is set as if all here go to the next size of the actual number width like from 6 to 8
	public IEnumerator delay14 (){
        //delay incase the internal functions are too quick
		yield return null;
		yield return null;
		
		// names[1] is the option reset when 9-wide doors go; names[0] is the one reset when 8-wide
		// doors go.
		if (!(data.Width >= 14))
        {
            {
                 // get the doors from the long list and replace them with shorter ones
                if (door_9.Count != 0)
                {
                    var x = 0;
                    // Update rebuilds door_9 every frame while this loop yields, so it walks a copy.
                    var doors9 = door_9.ToArray();
                    while (x < doors9.Length)
                    {
                        var oldDoor = doors9[x];
                        var oldPos = oldDoor.transform.position;
                        options.SendMessage("setOptionZero", names[1]);
                        yield return null;
                        Destroy(oldDoor);
                        // The replacement faces opposite to this object's rotation (180° about Y)
                        // and is pushed 0.02 units back along -forward.
                        tempDoor = Instantiate(newDoor8, oldPos, transform.rotation * Quaternion.Euler(0, 180, 0));
                        tempDoor.transform.position = tempDoor.transform.position + transform.forward * -.02f;
                        x++;
                    }
                }
            }

        }
        //checks if its 14, so the doors get the longer ones
    if(data.Width == 14)
        {
            if (door_8.Count != 0)
            {
                var x = 0;
                var doors8 = door_8.ToArray();
                while (x < doors8.Length)
                {
                    var oldDoor = doors8[x];
                    var oldPos = oldDoor.transform.position;
                    options.SendMessage("setOptionZero", names[0]);
                    yield return null;
                    Destroy(oldDoor);
                    tempDoor = Instantiate(newDoor9, oldPos, transform.rotation * Quaternion.Euler(0, 180, 0));
                    tempDoor.transform.position = tempDoor.transform.position + transform.forward * -.02f;
                    x++;


                }
            }
        }
	}
	
	}
