/*
 * Reads an address from four NGUI labels and asks url for distances to the destinations it
 * returns. It then asks taxUrl for a combined sales-tax rate and stores the shortest distance in
 * miles and the rate on data. Update copies the label text into the address fields every frame, so
 * runIt must be started as a coroutine once the labels are filled. After both requests succeed,
 * runIt sends Start to priceHolder and deactivates this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;

public class locationConfirm : MonoBehaviour
{
	public string url;
	public string taxUrl;

	public List<string> Destination;
	public List<float> Distance;
	public string dest;
	public float minvalue;
	public float s;

	public float miles;
	public string salesTax;

	public string streetAddress;
	public string city;
	public string state;
	public string zipcode;

	public UILabel lStreet;
	public UILabel lCity;
	public UILabel lState;
	public UILabel lZipcode;


	public GameObject priceHolder;

	public int timesRun;


	//############################## the actual program###############

	public IEnumerator runIt()
	{
		Debug.Log("ranIt");
		Destination = new List<string>();
		Destination.Clear();		//clears destination list
		// Distance is only cleared here, so it must already be assigned. Destination is created
		// fresh just above.
		Distance.Clear(); 	//clears the distance
		timesRun++;


		WWWForm form = new WWWForm();

		// Spaces become %20 before the field is added; "12 Main St" is sent as "12%20Main%20St".
		streetAddress = streetAddress.Replace(" ", "%20");
		form.AddField("streetAddress", streetAddress);

		city = city.Replace(" ", "%20");
		form.AddField("city", city);

		// "ny" is sent as "NY".
		state = state.ToUpper();
		state = state.Replace(" ", "%20");

		print(state);

		form.AddField("state", state);


		form.AddField("zip", zipcode);

		Debug.Log("ranIt2");
		WWW www = new WWW(url, form);
		Debug.Log("ranIt4");
		yield return www;

		if (!string.IsNullOrEmpty(www.error))
		{
			print("There was an error - " + www.error);
			Debug.Log("ranIt3");
			yield break;
		}

		print(www.text);
		JSONNode N = JSONNode.Parse(www.text);

		print(N["origin_addresses"][0].Value);

		// add 1000 entries in case of crazy zip code that covers a lot of territory.
		for (int i = 0; i < 1000; i++)
		{
			// The check limits the loop to entries that the response holds, up to 1000. Each
			// distance comes from the first row at the same index.
			if (N["destination_addresses"][i] != null)
			{
				Destination.Add(N["destination_addresses"][i].Value);
				Distance.Add(N["rows"][0]["elements"][i]["distance"]["value"].AsFloat);
			}
		}

		//loop through Distance array
		//checks the shortest distance.
		minvalue = Distance[0];
		// With <= a later equal distance wins: distances 5, 3, 3 give s = 2. An empty Distance
		// makes Distance[0] above throw.
		s = 0;
		for (int d = 1; d < Distance.Count; d++)
		{
			if (Distance[d] <= minvalue)
			{
				minvalue = Distance[d];
				s = d; //save index

				Debug.Log(s);
				Debug.Log(d);
			}
		}

		// The distance value is multiplied by 0.000621371 to give miles, so 10000 becomes about
		// 6.21.
		miles = N["rows"][0]["elements"][(int)s]["distance"]["value"].AsFloat * 0.000621371f;

		Debug.Log(miles);

		data.distance = miles;

		// The tax request reuses the same form, already holding the encoded address fields.
		www = new WWW(taxUrl, form);
		yield return www;
		Debug.Log(www.text);
		if (!string.IsNullOrEmpty(www.error))
			yield break;

		JSONNode T = JSONNode.Parse(www.text);
		salesTax = T["rate"]["combined_rate"].Value;

		// float.Parse needs combined_rate to be a plain number string, with a dot as the decimal point.
		data.sSalesTax = float.Parse(salesTax, System.Globalization.CultureInfo.InvariantCulture);

		Debug.Log(data.sSalesTax + " data test");
		Debug.Log(data.distance + " distance");

		// Invokes Start on priceHolder's components by message so they can pick up the new
		// distance and tax.
		priceHolder.SendMessage("Start");
		this.gameObject.SetActive(false);
	}

	void Update()
	{
		// Copied every frame, so runIt's %20 encoding of these fields is overwritten on the next
		// frame.
		streetAddress = lStreet.text;
		state = lState.text;
		city = lCity.text;
		zipcode = lZipcode.text;
	}
}
