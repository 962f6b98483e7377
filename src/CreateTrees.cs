/*
 * Also runs in edit mode. Each time runIt is set, it places numPoints randomly chosen tree prefabs
 * evenly around an ellipse centred on centrePos, then clears runIt so the ring is built once per
 * setting.
 */
using System;
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class CreateTrees : MonoBehaviour
{
	
	public int numPoints;
	
	public Vector3 centrePos;
	
	public bool runIt;
	
	public GameObject[] tree;

	
	public float radiusX;
	
	public float radiusY;

    public CreateTrees()
    {
		numPoints = 20;
		centrePos = new Vector3(0, 0, 0);
    }
	
	// Update is called once per frame
	public virtual void Update()
	{
		if (runIt)
		{
			for (var i = 0; i < numPoints; i++)
			{
				// Spacing follows from the fraction t: with numPoints 20, i = 5 gives t = 0.25 and
				// ang = π/2, so x = radiusX, z = 0.
				float t = i * 1f / numPoints;
				float ang = t * Mathf.PI * 2;
				float x = Mathf.Sin(ang) * radiusX;
				float z = Mathf.Cos(ang) * radiusY;
				Vector3 pos = new Vector3(x, 0, z) + centrePos;
				GameObject.Instantiate(tree[UnityEngine.Random.Range(0, tree.Length)], pos, Quaternion.identity);
			}
			runIt = false;
		}
	}
}
