/*
 * Each frame moves this object onto another object's position along the chosen axes, or to the
 * midpoint of two objects, then can add a fixed offset. Targets can be assigned or found by name.
 * The name lookups repeat in Update until they succeed, and nothing moves while a needed target is
 * missing. The global PlayMaker bool flipShelter mirrors the z offset.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;

[Serializable]
public class alignObject : MonoBehaviour
{
	public string otherObjectName;

	public string secondObjectName;

	public GameObject otherObject;

	public GameObject secondObject;

	public bool alignX;

	public bool alignY;

	public bool alignZ;

	public bool offset;

	public float x;

	public float y;

	public float z;

	public bool alignBetween;

	public bool shelterFlip;

	public void Start()
	{
		if (otherObject == null)
		{
			otherObject = GameObject.Find(otherObjectName);
		}

		if (alignBetween && secondObject == null)
		{
			secondObject = GameObject.Find(secondObjectName);
		}
	}

	public void Update()
	{
		// Read every frame so the z offset follows the shelter flip. For example, z = 0.5 becomes
		// -0.5 while flipped.
		shelterFlip = FsmVariables.GlobalVariables.GetFsmBool("flipShelter").Value;
		float zOffset = z;
		
		if (shelterFlip)
		{
			zOffset = -z;
		}

		if (otherObject == null)
		{
			otherObject = GameObject.Find(otherObjectName);
		}

		if (alignBetween && secondObject == null)
		{
			secondObject = GameObject.Find(secondObjectName);
		}

		// Skips the whole frame rather than reading a target that was never found.
		if (otherObject == null || (alignBetween && secondObject == null))
		{
			return;
		}

		if (alignX)
		{
			float otherX = otherObject.transform.position.x;
			Vector3 position = gameObject.transform.position;
			position.x = otherX;
			gameObject.transform.position = position;
		}

		if (alignY)
		{
			float otherY = otherObject.transform.position.y;
			Vector3 position = gameObject.transform.position;
			position.y = otherY;
			gameObject.transform.position = position;
		}

		if (alignZ)
		{
			float otherZ = otherObject.transform.position.z;
			Vector3 position = gameObject.transform.position;
			position.z = otherZ;
			gameObject.transform.position = position;
		}

		if (alignBetween)
		{
			// Midpoint of both targets on all three axes, which overrides any single-axis
			// alignment above. For example, x values of 2 and 6 give 4.
			gameObject.transform.position = new Vector3(Mathf.Lerp(otherObject.transform.position.x, secondObject.transform.position.x, 0.5f), Mathf.Lerp(otherObject.transform.position.y, secondObject.transform.position.y, 0.5f), Mathf.Lerp(otherObject.transform.position.z, secondObject.transform.position.z, 0.5f));
		}

		// Added after alignment, to the axes aligned this frame, so it shifts the aligned position.
		if (offset)
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x + (alignX || alignBetween ? x : 0f), gameObject.transform.position.y + (alignY || alignBetween ? y : 0f), gameObject.transform.position.z + (alignZ || alignBetween ? zOffset : 0f));
		}
	}
}
