/*
 * Sweeps the camera script's x and y from minimum to maximum while starting is true; x limits come
 * from data at Start, y limits from the inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class startSpin : MonoBehaviour
{
  public float rate;
  public float length;
  public bool starting;
  public mousedrag cameraScript;
  public float xMax;
  public float xMin;
  public float yMax;
  public float yMin;
  public float i;

  public void Start()
  {
    this.xMin = data.Xmin;
    this.xMax = data.Xmax;
  }

  public void Update()
  {
    if (this.starting)
    {
      // Lerp clamps i to 1, so x lands exactly on xMax and the check below clears starting, e.g.
      // after 2 s at rate 0.5.
      this.i += Time.deltaTime * this.rate;
      this.cameraScript.x = Mathf.Lerp(this.xMin, this.xMax, this.i);
      this.cameraScript.y = Mathf.Lerp(this.yMin, this.yMax, this.i);
    }
    if (this.cameraScript.x != this.xMax)
      return;
    this.starting = false;
  }
}
