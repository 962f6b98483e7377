/*
 * Fills one menu entry's labels from a stockBuilding record and downloads a layout image for it,
 * cropped to imgWidth by imgHeight. When clicked, it copies the record into the static fields and
 * instance lists of the data component, fetches a price list, and asks the loading bar to load a
 * scene. generateMenu must run before OnClick, since OnClick reads stockItem, width, length, sku
 * and Location, which are set there. Start finds the data component on the object named "dataH",
 * and OnClick writes the option lists to that instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;


[System.Serializable]
public class stockMenuItem : MonoBehaviour
{
    public data dataScript;
    public string layoutURLBase;

    public UILabel shedName;
    public UILabel size;
    public UILabel price;
    public UILabel location;
    public UILabel siding;
    public UILabel trim;
    public UILabel roof;
    public UILabel door;
    public List<GameObject> options; //Allows us to set the options.
    public UITexture layoutImage;

    public string sku;
    public int imgWidth;
    public int imgHeight;

    public int length;
    public int width;

    public UILabel optionLabel;

    public string tempWidth;
    public string tempLength;

    public stockBuilding stockItem;

    public string priceURL;
    public GameObject loadingBar;

    public string Location;

    public string[] ShedNames;
    public string[] shedURLS;

    public bool isCoop;



    // Use this for initialization
    public virtual void Start()
    {
        dataScript = GameObject.Find("dataH").GetComponent<data>();
    }

    public virtual void generateMenu(stockBuilding building)
    {
        shedName.text = building.shedName;
        // Underscores become spaces after each prefix is added, so a value like a_b shows as "a
        // b".
        shedName.text = shedName.text.Replace("_", " ");
        price.text = "$" + building.price;
        price.text = price.text.Replace("_", " ");
        size.text = building.width + " x " + building.length;
        size.text = size.text.Replace("_", " ");
        location.text = building.lot;
        location.text = location.text.Replace("_", " ");
        siding.text = "Siding: " + building.siding;
        siding.text = siding.text.Replace("_", " ");
        trim.text = "Trim: " + building.trim;
        trim.text = trim.text.Replace("_", " ");
        roof.text = "Roof: " + building.roof;
        roof.text = roof.text.Replace("_", " ");
        door.text = "Door: " + building.door;
        door.text = door.text.Replace("_", " ");
        sku = building.SKU;

        //Width convert
        tempWidth = building.width;
        // Every non-digit is stripped, so a width such as 10' becomes 10; if no digits remain,
        // int.Parse below throws.
        tempWidth = Regex.Replace(tempWidth, "[^0-9]", string.Empty);

        //Length convert
        tempLength = building.length;
        tempLength = Regex.Replace(tempLength, "[^0-9]", string.Empty);

        // The parsed width later picks the base building prefab in OnClick.
        width = int.Parse(tempWidth);
        length = int.Parse(tempLength);


        stockItem = building;

        Location = building.lot;

        optionLabel.text = building.SKU;

        // The image loads as a coroutine, so the menu is filled before the picture arrives.
        StartCoroutine(generateImage());
    }

    public virtual IEnumerator generateImage()
    {
        WWW www = new WWW(layoutURLBase + sku + ".png");

        yield return www;
        // On a download error the coroutine stops, and layoutImage keeps whatever texture it had.
        if (!string.IsNullOrEmpty(www.error))
        {
            yield break;
        }

        Texture2D tex = new Texture2D(727, 204);
        www.LoadImageIntoTexture(tex);
        // Copies the block whose bottom-left corner is pixel (6, 32), imgWidth by imgHeight in
        // size, into a new texture shown on layoutImage.
        Color[] pix = tex.GetPixels(6, 32, imgWidth, imgHeight);
        Texture2D destTex = new Texture2D(imgWidth, imgHeight);
        destTex.SetPixels(pix);
        destTex.Apply();
        layoutImage.mainTexture = destTex;
    }

    /// <summary>
    /// The yields split the work over frames: static fields are set, one frame passes, the price
    /// list download is awaited, the option lists are filled, and one more frame passes before the
    /// scene load is requested.
    /// </summary>
    public virtual IEnumerator OnClick()
    {
        print("Clicked it");

        data.Width = width;
        data.Length = length;
        data.Xmax = 0;
        data.Xmin = 180;
        data.isStock = true;
        data.stockSKU = sku;

        data.coopOptions = stockItem.coopOptions;

        data.widthButtonName = stockItem.widthButtonName;
        data.lengthButtonName = stockItem.lengthButtonName;
        data.tackButtonName = stockItem.tackButtonName;
        data.sidingButtonName = stockItem.sidingButtonName;
        data.trimButtonName = stockItem.trimButtonName;
        data.roofButtonName = stockItem.roofButtonName;
        data.doorButtonName = stockItem.doorButtonName;

        // When a path is null, the matching data.Building_N keeps its previous value.
        if (stockItem.Building_8 != null)
        {
            data.Building_8 = (GameObject)Resources.Load(stockItem.Building_8);
        }

        if (stockItem.Building_10 != null)
        {
            data.Building_10 = (GameObject)Resources.Load(stockItem.Building_10);
        }

        if (stockItem.Building_12 != null)
        {
            data.Building_12 = (GameObject)Resources.Load(stockItem.Building_12);
        }

        if (stockItem.Building_14 != null)
        {
            data.Building_14 = (GameObject)Resources.Load(stockItem.Building_14);
        }

        // Only widths 8, 10, 12 and 14 choose a base building; any other width leaves
        // data.baseBuilding unchanged.
        if (width == 8)
        {
            data.baseBuilding = data.Building_8;
        }

        if (width == 10)
        {
            data.baseBuilding = data.Building_10;
        }

        if (width == 12)
        {
            data.baseBuilding = data.Building_12;
        }

        if (width == 14)
        {
            data.baseBuilding = data.Building_14;
        }


        yield return null;


        data.ShedName = shedName.text;

        // Sets the PlayMaker global bool isGravel to true.
        HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmBool("isGravel").Value = true;

        print("******L" + Location);
        print("******St" + stockItem.stockStreet);
        print("******Cit" + stockItem.stockCityStZip);

        // The delivery lot is the lot on one line, then the street and the city line on the next.
        data.stockDeliveryLot = Location + "\n" + stockItem.stockStreet + " " + stockItem.stockCityStZip;
        print(data.stockDeliveryLot);

        // Appends the URL part for every matching name to a copy of priceURL, so a second click on
        // the same entry asks for the same list.
        string shedPriceURL = priceURL;
        // shedName.text already has underscores replaced, so ShedNames must use spaces to match.
        // shedURLS is read at the same index, so it needs an entry wherever a name matches.
        for (int u = 0; u < ShedNames.Length; u++)
        {

            if(ShedNames[u] == shedName.text)
            {

                shedPriceURL += shedURLS[u];

            }
        }

        // data.priceList is appended after the shed part, and the finished request is stored in
        // data.sizesP.
        WWW tempData = new WWW(shedPriceURL + data.priceList);
        yield return tempData;

        print(shedPriceURL + data.priceList);
        data.sizesP = tempData;

        data.LoadingBar.SetActive(true);

        //Clean other lists
        dataScript.hOptions.Clear();
        // Clearing first stops entries from an earlier click from staying in the lists.
        dataScript.cOptions.Clear();


        string tempString = null;
        int tick = 0;



        // Copy data to the data script
        if (stockItem.hOptions != null)
        {
            tick = 0;
            while (tick < stockItem.hOptions.Count)
            {
                print(stockItem.hOptions[tick]);

                // Each entry becomes name|amount, with ^ turned to a space and ~ to a comma; name
                // Loft^Kit with amount 2 gives "Loft Kit|2".
                tempString = stockItem.hOptions[tick].name + "|" + stockItem.hOptions[tick].amount;
                tempString = tempString.Replace("^", " ");
                tempString = tempString.Replace("~", ",");

                print(tempString);
                dataScript.hOptions.Add(tempString);
                tick = tick + 1;

            }
        }

        // Copy data to the data script
        if (stockItem.cOptions != null)
        {
            tick = 0;
            while (tick < stockItem.cOptions.Count)
            {
                // These entries use price and replace only ^, so any ~ stays.
                tempString = stockItem.cOptions[tick].name + "|" + stockItem.cOptions[tick].price;
                tempString = tempString.Replace("^", " ");
                print(tempString);
                dataScript.cOptions.Add(tempString);
                tick = tick + 1;

            }
        }
        print(dataScript.Options.Count);
        dataScript.Options.Clear();
        // Coops skip placed items, and a record without any leaves items unset, so Options stays empty.
        if (!isCoop && stockItem.items != null)
        {
            for (int x = 0; x < stockItem.items.Count; x++)
            {
                // Each entry is name, location and rotation joined by commas.
                dataScript.Options.Add(stockItem.items[x].name + "," + stockItem.items[x].location + "," + stockItem.items[x].rotation);
            }
        }

        for (int xy = 0; xy < dataScript.Options.Count; xy++)
        {
            print(dataScript.Options[xy]);
        }

        yield return null;

        data.LoadingBar.SendMessage("progressB");

        // The scene comes from the shed name and isCoop: a non-coop Animal Shelter loads level 2
        // and other non-coop sheds load 1, while a Mini Chicken Coop loads 1 and other coops load
        // 2.
        if (!isCoop)
        {
            if(data.ShedName == "Animal Shelter")
            {
                data.LoadingBar.SendMessage("loadLevel", 2);
            }

            if (data.ShedName != "Animal Shelter")
            {
                data.LoadingBar.SendMessage("loadLevel", 1);
            }
        }

        if(isCoop)
        {
            if (data.ShedName == "Mini Chicken Coop")
            {
                data.LoadingBar.SendMessage("loadLevel", 1);
            }

            if (data.ShedName != "Mini Chicken Coop")
            {
                data.LoadingBar.SendMessage("loadLevel", 2);
            }
        }
    }
}
