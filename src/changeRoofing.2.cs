/*
 * Applies roofing choices to the preview materials and to the shingle material on the object named
 * Center. changeColor shows a textured roof: it hides metalHolder and sets allMats[0] to white so
 * the texture is not tinted. It then puts the texture on holder's first shared material, on
 * allMats[0] and on every Center material named TempShingle (Instance), with normal[0] as the bump
 * map. changeMetal shows metalHolder and uses the given tint with normal[2] as the main texture
 * and normal[1] as the bump map. redoRoof copies allMats[0]'s texture back onto the Center
 * shingles.
 */
using System;
using UnityEngine;

[Serializable]
public class changeRoofing : MonoBehaviour
{
	public Material[] allMats;
	public GameObject holder;
	public Texture newColor;
	public int i;
	public GameObject roof;
	public bool isMetal;
	public GameObject tempR;
	public GameObject metalHolder;
	/// <summary>
	/// Needs at least three entries: [0] is the shingle bump map, [1] the metal bump map and [2]
	/// the metal main texture.
	/// </summary>
	public Texture[] normal;
	public string nameString;

	public virtual void Start()
	{
		((Renderer)holder.GetComponent(typeof(Renderer))).sharedMaterials[0].mainTexture = newColor;
		allMats[0].mainTexture = newColor;
	}

	public virtual void changeColor(Texture texture)
	{
		metalHolder.SetActive(false);

		allMats[0].color = Color.white;

		((Renderer)holder.GetComponent(typeof(Renderer))).sharedMaterials[0].mainTexture = texture;
		allMats[0].mainTexture = texture;

		roof = GameObject.Find("Center");
		
		if (roof != null)
		{
			i = 0;
			while (i < ((Renderer)roof.GetComponent(typeof(Renderer))).materials.Length)
			{				 
				nameString = ((Renderer)roof.GetComponent(typeof(Renderer))).materials[i].name;
				if (nameString == "TempShingle (Instance)")
				{ 
					((Renderer)roof.GetComponent(typeof(Renderer))).materials[i].mainTexture = texture;
					((Renderer)roof.GetComponent(typeof(Renderer))).materials[i].color = Color.white;
					((Renderer)roof.GetComponent(typeof(Renderer))).materials[i].SetTexture("_BumpMap", normal[0]);
				}
				i++;
			}
		}
	}

	public virtual void changeMetal(Color tint)
	{
		metalHolder.SetActive(true);
		MonoBehaviour.print("isMetal");
		allMats[0].SetTexture("_BumpMap", normal[1]);
		allMats[0].mainTexture = normal[2];
		allMats[0].color = tint;
		// allMats needs two entries here; only changeMetal tints the second one.
		allMats[1].color = tint;
		
		roof = GameObject.Find("Center");
		if (roof != null)
		{
			i = 0;
			while (i < ((Renderer)roof.GetComponent(typeof(Renderer))).materials.Length)
			{
				nameString = ((Renderer)roof.GetComponent(typeof(Renderer))).materials[i].name;
				if (nameString == "TempShingle (Instance)")
				{ 
					((Renderer)roof.GetComponent(typeof(Renderer))).materials[i].color = tint;
					((Renderer)roof.GetComponent(typeof(Renderer))).materials[i].mainTexture = normal[2];
					((Renderer)roof.GetComponent(typeof(Renderer))).materials[i].SetTexture("_BumpMap", normal[1]);
				}
				i++;
			}
		}
	}

	public virtual void redoRoof()
	{
		// Unlike the other methods, this one has no null check on Center, so Center must exist.
		roof = GameObject.Find("Center");

		i = 0;
		while (i < ((Renderer)roof.GetComponent(typeof(Renderer))).materials.Length)
		{
			string text = ((Renderer)roof.GetComponent(typeof(Renderer))).materials[i].name;
			
			if (text == "TempShingle (Instance)")
			{
				((Renderer)roof.GetComponent(typeof(Renderer))).materials[i].mainTexture = this.allMats[0].mainTexture;
			}
			i++;
		}
	}
}
