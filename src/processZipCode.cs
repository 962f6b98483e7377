/*
 * At start, downloads text from url; on a download error it stops with both lists empty. The text
 * holds zip codes and group codes separated by a comma, each side split on '|', and the pairs are
 * added in matching order. For example, "111|222,A|B" gives zipCodes [111, 222] and groupCodes [A,
 * B]. Anything after a second comma is ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class processZipCode : MonoBehaviour {
    public string url;
    public string webText;
    public List<string> zipCodes = new List<string>();
    public List<string> groupCodes = new List<string>();

    public IEnumerator Start()
    {
        WWW www = new WWW(url);

        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            yield break;
        }
        webText = www.text;
        string[] parts = webText.Split(new[] {','});
        string[] zipArray = parts[0].Split(new[] {'|'});
        // With no comma, parts[1] throws. groupArray must be at least as long as zipArray.
        string[] groupArray = parts[1].Split(new[] {'|'});
        for (int i = 0; i < zipArray.Length; i++)
        {
            zipCodes.Add(zipArray[i]);
            groupCodes.Add(groupArray[i]);
        }
        Debug.Log(parts);
        Debug.Log(zipArray);
        Debug.Log(groupArray);
    }
}
