/*
 * On enable, scans the option list for a positive amount on any of three wood door names, the
 * standard doors, or six steel door names, the prehung doors. It records a flag for each group,
 * then picks the door label by shed name. For the Classic A-Frame Shed a standard door shows
 * data.doorName, and only a prehung door shows data.trimName. For every other shed a prehung door
 * shows data.trimName, else "N/A".
 */
using UnityEngine;

[System.Serializable]
public class prehungDoorColor : MonoBehaviour {
    public _pricesOption optionPriceScript;
    public bool hasStandardDoor;
    public bool hasPreHungDoor;
    public UILabel doorName;
    public string[] standardDoors;
    public string[] prehungDoors;
    public void OnEnable()
    {
        // Both flags are cleared on each enable so a door removed since the last showing no longer
        // counts.
        hasStandardDoor = false;
        hasPreHungDoor = false;
        for (int i = 0; i < optionPriceScript.optionList.Count; i++)
            if (optionPriceScript.optionList[i].amount != 0)
            {
                // Names must match the option names exactly, case included, e.g. "9 Lite" but "15
                // lite"; a negative amount passes the nonzero test but fails the > 0 test.
                if (optionPriceScript.optionList[i].name == "3\' single wood door" &&
                    optionPriceScript.optionList[i].amount > 0)
                    hasStandardDoor = true;
                if (optionPriceScript.optionList[i].name == "5\' double wood door" &&
                    optionPriceScript.optionList[i].amount > 0)
                    hasStandardDoor = true;
                if (optionPriceScript.optionList[i].name == "6\' double wood door" &&
                    optionPriceScript.optionList[i].amount > 0)
                    hasStandardDoor = true;
                if (optionPriceScript.optionList[i].name == "3\' prehung 6 panel steel door" &&
                    optionPriceScript.optionList[i].amount > 0)
                    hasPreHungDoor = true;
                if (optionPriceScript.optionList[i].name == "3\' prehung 9 Lite steel door" &&
                    optionPriceScript.optionList[i].amount > 0)
                    hasPreHungDoor = true;
                if (optionPriceScript.optionList[i].name == "3\' prehung 15 lite steel door" &&
                    optionPriceScript.optionList[i].amount > 0)
                    hasPreHungDoor = true;
                if (optionPriceScript.optionList[i].name == "6\' prehung 6 panel steel door" &&
                    optionPriceScript.optionList[i].amount > 0)
                    hasPreHungDoor = true;
                if (optionPriceScript.optionList[i].name == "6\' prehung 9 Lite steel door" &&
                    optionPriceScript.optionList[i].amount > 0)
                    hasPreHungDoor = true;
                if (optionPriceScript.optionList[i].name == "6\' prehung 15 lite steel door" &&
                    optionPriceScript.optionList[i].amount > 0)
                    hasPreHungDoor = true;
            }
        print(data.ShedName);
        if (data.ShedName == "Classic A-Frame Shed")
        {
            // With both kinds present, the standard door wins, since the next branch needs no
            // standard door.
            if (hasStandardDoor)
                doorName.text = "Door - " + data.doorName;
            // With neither kind on an A-Frame, the label keeps whatever text it had.
            if (!hasStandardDoor && hasPreHungDoor)
            {
                doorName.text = "Door - " + data.trimName;
                print(data.trimName);
            }
        }
        // For other sheds standard doors are ignored: a 3' single wood door alone gives "Door -
        // N/A".
        if (data.ShedName != "Classic A-Frame Shed")
        {
            if (hasPreHungDoor)
                doorName.text = "Door - " + data.trimName;
            if (!hasPreHungDoor)
                doorName.text = "Door - N/A";
        }
    }

    public void Update()
    {
    }
}
