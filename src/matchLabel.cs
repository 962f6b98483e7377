using UnityEngine;

/// <summary>
/// Copies text one way, every frame.
/// </summary>
[System.Serializable]
public class matchLabel : MonoBehaviour {

public UILabel getLabel;
public UILabel setLabel;

public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		setLabel.text = getLabel.text;
	}
}
