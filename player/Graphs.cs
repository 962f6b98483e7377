// What the scenes' PlayMaker graphs did, which the scenes are not rebuilt with: the player plays these parts.
using System.Collections;
using System.Linq;
using UnityEngine;

// The price's graph: its FSM int "totalPrice" (listPrice adds it) is the sum of the custom items' prices.
public class CustomItemsTotal : MonoBehaviour
{
    public PlayMakerFSM fsm;

    void Update()
    {
        int total = 0;
        foreach (GameObject item in GameObject.FindGameObjectsWithTag("customItem"))
            if (int.TryParse(item.transform.Find("price").GetComponent<UILabel>().text, out int price)) total += price;
        fsm.FsmVariables.GetFsmInt("totalPrice").Value = total;
    }
}

// The graphs that sent the quote bar "redo" after a change of the amounts (a door placed or deleted, anchors, a loft,
// shelves, the electric package, the tack room): the rows follow the amounts.
public class QuoteRows : MonoBehaviour
{
    public itemAmount amounts;
    string shown;

    void Update()
    {
        string now = amounts.currentPrice + ":" + string.Join(",", amounts.optionList.optionList.Select(o => o.amount));
        if (shown != null && now != shown) SendMessage("redo");
        shown = now;
    }
}

// The colour buttons' graphs: the chosen colours (storage) are the building's (data) and the quote window's labels.
public class ChosenColors : MonoBehaviour
{
    public saveLoad storage;
    public startingColors labels;

    void Update()
    {
        data.sidingName = storage.sidingText;
        data.trimName = storage.trimText;
        data.roofName = storage.roofText;
        data.doorName = storage.doorText;
        labels.labelSiding.text = "Siding - " + data.sidingName;
        labels.labelTrim.text = "Trim - " + data.trimName;
        labels.labelRoof.text = "Shingles - " + data.roofName;
    }
}

// The shelter scene's starting size: its width button clicked once the size list is in (as the sheds' makeLenghtList
// clicks their starting length), which fills the run and tack room lists.
public class StartingWidth : MonoBehaviour
{
    IEnumerator Start()
    {
        while (GameObject.Find("Options").GetComponent<_prices>().optionList.Count == 0) yield return null;
        GameObject.Find("Width-" + data.Width).SendMessage("OnClick");
    }
}

// The street-address look-up's end (locationConfirm sends its priceHolder "Start" once the distance and tax are in):
// as the zip look-up ends (getWWW.runIt), the nearest lot's price list for the building buttons and data, the zip
// window closed and the option prices fetched. The lots come back in the order of the zip table.
public class AddressPrices : MonoBehaviour
{
    public locationConfirm address;
    public getWWW zipPath;

    void Start()
    {
        if (address.timesRun == 0) return;
        string group = zipPath.groupCodes[(int)address.s];
        string list = group == "1" ? "prices.txt" : "prices-" + group + ".txt";
        zipPath.splashButtons.BroadcastMessage("setPriceList", list);
        data.priceList = data.priceOptionList = list;
        zipPath.popUp.SendMessage("closeWindow");
        zipPath.dataHolder.SendMessage("getOptionsPrices");
    }
}

// The older quote screen's graph: on opening, the current design goes into statScript, with the building's price
// from its SKU table ("<siding type> <building> <size>") where the table has one.
public class OlderScreenDesign : MonoBehaviour
{
    public statScript stats;

    void OnEnable()
    {
        stats.buildingType = data.ShedName;
        stats.size = data.Width + "x" + data.Length;
        stats.sidingColor = data.sidingName;
        stats.trimColor = data.trimName;
        stats.roofColor = data.roofName;
        stats.doorColor = data.doorName;
        int entry = System.Array.IndexOf(stats.webName, stats.sidingType + " " + stats.buildingType + " " + stats.size);
        stats.sizePrice = entry < 0 ? 0 : (int)float.Parse(stats.skuPriceString[entry]);
    }
}
