/*
 * Posts title, siding color, base price, SKU and, when sendTax is set, tax price as a form to url
 * once at start, then logs the response.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spamTest : MonoBehaviour {

	public string url;
	public WWWForm form;
	public string title;
	public string sidingColor;
	public string basePrice;
	public string taxPrice;
	public bool sendTax;
	public string sku;

    public IEnumerator Start () {

		form = new WWWForm ();
		form.AddField("title", title);
		form.AddField("sidingColor", sidingColor);
		form.AddField("basePrice", basePrice);
		form.AddField("SKU", sku);
		if(sendTax)
			form.AddField("taxPrice", taxPrice);

		// Unity runs an IEnumerator Start as a coroutine, so yielding the request waits for it to
		// finish before printing.
		WWW www = new WWW (url, form);
		yield return www;
		print (www.text);
	}
}
