/*
 * Each frame, adds up the areas of the two drag lines and reports the total to `priceHolder`
 * whenever it changes.
 */
using UnityEngine;

[System.Serializable]
public class loftCalc : MonoBehaviour
{
	public float area1;
	public float area2;
	public float totalArea;
	public dragLine[] dragger;
	public GameObject priceHolder;
	public string loftName = "Loft (Per sq ft)";
	public float oldArea;
	
	public virtual void Start()
	{

	}

	public virtual void Update()
	{
		area1 = 0;
		area2 = 0;
		totalArea = 0;

		
		// An inactive dragger counts as zero. `dragger` must hold at least two entries.
		if(dragger[0].isActiveAndEnabled)
			area1 = dragger[0].area;

		if(dragger[1].isActiveAndEnabled)
			area2 = dragger[1].area;

		totalArea = area1 + area2;

		// For example, areas 120 and 80 send "Loft (Per sq ft)|200". Because `oldArea` starts at
		// 0, a zero total is not sent at first.
		if(totalArea != oldArea)
		{
			priceHolder.SendMessage("setOptionAmount", loftName + "|" + totalArea);
			oldArea = totalArea;
		}
		
	}
}
