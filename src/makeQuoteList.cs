/*
 * Rebuilds the quote list under `lengthParent`. It removes rows tagged `tagToDestroy`, then adds
 * one price label for each option in `sizeList` whose amount is not zero, and sums the line prices
 * into `_totalPrice`. `OnEnable` and the `redo` coroutine perform the same rebuild but differ in
 * how a discount row is labeled and in when the table is repositioned. Pressing O adds a custom
 * row.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class makeQuoteList : MonoBehaviour
	{
		public itemAmount sizePriceScript;
		public _pricesOption sizeList;
		public GameObject lengthParent;
		public GameObject priceLabel;
		public GameObject customLabel;
		public UITable table;
		public string tagToDestroy;
		public int _amount = 0;
		public float _price = 0;
		public string _name = "";
		public float _combPrice = 0;
		public float _totalPrice = 0;
		public int i;
		public GameObject tempObj;
		public int sqFt;
		public Transform optionHolder;
		public UIScrollView scrollView;
		public UIDragScrollView itemScroll;
		
		public virtual void OnEnable()
		{
			_totalPrice = 0;		
			print(lengthParent.transform.childCount);

			// Unity's Destroy takes effect at the end of the frame, so the child count and indices
			// stay stable while this loop runs.
			for(i = 0; i < lengthParent.transform.childCount; i++)
			{
				tempObj = lengthParent.transform.GetChild(i).gameObject;
				print(tempObj.tag);

				// Hidden at once, so the table below lays out the new rows alone.
				if(tempObj.tag == tagToDestroy)
				{
					tempObj.SetActive(false);
					Destroy(tempObj);
				}
			}
			
			for(i = 0; i < sizeList.optionList.Count; i++)
			{

				
				

				// Options with amount zero get no row.
				if(sizeList.optionList[i].amount != 0)
				{

					// Rows with 50 or more omit the count. For example, amount 120 at price 2
					// gives "Name $240".
					if(sizeList.optionList[i].amount >= 50)
					{
						
						
						_combPrice = sizeList.optionList[i].amount * sizeList.optionList[i].price;
						_totalPrice = _totalPrice + _combPrice;
						
						_name = sizeList.optionList[i].name + " $" + _combPrice;
						GameObject quoteButton = NGUITools.AddChild(lengthParent, priceLabel);
						quoteButton.name = sizeList.optionList[i].name;
						quoteButton.SendMessage("makePriceLabel", _name);
					}

					// Rows under 50 show the count first. For example, amount 3 at price 25 gives
					// "(3)  Name $75".
					if(sizeList.optionList[i].amount < 50)
					{
						_combPrice = sizeList.optionList[i].amount * sizeList.optionList[i].price;
						_totalPrice = _totalPrice + _combPrice;
						_name = "(" + sizeList.optionList[i].amount + ")  " + sizeList.optionList[i].name + " $" + _combPrice;
						
						// For this option the label instead shows `percent` of
						// `sizePriceScript.currentPrice` as a negative amount, while `_combPrice`
						// is still added to the total.
						if(sizeList.optionList[i].name == "Unpainted Siding & Trim")
						{
							var textPercent = sizeList.optionList[i].percent / 100;
							textPercent = textPercent * sizePriceScript.currentPrice;
							_name = "(" + sizeList.optionList[i].amount + ")  " + sizeList.optionList[i].name + " $" + '-' + textPercent;
							
						}
						
						
						Debug.Log("Less than 50");
						
						// Inserts inch marks into these fixed option names for display only. The
						// row's object name keeps the raw name.
						_name = _name.Replace("12-3x Shelves", "12''-3x Shelves");
						_name = _name.Replace("24-3x Shelves", "24''-3x Shelves");
						_name = _name.Replace("24 Workbench", "24'' Workbench");
						
						GameObject quoteButton = NGUITools.AddChild(lengthParent, priceLabel);
						quoteButton.name = sizeList.optionList[i].name;
						quoteButton.SendMessage("makePriceLabel", _name);
						// Only rows under 50 get linked to `scrollView`, so dragging on them
						// scrolls the list.
						itemScroll = quoteButton.GetComponent<UIDragScrollView>();
						itemScroll.scrollView = scrollView;
						
					}
				}
			}
			
			// Lays out the table in the same frame. The old rows were already hidden above, so
			// they take no space.
			lengthParent.SendMessage("Reposition");
			
			
		}
		
		/// <summary>
		/// Must be started as a coroutine. Rows here are destroyed without being hidden first.
		/// </summary>
		public virtual IEnumerator redo()
		{
			print("redo it");

			_totalPrice = 0;

			for(i = 0; i < lengthParent.transform.childCount; i++)
			{
				tempObj = lengthParent.transform.GetChild(i).gameObject;

				if(tempObj.tag == tagToDestroy )
				{
					print(tempObj.name);
					Destroy(tempObj);
				}
			}
			
			for(i = 0; i < sizeList.optionList.Count; i++)
			{
				
				
				if(sizeList.optionList[i].amount != 0)
				{
					
					if(sizeList.optionList[i].amount >= 50)
					{
						
						
						_combPrice = sizeList.optionList[i].amount * sizeList.optionList[i].price;
						_totalPrice = _totalPrice + _combPrice;
						
						_name = sizeList.optionList[i].name + " $" + _combPrice;

						Debug.Log("More than 50");
						GameObject lButton = NGUITools.AddChild(lengthParent, priceLabel);
						lButton.name = sizeList.optionList[i].name;
						lButton.SendMessage("makePriceLabel", _name);
					}
					
					if(sizeList.optionList[i].amount < 50)
					{
						_combPrice = sizeList.optionList[i].amount * sizeList.optionList[i].price;
						_totalPrice = _totalPrice + _combPrice;
						
						_name = "(" + sizeList.optionList[i].amount + ")  " + sizeList.optionList[i].name + " $" + _combPrice;
						
						if(sizeList.optionList[i].name == "Unpainted Siding & Trim")
						{
							var textPercent = sizeList.optionList[i].percent / 100;
							textPercent = textPercent * sizePriceScript.currentPrice;
							// In this path the discount label omits the count and puts the minus
							// sign before the dollar sign.
							_name = sizeList.optionList[i].name + " -$" + textPercent;
							
						}
						
						
						Debug.Log("Less than 50");
						
						_name = _name.Replace("12-3x Shelves", "12''-3x Shelves");
						_name = _name.Replace("24-3x Shelves", "24''-3x Shelves");
						_name = _name.Replace("24 Workbench", "24'' Workbench");
						
						GameObject lButton = NGUITools.AddChild(lengthParent, priceLabel);
						lButton.name = sizeList.optionList[i].name;
						lButton.SendMessage("makePriceLabel", _name);
						itemScroll = lButton.GetComponent<UIDragScrollView>();
						itemScroll.scrollView = scrollView;
						
					}
				}
			}
			// Waiting one frame lets the pending Destroy calls finish, so Reposition lays out only
			// the new rows.
			yield return null;
			lengthParent.SendMessage("Reposition");
			
			
		}
		
		/// <summary>
		/// Each O press adds a custom label row and re-lays out the table.
		/// </summary>
		public virtual void Update()
		{
			
			if (Input.GetKeyDown(KeyCode.O))
			{
				NGUITools.AddChild(lengthParent, customLabel);
				lengthParent.SendMessage("Reposition");
			}
		}
	}
