/*
 * changeTaxRate saves the vendor name and parses the tax field. On success it saves TaxRate and
 * whitens the field's sprite; on failure it reddens the sprite. It then always runs
 * changeBaseAmount and setID. changeBaseAmount parses the base field the same way. Only on success
 * does it save, write PlayerPrefs to disk and close the preference box, so a bad base value keeps
 * the box open.
 */
using UnityEngine;

[System.Serializable]
public class prefData : MonoBehaviour {
    public UILabel taxInput;
    public float taxRate;
    public GameObject prefBox;
    public UISprite inputSprite;
    public UILabel BtaxInput;
    public float BtaxRate;
    public UISprite BinputSprite;
    public UILabel venderName;
    public UILabel kioskID;

    public void changeTaxRate()
    {
        PlayerPrefs.SetString("venderName", venderName.text);
        print(PlayerPrefs.GetString("venderName"));
        // TryParse sets taxRate to 0 on failure, e.g. "abc" leaves the field at 0 while the stored
        // TaxRate keeps its old value; "7.5" stores 7.5.
        if (float.TryParse(taxInput.text, out taxRate))
        {
            Debug.Log(taxRate);
            inputSprite.color = Color.white;
            PlayerPrefs.SetFloat("TaxRate", taxRate);
        }
        else
        {
            Debug.Log("error");
            inputSprite.color = Color.red;
        }

        changeBaseAmount();
        setID();
    }

    public void changeBaseAmount()
    {
        if (float.TryParse(BtaxInput.text, out BtaxRate))
        {
            Debug.Log(BtaxRate);
            BinputSprite.color = Color.white;
            PlayerPrefs.SetFloat("BTaxRate", BtaxRate);
            PlayerPrefs.Save();
            prefBox.SetActive(false);
        }
        else
        {
            Debug.Log("error");
            BinputSprite.color = Color.red;
        }
    }

    public void setID()
    {
        // The kiosk ID is stored whatever the parse results were.
        PlayerPrefs.SetString("kioskID", kioskID.text);
        print(PlayerPrefs.GetString("kioskID"));
    }
}
