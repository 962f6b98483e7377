/*
 * Start runs as a coroutine: it requests url, waits for the download to finish, then prints the
 * response text to the console.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class testZip : MonoBehaviour
{
    public string url;

    // Use this for initialization
    public virtual IEnumerator Start()
    {
        WWW www = new WWW(url);
        print("waiting");
        yield return www;

        print(www.text);
    }
}
