/*
 * OnEnable and changeVal both start the OnClick coroutine, so each call starts a new run. A run
 * reads the toggle, finds the "Options" object and waits until its option list holds more than 20
 * entries. If the toggle is on, it removes both on-site lines and adds the floorless one when a
 * floorless option has a nonzero amount, else the plain one. If the toggle is off, it only removes
 * both. Either way the quote bar is then told to redo.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class onsiteScript : MonoBehaviour {

    public GameObject optionHolder;
    public _pricesOption optionList;
    public string itemName;
    public infoHolder controller;
    public bool isByFoot;
    public UIToggle toggle;
    public GameObject quoteBar;
    public bool togVal;
    public bool isFloorless;
    public string[] floorlessName;
    // Use this for initialization
    public void OnEnable()
    {
        StartCoroutine(OnClick());
    }

    public IEnumerator OnClick()
    {
        isFloorless = false;
        Debug.Log(toggle.value);
        // The toggle is read before the wait, so a change made during the wait is not seen by this
        // run.
        togVal = toggle.value;
        optionHolder = GameObject.Find("Options");
        optionList = optionHolder.GetComponent(typeof(_pricesOption)) as _pricesOption;

        // Polls once per second; if the list never grows past 20 entries, this run never goes on.
        while (optionList.optionList.Count <= 20)
            yield return new WaitForSeconds(1);
        if (togVal)
        {
            // Only one on-site line stands, the one for the floorless state changeVal re-reads.
            optionHolder.SendMessage("removeSqAmount", "On Site Construction for Floorless Option");
            optionHolder.SendMessage("removeSqAmount", "On Site Construction");
            int size = controller.sqft;
            int i = 0;
            while (i < optionList.optionList.Count)
            {
                // floorlessName needs at least two entries, or indexing it throws.
                if (optionList.optionList[i].name == floorlessName[0] ||
                    optionList.optionList[i].name == floorlessName[1])
                {
                    Debug.Log("Floorless");
                    Debug.Log(optionList.optionList[i].name);
                    if (optionList.optionList[i].amount != 0)
                    {
                        Debug.Log(!RuntimeServices.EqualityOperator(optionList.optionList[i].amount, 0 + " Floorless SQFT"));
                        optionHolder.SendMessage("addSqAmount", "On Site Construction for Floorless Option");
                        isFloorless = true;
                    }
                }
                i++;
            }
            if (!isFloorless)
            {
                Debug.Log("Not Floorless");
                optionHolder.SendMessage("addSqAmount", "On Site Construction");
            }
        }
        if (!togVal)
        {
            int size = controller.sqft;
            optionHolder.SendMessage("removeSqAmount", "On Site Construction for Floorless Option");
            optionHolder.SendMessage("removeSqAmount", "On Site Construction");
        }

        // Sent on both branches, so the quote is rebuilt after every run that gets past the wait.
        quoteBar.SendMessage("redo");
    }

    public void changeVal()
    {
        StartCoroutine(OnClick());
    }
}
