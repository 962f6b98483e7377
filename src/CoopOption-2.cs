using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using HutongGames.PlayMaker;

[System.Serializable]
public class cycleJSON : MonoBehaviour {
	public GameObject storage;


    public void OnClick() {

		storage.SendMessage("getItems");
    }
}

[System.Serializable]
public class deactivateIfName : MonoBehaviour {

    void Start()
	{
		// Stock items don't show this object.
		var yes = true;
        if (data.isStock == yes)
        {
			gameObject.SetActive(false);
		}
	}
	
	
}

[System.Serializable]
public class deactivateItem : MonoBehaviour {
	public GameObject quoteMenu;
    public GameObject HelpButton;
	public bool changed;
	public bool oldState;
	
	/// <summary>
	/// Shows the help button only while the quote menu is hidden. oldState records the last handled
	/// menu state, so the button is only touched on frames where the menu actually changes.
	/// </summary>
	void Update(){

        var yes = true;
        if (changed == yes)
        {
            if (quoteMenu.activeInHierarchy == yes)
            {
                HelpButton.SetActive(false);
                changed = false;
                oldState = quoteMenu.activeInHierarchy;
            }
			if (quoteMenu.activeInHierarchy == false)
            {
                HelpButton.SetActive(true);
                changed = false;
                oldState = quoteMenu.activeInHierarchy;
            }
        }

        //fixing variable errors
        if (oldState != quoteMenu.activeInHierarchy)
        {
            changed = true;

        }
    }


}


[System.Serializable]
public class deactivateOnEnable : MonoBehaviour {
	
	public GameObject[] itemsToDeactivate;
		

    public void OnEnable(){
	
	foreach (var item in itemsToDeactivate){
		item.SetActive(false);
		
	}
	
	
	}
	
	
}


[System.Serializable]
public class deactivateToggle : MonoBehaviour {
	
	public CoopOption otherOption;
	public GameObject otherOptionObject;

    /// <summary>
    /// Waits one frame so the other option's togVal reflects this click before it is checked. If it
    /// is still on, it is clicked off remotely, so the two options are never both on.
    /// </summary>
    public IEnumerator OnClick() {
		var yes = true;
		yield return null;
		if (otherOption.togVal == yes)
        {
            otherOptionObject.SendMessage("RemoteClick");
        }
		
		
       
    }
	
	
}

[System.Serializable]
public class destroyThis : MonoBehaviour {

public GameObject itemToDestroy;

    public void OnClick()
    {
		Destroy(itemToDestroy);
	}
	
}


[System.Serializable]
public class Detoggle : MonoBehaviour {
	
	public UIToggle thisToggle;
	/// <summary>
	/// Toggles listed here receive "detoggle" on every click, so only one panel in the group stays
	/// open at a time.
	/// </summary>
	public List<GameObject> otherToggles;
	public GameObject toggledObject;
	public Color toggleColor;
	public bool ready;
	

	/// <summary>
	/// Starts ready so clicks take effect until deactivate() is called.
	/// </summary>
	public Detoggle(){
		this.ready = true;
	}
	
	

    public void OnClick() {
		
		var temp = true;
        //toggles off the other toggles
        print("Clicked");
        print((bool)toggledObject.activeInHierarchy + " object");


        // While deactivated, clicks do nothing; activater() re-enables them.
        if (ready == true)
        {
            foreach (var Idiot in otherToggles)
            {
                Idiot.SendMessage("detoggle");
            }
            if (toggledObject.activeInHierarchy == temp)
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

		
		
		
	/// <summary>
	/// Called by sibling Detoggle scripts. When not ready, the grey colour set by deactivate() is
	/// kept.
	/// </summary>
	public void detoggle(){
		thisToggle.value = false;
		toggledObject.SetActive(false);
        if (ready == true)
        {
            gameObject.GetComponent<Renderer>().material.color = Color.white;
        }
		
	}



    /// <summary>
    /// Greys the button out and closes its object; OnClick ignores clicks until activater() runs.
    /// </summary>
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
