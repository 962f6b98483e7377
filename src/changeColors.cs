/*
 * Applies colours to building materials. Start caches holder's shared materials in allMats and
 * paints them with newColor. changeColor repaints those shared materials and records the colour in
 * currentColor. Then, depending on the isSide, isDoor and unpainted flags, it also paints the side
 * walls and chosen materials on the object named Center, matching each by material name. redoColor
 * later reapplies currentColor to RightWall's AnimalWall material.
 */
using System;
using UnityEngine;

[Serializable]
public class changeColors : MonoBehaviour
{
	public Material[] allMats;
	public GameObject holder;
	public Color newColor;
	/// <summary>
	/// One counter shared by every loop here. Each loop resets it before use, so its value between
	/// calls means nothing.
	/// </summary>
	public int i;
	public Vector2 scaler;
	public GameObject[] walls;
	public bool isSide;
	public bool isDoor;
	public bool unpainted;
	public GameObject Trimmer;
	/// <summary>
	/// Last colour applied, kept so that redoColor can restore it.
	/// </summary>
	public Color currentColor;

	public virtual void Start()
	{
		// Changing sharedMaterials alters the material assets themselves, so every renderer that
		// uses them changes colour too. The loop's iterator also sets currentColor to newColor on
		// each pass.
		allMats = ((Renderer)holder.GetComponent(typeof(Renderer))).sharedMaterials;
		for (i = 0; i < allMats.Length; currentColor = newColor, i++)
		{
			((Renderer)holder.GetComponent(typeof(Renderer))).sharedMaterials[i].color = newColor;
		}
	}

	public virtual void changeColor(Color newColor)
	{
		currentColor = newColor;
		Color color;
		// The loop body sets each material to newColor, and the iterator then rereads the colour
		// and forces alpha to 1, so (1, 0, 0, 0.5) ends as (1, 0, 0, 1). The bound is
		// allMats.Length from Start, so holder's material count must not have changed since then.
		for (i = 0; i < allMats.Length; color = ((Renderer)holder.GetComponent(typeof(Renderer))).sharedMaterials[i].color, color.a = 1, ((Renderer)holder.GetComponent(typeof(Renderer))).sharedMaterials[i].color = color, i++)
		{
			((Renderer)holder.GetComponent(typeof(Renderer))).sharedMaterials[i].color = newColor;
		}
		
		// Side mode: both side walls and the listed Center materials take the colour. The walls
		// array needs at least two slots.
		if (isSide)
		{
			walls[0] = GameObject.Find("LeftWall");
			walls[1] = GameObject.Find("RightWall");

			((Renderer)walls[0].GetComponent(typeof(Renderer))).material.color = newColor;
			((Renderer)walls[1].GetComponent(typeof(Renderer))).material.color = newColor;

			// Reading materials gives this renderer its own copies, named with an " (Instance)"
			// suffix, so these edits affect only Center. Several names are checked both with and
			// without that suffix.
			Trimmer = GameObject.Find("Center");

			i = 0;
			while (i < ((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials.Length)
			{
				string text = ((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].name;
				if (text == "TempOverhang (Instance)")
				{
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
					// Each matched material also takes RightWall's _MainTex tiling, so its texture
					// repeats at the same scale as the wall.
					scaler = ((Renderer)walls[1].GetComponent(typeof(Renderer))).material.GetTextureScale("_MainTex");
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].SetTextureScale("_MainTex", scaler);
				}
				if (text == "M_6x6_Side_1 (Instance)")
				{
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
					scaler = ((Renderer)walls[1].GetComponent(typeof(Renderer))).material.GetTextureScale("_MainTex");
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].SetTextureScale("_MainTex", scaler);
				}
				if (text == "M_6x6_Side_2 (Instance)")
				{
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
					scaler = ((Renderer)walls[1].GetComponent(typeof(Renderer))).material.GetTextureScale("_MainTex");
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].SetTextureScale("_MainTex", scaler);
				}
				if (text == "Wood_Trim1 (Instance)")
				{
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
					scaler = ((Renderer)walls[1].GetComponent(typeof(Renderer))).material.GetTextureScale("_MainTex");
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].SetTextureScale("_MainTex", scaler);
				}
				if (text == "M_6x6_Side_3 (Instance)")
				{
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
					scaler = ((Renderer)walls[1].GetComponent(typeof(Renderer))).material.GetTextureScale("_MainTex");
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].SetTextureScale("_MainTex", scaler);
				}

				if (text == "TempPaintedWall (Instance)")
				{
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
					scaler = ((Renderer)walls[1].GetComponent(typeof(Renderer))).material.GetTextureScale("_MainTex");
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].SetTextureScale("_MainTex", scaler);
				}

				if (text == "TempPaintedWall")
				{
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
					scaler = ((Renderer)walls[1].GetComponent(typeof(Renderer))).material.GetTextureScale("_MainTex");
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].SetTextureScale("_MainTex", scaler);
				}
				if (text == "AnimalWall (Instance)")
				{
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
					scaler = ((Renderer)walls[1].GetComponent(typeof(Renderer))).material.GetTextureScale("_MainTex");
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].SetTextureScale("_MainTex", scaler);
				}
				if (text == "Wood_Lumber_ButtJoined (Instance)")
				{
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
					scaler = ((Renderer)walls[1].GetComponent(typeof(Renderer))).material.GetTextureScale("_MainTex");
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].SetTextureScale("_MainTex", scaler);
				}
				if (text == "Wood_Lumber_ButtJoined")
				{
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
					scaler = ((Renderer)walls[1].GetComponent(typeof(Renderer))).material.GetTextureScale("_MainTex");
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].SetTextureScale("_MainTex", scaler);
				}
				
				// The door material takes only the colour; its tiling is left as it was.
				if (text == "M_9_lite_panel_door_prehung (Instance)" || text == "M_9_lite_panel_door_prehung")
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
				
				i++;
			}
		}
		// Trim mode runs only when none of the three flags is set: FrontColor takes the colour,
		// and Wood_Trim takes the colour plus RightWall's tiling. When only isDoor or unpainted is
		// set, just holder's materials change.
		if (!isSide && !isDoor && !unpainted)
		{
			Trimmer = GameObject.Find("Center");

			walls[0] = GameObject.Find("LeftWall");
			walls[1] = GameObject.Find("RightWall");


			i = 0;
			while (i < ((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials.Length)
			{
				string text = ((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].name;

				if (text == "FrontColor (Instance)")
				{
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
				}
				if (text == "Wood_Trim (Instance)")
				{
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].color = newColor;
					scaler = ((Renderer)walls[1].GetComponent(typeof(Renderer))).material.GetTextureScale("_MainTex");
					((Renderer)Trimmer.GetComponent(typeof(Renderer))).materials[i].SetTextureScale("_MainTex", scaler);
				}

				i++;
			}
		}

	}

	/// <summary>
	/// Reapplies currentColor to RightWall's AnimalWall (Instance) material and leaves its other
	/// materials alone. RightWall must exist when this is called.
	/// </summary>
	public virtual void redoColor()
	{
		GameObject rightWall = GameObject.Find("RightWall");

		i = 0;
		while (i < ((Renderer)rightWall.GetComponent(typeof(Renderer))).materials.Length)
		{
			string text = ((Renderer)rightWall.GetComponent(typeof(Renderer))).materials[i].name;

			if (text == "AnimalWall (Instance)")
			{
				((Renderer)rightWall.GetComponent(typeof(Renderer))).materials[i].color = this.currentColor;
			}

			i++;
		}
	}

	/// <summary>
	/// Empty, so calling it has no effect.
	/// </summary>
	public virtual void unPainted()
	{
	}
}
