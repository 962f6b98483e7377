/*
 * Shows the chosen siding, trim, shingle and door names from data on four labels. It sends the
 * matching colors, and a roof texture, to four holder objects as changeColor messages. The values
 * are copied into the temp fields so that setting doIt re-sends the same set once, on the next
 * Update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[Serializable]
public class startingColors : MonoBehaviour
{
  public UILabel labelRoof;
  public UILabel labelTrim;
  public UILabel labelSiding;
  public UILabel labelDoor;
  public GameObject sidingHolder;
  public GameObject trimHolder;
  public GameObject roofHolder;
  public GameObject doorHolder;
  public Color tempS;
  public Color tempT;
  public Texture tempR;
  public Color tempD;
  public bool doIt;

  public IEnumerator Start()
  {
    this.labelSiding.text = "Siding - " + data.sidingName;
    this.labelTrim.text = "Trim - " + data.trimName;
    this.labelRoof.text = "Shingles - " + data.roofName;
    this.labelDoor.text = "Door - " + data.doorName;
    this.tempS = data.sidingColor;
    this.tempT = data.trimColor;
    this.tempR = data.roofColor;
    this.tempD = data.doorColor;
    // Waiting one frame lets every object's Start in the first frame finish before changeColor
    // arrives.
    yield return null;
    this.sidingHolder.SendMessage("changeColor", tempS);
    this.trimHolder.SendMessage("changeColor", tempT);
    this.roofHolder.SendMessage("changeColor", tempR);
    this.doorHolder.SendMessage("changeColor", tempD);
  }

  public void Update()
  {
    if (!doIt)
      return;
    this.sidingHolder.SendMessage("changeColor", this.tempS);
    this.trimHolder.SendMessage("changeColor", this.tempT);
    this.roofHolder.SendMessage("changeColor", this.tempR);
    this.doorHolder.SendMessage("changeColor", this.tempD);
    this.doIt = false;
  }
}
