/*
 * Makes a button a radio-style switch for one object. A click sends detoggle to each object in
 * otherToggles, then flips toggledObject's active state. It tints this renderer white when the
 * object is hidden and toggleColor when it is shown. deactivate hides the object, greys the button
 * and clears ready, so clicks do nothing until activater.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Detoggle : MonoBehaviour {
	
	public UIToggle thisToggle;
	public List<GameObject> otherToggles;
	public GameObject toggledObject;
	public Color toggleColor;
	public bool ready;
	

	public Detoggle(){
		this.ready = true;
	}
	
	

    public void OnClick() {
		
        //toggles off the other toggles
        print("Clicked");
        print(toggledObject.activeInHierarchy + " object");


        if (ready == true)
        {
            foreach (var otherToggle in otherToggles)
            {
                // This runs before the flip, so the other objects are hidden first. Each listed
                // object needs a detoggle receiver, or SendMessage logs an error.
                otherToggle.SendMessage("detoggle");
            }
            if (toggledObject.activeInHierarchy)
            {
                print("True");
                toggledObject.SetActive(false);
                gameObject.GetComponent<Renderer>().material.color = Color.white;
            }
            else if (toggledObject.activeInHierarchy == false)
            {
                toggledObject.SetActive(true);
                gameObject.GetComponent<Renderer>().material.color = toggleColor;
                print("false");
            }
        }
	}

		
		
		
	public void detoggle(){
		thisToggle.value = false;
		toggledObject.SetActive(false);
        // This is skipped while deactivated, so the grey tint stays.
        if (ready == true)
        {
            gameObject.GetComponent<Renderer>().material.color = Color.white;
        }
		
	}



    public void deactivate(){
		ready = false;
		thisToggle.value = false;
		toggledObject.SetActive(false);
        gameObject.GetComponent<Renderer>().material.color = Color.gray;
        print("deactivated");
	}
	
	public void activater(){
		ready = true;
        gameObject.GetComponent<Renderer>().material.color = Color.white;
        print("activated");
	}
}
