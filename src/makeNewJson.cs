/*
 * Builds a small nested SimpleJSON object, prints it and one nested value, then stores its
 * serialized text in `jsonText`.
 */
using UnityEngine;

[System.Serializable]
public class makeNewJson : MonoBehaviour {

public string jsonText;
public SimpleJSON.JSONObject jsNode;

public virtual void Start () {

jsNode = new SimpleJSON.JSONObject();

jsNode["test 1"] = "this is the first";
// Indexing "test 2" before it exists creates the nested object on assignment.
jsNode["test 2"]["test 3"] = "this is the Second";
jsNode["test 2"]["test 4"] = "third";
print(jsNode);
print(jsNode["test 2"]["test 4"].Value);
jsonText = jsNode.ToString();

	}
	}
