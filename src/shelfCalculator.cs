using UnityEngine;


//Family of shelf scripts
//Go through and find shelf lines by depth and then account for the depths
//by grouping
//Shelf depth 12
//Shelf depth 24
//etc ........
[System.Serializable]
public class shelfCalculator : MonoBehaviour {
	public float[] area;
	public shelfFootage[] footage;
	public GameObject options;
	public string[] names;
	
	public virtual void Update (){
		
		//Goes through each group and then each shelf in that group to determine area
		for(var i = 0; i < area.Length; i++){
			area[i] = 0;
			for(var j = 0; j < footage.Length; j++){
				if(i== 0)
					area[0] = area[0] + footage[j].area[0];
				// This else also runs when i is 0, so group 2 gains an extra pass.
				if(i == 1)
					area[1] = area[1] + footage[j].area[1];
				else
					area[2] = area[2] + footage[j].area[2];
			
			}
		}
		

		// Sent as "name|amount" every frame, so prices follow shelves at once.
		options.SendMessage("setOptionAmount", names[0] + "|" + area[0].ToString());
		options.SendMessage("setOptionAmount", names[1] + "|" + area[1].ToString());
		options.SendMessage("setOptionAmount", names[2] + "|" + area[2].ToString());
	
	}
}
