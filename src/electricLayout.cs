/*
 * Places light and outlet objects for the building every frame. Positions come from the corner
 * markers "c1", "c2", "c3" and an optional divider "d1", all found by name, and from infoHolder's
 * length and width. A length of 21 or less shows the under21 group and places lightsB/outletsB; a
 * longer one shows over21 and places lights/outlets. The shelter flag mirrors the 0.35 wall
 * offsets so fixtures sit on the other face of each wall.
 */
using System;
using UnityEngine;

[Serializable]
public class electricLayout : MonoBehaviour
{
	public GameObject[] lights;

	public GameObject[] outlets;

	public GameObject[] Switch;

	public GameObject[] lightsB;

	public GameObject[] outletsB;

	public GameObject[] SwitchB;

	public GameObject over21;

	public GameObject under21;

	/// <summary>
	/// Holds the spacing currently in use. It is reassigned between Length/4, Length/3 and width/3
	/// within one pass.
	/// </summary>
	public float tempSpace;

	/// <summary>
	/// Starts as the z midpoint of the span. Partway through each branch it is reused as the x
	/// midpoint between c2 and c3.
	/// </summary>
	public float middle;

	public float midW;

	public GameObject c1;

	public GameObject c2;

	public GameObject c3;

	public infoHolder info;

	public GameObject divider;

	public float Length;

	public bool shelter;

	public virtual void Start()
	{
	}

	/// <summary>
	/// The markers are searched for again each frame. The divider's presence can therefore change
	/// between frames, and Length is refreshed from info first.
	/// </summary>
	public virtual void Update()
	{
		Length = info.length;
		divider = GameObject.Find("d1");
		c1 = GameObject.Find("c1");
		c2 = GameObject.Find("c2");
		c3 = GameObject.Find("c3");
		middle = Mathf.Lerp(c1.transform.position.z, c2.transform.position.z, 0.5f);
		midW = Mathf.Lerp(c3.transform.position.x, c1.transform.position.x, 0.5f);
		if (divider != null)
		{
			// With a divider, only the part from c1 to the divider is used. Length becomes c1.z
			// minus divider.z, so a divider at z 0 with c1 at z 20 gives Length 20 and middle 10.
			middle = Mathf.Lerp(c1.transform.position.z, divider.transform.position.z, 0.5f);
			Length = c1.transform.position.z - divider.transform.position.z;
		}
		if (shelter)
		{
			// Example: Length 20 gives lights at middle ±5 and side outlets at middle ±6.67.
			if (Length <= 21)
			{
				over21.SetActive(false);
				under21.SetActive(true);
				tempSpace = Length / 4;
				lightsB[0].transform.position = new Vector3(midW, 25, middle - tempSpace);
				lightsB[1].transform.position = new Vector3(midW, 25, middle + tempSpace);
				tempSpace = Length / 3;
				outletsB[0].transform.position = new Vector3(c1.transform.position.x - 0.35f, 25, middle + tempSpace);
				outletsB[1].transform.position = new Vector3(c1.transform.position.x - 0.35f, 25, middle - tempSpace);
				tempSpace = Length / 3;
				outletsB[3].transform.position = new Vector3(c3.transform.position.x + 0.35f, 25, middle + tempSpace);
				outletsB[4].transform.position = new Vector3(c3.transform.position.x + 0.35f, 25, middle - tempSpace);
				// From here on, middle is an x coordinate used for the end-wall outlets.
				middle = Mathf.Lerp(c2.transform.position.x, c3.transform.position.x, 0.5f);
				outletsB[2].transform.position = new Vector3(middle, 25, c2.transform.position.z + 0.35f);
				tempSpace = info.width / 3;
				if (divider != null)
				{
					outletsB[2].transform.position = new Vector3(middle, 25, divider.transform.position.z + 0.35f);
				}
				outletsB[5].transform.position = new Vector3(middle, 25, c1.transform.position.z - 0.35f);
				return;
			}
			over21.SetActive(true);
			under21.SetActive(false);
			// Example: Length 24 gives three lights at middle -6, middle and middle +6.
			tempSpace = Length / 4;
			lights[0].transform.position = new Vector3(midW, 25, middle - tempSpace);
			lights[1].transform.position = new Vector3(midW, 25, middle);
			lights[2].transform.position = new Vector3(midW, 25, middle + tempSpace);
			outlets[0].transform.position = new Vector3(c1.transform.position.x - 0.35f, 25, middle - tempSpace);
			outlets[2].transform.position = new Vector3(c1.transform.position.x - 0.35f, 25, middle + tempSpace);
			tempSpace = Length / 3;
			outlets[1].transform.position = new Vector3(c3.transform.position.x + 0.35f, 25, middle);
			outlets[5].transform.position = new Vector3(c3.transform.position.x + 0.35f, 25, middle + tempSpace);
			outlets[6].transform.position = new Vector3(c3.transform.position.x + 0.35f, 25, middle - tempSpace);
			middle = Mathf.Lerp(c2.transform.position.x, c3.transform.position.x, 0.5f);
			tempSpace = info.width / 3;
			// These sit on the divider, or on the c2 wall when there is none, as in the short span.
			// Outlets sit at ±width/3 around x 0. For example, width 12 gives ±4.
			outlets[3].transform.position = new Vector3(0 - tempSpace, 25, (divider != null ? divider : c2).transform.position.z + 0.35f);
			outlets[4].transform.position = new Vector3(0 + tempSpace, 25, (divider != null ? divider : c2).transform.position.z + 0.35f);
			outlets[7].transform.position = new Vector3(0 - tempSpace, 25, c1.transform.position.z - 0.35f);
			outlets[8].transform.position = new Vector3(0 + tempSpace, 25, c1.transform.position.z - 0.35f);
		}
		else
		{
			// This is the mirror of the shelter short-span case. The c1 outlets sit at +0.35 and
			// the c3 ones at -0.35, and the lights and c1 outlets share the Length/4 spacing.
			if (Length <= 21)
			{
				over21.SetActive(false);
				under21.SetActive(true);
				tempSpace = Length / 4;
				lightsB[0].transform.position = new Vector3(midW, 25, middle - tempSpace);
				lightsB[1].transform.position = new Vector3(midW, 25, middle + tempSpace);
				outletsB[0].transform.position = new Vector3(c1.transform.position.x + 0.35f, 25, middle + tempSpace);
				outletsB[1].transform.position = new Vector3(c1.transform.position.x + 0.35f, 25, middle - tempSpace);
				tempSpace = Length / 3;
				outletsB[3].transform.position = new Vector3(c3.transform.position.x - 0.35f, 25, middle + tempSpace);
				outletsB[4].transform.position = new Vector3(c3.transform.position.x - 0.35f, 25, middle - tempSpace);
				middle = Mathf.Lerp(c2.transform.position.x, c3.transform.position.x, 0.5f);
				outletsB[2].transform.position = new Vector3(middle, 25, c2.transform.position.z - 0.35f);
				tempSpace = info.width / 3;
				if (divider != null)
				{
					outletsB[2].transform.position = new Vector3(middle, 25, divider.transform.position.z - 0.35f);
				}
				outletsB[5].transform.position = new Vector3(middle, 25, c1.transform.position.z + 0.35f);
				return;
			}
			over21.SetActive(true);
			under21.SetActive(false);
			// On long spans, outlets 0 to 2 on the c1 wall follow the light spacing, while 5 and 6
			// on c3 use Length/3.
			tempSpace = Length / 4;
			lights[0].transform.position = new Vector3(midW, 25, middle - tempSpace);
			lights[1].transform.position = new Vector3(midW, 25, middle);
			lights[2].transform.position = new Vector3(midW, 25, middle + tempSpace);
			outlets[0].transform.position = new Vector3(c1.transform.position.x + 0.35f, 25, middle - tempSpace);
			outlets[1].transform.position = new Vector3(c1.transform.position.x + 0.35f, 25, middle);
			outlets[2].transform.position = new Vector3(c1.transform.position.x + 0.35f, 25, middle + tempSpace);
			tempSpace = Length / 3;
			outlets[5].transform.position = new Vector3(c3.transform.position.x - 0.35f, 25, middle + tempSpace);
			outlets[6].transform.position = new Vector3(c3.transform.position.x - 0.35f, 25, middle - tempSpace);
			middle = Mathf.Lerp(c2.transform.position.x, c3.transform.position.x, 0.5f);
			tempSpace = info.width / 3;
			// In this branch the end outlets always use c2's z, even when a divider is present.
			outlets[3].transform.position = new Vector3(0 - tempSpace, 25, c2.transform.position.z - 0.35f);
			outlets[4].transform.position = new Vector3(0 + tempSpace, 25, c2.transform.position.z - 0.35f);
			outlets[7].transform.position = new Vector3(0 - tempSpace, 25, c1.transform.position.z + 0.35f);
			outlets[8].transform.position = new Vector3(0 + tempSpace, 25, c1.transform.position.z + 0.35f);
		}
	}
}
