/*
 * Menu button. On click it deactivates and logs every object tagged SideBarBaseElement, shows both
 * side menus, and sets mCam to render only the layers in myLayerMask.
 */
using System;
using UnityEngine;

[Serializable]
public class mainMenu : MonoBehaviour
{
	public GameObject[] menuButtons;
	public GameObject[] sideMenu;
	public GameObject helpSystem;
	public LayerMask myLayerMask;
	public Camera mCam;
	public GameObject popUpWin;
	public float taxRate;

	public virtual void OnClick()
	{
		GameObject[] sideBarElements = GameObject.FindGameObjectsWithTag("SideBarBaseElement");
		for(int i = 0; i < sideBarElements.Length; i++)
		{
			sideBarElements[i].active = false;
			Debug.Log(sideBarElements[i].name);
		}

		activateButton();
		mCam.cullingMask = (int)myLayerMask;
		
	}
	
	public virtual void deActivateButton()
	{
		// The null checks allow either side menu slot to be left empty.
		if (sideMenu[0] != null)
		{
			sideMenu[0].SetActive(false);
		}
		if (sideMenu[1] != null)
		{
			sideMenu[1].SetActive(false);
		}
	}
	
	/// <summary>
	/// A saved TaxRate of 0, or no saved value, leaves data.sSalesTax unchanged. If the tax is
	/// still 0 after that, popUpWin is shown.
	/// </summary>
	public virtual void activateButton()
	{
		taxRate = PlayerPrefs.GetFloat("TaxRate", 0);
		if (taxRate != 0)
			data.sSalesTax = taxRate;
		
		if (sideMenu[0] != null)
		{
			sideMenu[0].SetActive(true);
		}
		if (sideMenu[1] != null)
		{
			sideMenu[1].SetActive(true);
		}
		if (data.sSalesTax == 0)
		{
			popUpWin.active = true;
		}
	}

}
