/*
 * Posts a set of product fields as a form to `url` and prints the server's response text.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class msrTest : MonoBehaviour {

public string label;
public string size;
public string style;
public string material;
public string roof_material;
public string serial_number;
public string cash_price;
public string side_color;
public string roof_color;
public string trim_color;
public string url;
public string token;

/// <summary>
/// Must be run with StartCoroutine. The `yield` waits until the request completes before the
/// response is read.
/// </summary>
public virtual IEnumerator sendIt()
{
	WWWForm form = new WWWForm();
		 form.AddField("token", token);
		 // The `label` value is sent under the field name "frameCount".
		 form.AddField("frameCount", label);
		 form.AddField("size", size);
		 form.AddField("style", style);
		 form.AddField("material", material);
		 form.AddField("roof_material", roof_material);
		 form.AddField("serial_number", serial_number);
		 form.AddField("cash_price", cash_price);
		 form.AddField("side_color", side_color);
		 form.AddField("roof_color", roof_color);
		 form.AddField("trim_color", trim_color);
		WWW www = new WWW(url, form);
		yield return www;
		print(www.text);
	
	}
	

}
