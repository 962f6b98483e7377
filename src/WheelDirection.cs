using UnityEngine;

[System.Serializable]
public class WheelDirection : MonoBehaviour
{
	//class for updating the wheel direction to the appropriate side of the trailer
	public GameObject[] direction; 
	//gets the front and back
	public GameObject wheels;
	//the wheels
	public GameObject  @base ;
	
	
	public  void  Start (){}
	
	//late update so all code is final
	public  void  LateUpdate (){
		// LateUpdate runs after other scripts have toggled the front and back markers. If both
		// markers are active, the back side wins because it is checked second.
		if (wheels.active)
		{
			//if the wheels are enabled
			if (direction[0].active)
			{
				//if front is active
				
				if (wheels.transform.localScale.z != 1)
				{
					Vector3 scale = wheels.transform.localScale;
					scale.z = 1;
					wheels.transform.localScale = scale;
					//set the wheels to the correct side
				}
			}
			if (direction[1].active)
			{
				//if the back is active
				
				if (wheels.transform.localScale.z != -1)
				{
					Vector3 scale = wheels.transform.localScale;
					scale.z = -1;
					wheels.transform.localScale = scale;//set back side
				}
			}
			// The base and the wheels are shown mutually exclusively: wheels hide the base, and no
			// wheels restores it.
			if ( @base .active)
            @base .SetActive(false);//deactivate the trailer base
		}else
		{			  //if there are no wheels
			if (!wheels.active && !@base .active)
            @base .SetActive(true);  //run the base
		}
	}
}
