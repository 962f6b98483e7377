using UnityEngine;

//Methods for calculating based on depth of lines 
//and showing correct cost based on depth


[System.Serializable]
public class shelfFootage : MonoBehaviour {
	public shelfLines[] items;
	public float[] area;
	public TextMesh description;
	
	public string[] Name;
	
	public virtual void LateUpdate (){
		
		for(var i = 0; i < area.Length; i++)
			area[i] = 0;			
		
		for(var j = 0; j < items.Length; j++){
			// Depth 1, 2, 3 maps to slots 0, 1, 2; any other depth throws.
			area[(int)(items[j].depth-1)] = area[(int)(items[j].depth-1)] + items[j].area;
		}
		
		description.text = string.Empty;
		
		// Later depths overwrite the label, so the deepest nonzero one shows.
		if(area[0] !=0)
			description.text = Name[0];
		
		if(area[1] !=0)
			description.text = Name[1];
		
		if(area[2] !=0)
			description.text = Name[2];
	}
}
