/*
 * Every LateUpdate, when either electric size toggle is on, it mirrors switcher[0] (exterior
 * light) and switcher[1] (RV plug) into optionHolder's options and into the active state of their
 * objects. It also picks the over-20 or up-to-20 option from info.length. When both toggles are
 * off, it hides the extras and their toggles and zeroes both options. toggleSwitcher1 and
 * toggleSwitcher2 only flip the flags, and the next LateUpdate applies them. switcher needs at
 * least two entries.
 */
using System;
using UnityEngine;


[System.Serializable]
public class switchElectric : MonoBehaviour
{
    public GameObject optionHolder;
   
    public UIToggle over20;
   
    public UIToggle upto20;
   
    public infoHolder info;
    public string nameOver;
    public string nameUpTo;
    public GameObject rvPlugTog;
    public GameObject eLightTog;
    public bool[] switcher;
    public GameObject rvPlug;
    public GameObject eLight;
    [NonSerialized]
    public static bool electric;

    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void LateUpdate()
    {
        if (over20.value || upto20.value)
        {
            // For each flag, exactly one of the zero/one branches runs, so each option gets one
            // message per frame.
            if (!switcher[0])
            {
                optionHolder.SendMessage("setOptionZero", "Exterior light");
                eLight.SetActive(false);
            }

            if (!switcher[1])
            {
                optionHolder.SendMessage("setOptionZero", "RV Plug");
                rvPlug.SetActive(false);
            }

            if (switcher[0])
            {
                optionHolder.SendMessage("setOptionOne", "Exterior light");
                eLight.SetActive(true);
            }

            if (switcher[1])
            {
                optionHolder.SendMessage("setOptionOne", "RV Plug");
                rvPlug.SetActive(true);
            }

            // Lengths above 21 pick the over-20 option: length 21 gives the up-to-20 option, and
            // length 22 gives over-20. The chosen toggle is forced on each frame.
            if (info.length > 21)
            {
                over20.value = true;
                optionHolder.SendMessage("setOptionOne", nameOver);
                optionHolder.SendMessage("setOptionZero", nameUpTo);
            }
            else
            {
                upto20.value = true;
                optionHolder.SendMessage("setOptionOne", nameUpTo);
                optionHolder.SendMessage("setOptionZero", nameOver);
            }

            rvPlugTog.SetActive(true);
            eLightTog.SetActive(true);
        }
        else
        {
            // Both size toggles are off, so the light and plug cannot stay selected.
            rvPlugTog.SetActive(false);
            eLightTog.SetActive(false);
            rvPlug.SetActive(false);
            eLight.SetActive(false);
            optionHolder.SendMessage("setOptionZero", "Exterior light");
            optionHolder.SendMessage("setOptionZero", "RV Plug");
        }
    }

    public virtual void toggleSwitcher1()
    {
        switcher[0] = !switcher[0];
    }

    public virtual void toggleSwitcher2()
    {
        switcher[1] = !switcher[1];
    }
}
