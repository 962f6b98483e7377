/*
 * On enable, fills the label with the size label, or with "$" and the current price when price is
 * set.
 */
using UnityEngine;

[System.Serializable]
public class getSizePriceForLabel : MonoBehaviour {
    public itemAmount sizeList;
    public UILabel label;
    public string labelText;
    public bool price;
    public bool tackLabel;
    public UILabel tackText;
    public void OnEnable()
    {
        if (!price)
        {
            labelText = sizeList.sizeLabel;
            label.text = labelText;
        }
        if (price)
        {
            labelText = "$" + sizeList.currentPrice;
            label.text = labelText;
        }
        // Runs last, so tackText's text replaces either value.
        if (tackLabel)
        {
            print(tackText.text);
            label.text = tackText.text;
        }
    }
}
