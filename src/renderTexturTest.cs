/*
 * Waits four frames, then copies part of the lineText render texture into a 512x256 texture and
 * writes it as testing.png in the data folder.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

[Serializable] 
public class renderTexturTest : MonoBehaviour
{
	public RenderTexture lineText;
	
	// Use this for initialization
	public IEnumerator Start ()
	{
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		// ReadPixels reads from RenderTexture.active, so this makes lineText the source.
		RenderTexture.active = lineText;
		
		Texture2D myTexture2D = new Texture2D(512, 256, TextureFormat.RGB24, false);
		// Skips 128 rows and reads height minus 256 rows; a 512-high source gives 256 rows.
		myTexture2D.ReadPixels(new Rect(0, 128, lineText.width, lineText.height - 256), 0, 0);
		myTexture2D.Apply();
		
		var bytes = myTexture2D.EncodeToPNG();
		FileStream file = File.Open(Application.dataPath + "/" + "testing.png",FileMode.Create);
		BinaryWriter binary = new BinaryWriter(file);
		
		binary.Write(bytes);
		file.Close();
	}
}
