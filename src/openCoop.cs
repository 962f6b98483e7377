/*
 * On click, copies the inspector's colours, names, codes and URL into the static data fields. It
 * then starts a download of optionsURL, tells the loading bar to show progress and waits for the
 * download. After the download it sets the X limits and the coops flag, then asks the loading bar
 * to load LevelToLoad. The data fields are all set before the level load is requested, so the
 * loaded level can read them.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class openCoop : MonoBehaviour {
    public string CoopCode;
    public Color sidingColor;
    public string sidingName;
    public Color trimColor;
    public string trimName;
    public Texture roofColor;
    public string roofName;
    public int LevelToLoad;
    public GameObject loadingBar;
    public string sidingButtonName;
    public string trimButtonName;
    public string roofButtonName;
    public string buildingName;
    public string optionsURL;
    public float xMax;
    public float xMin;

    public IEnumerator OnClick()
    {
        data.isFlipped = false;
        data.sidingColor = sidingColor;
        data.sidingName = sidingName;
        data.trimColor = trimColor;
        data.trimName = trimName;
        data.roofColor = roofColor;
        data.roofName = roofName;
        data.ShedName = buildingName;
        data.optionsURL = optionsURL;
        data.shedCode = CoopCode;
        data.sidingButtonName = sidingButtonName;
        data.trimButtonName = trimButtonName;
        data.roofButtonName = roofButtonName;
        //get options
        data.sizesP = data.optionsP = new WWW(optionsURL);
        loadingBar.SendMessage("progressB");
        yield return data.optionsP;
        data.Xmax = xMax;
        data.Xmin = xMin;
        data.coops = true;
        loadingBar.SendMessage("loadLevel", LevelToLoad);
    }
}
