/*
 * Builds a shed quote from the on-screen labels, uploads two screenshots and the quote form, then
 * waits for the quote image before opening it and returning to a menu scene. Start makes two
 * random codes, and OnClick runs the chain genData, UploadPNG, sendQuote, loop1, waitToOpen,
 * openIt and loadIt, where each coroutine starts the next. The codes, the quote title and the
 * progress bar are shared across these steps. A failed quote upload stops the chain early.
 */
using System;
using System.Collections;

[Serializable]
public class cn : UnityEngine.MonoBehaviour
  {
    public UnityEngine.GameObject cameras;
    public string imageURL;
    public string quoteURLA;
    public string screenShotURL;
    public string imageName;
    public UnityEngine.GameObject finishedDialog;
    public bool isRTO;
    public UILabel productUI;
    public UILabel sidingColorUI;
    public UILabel trimColorUI;
    public UILabel roofColorUI;
    public UILabel doorColorUI;
    public UILabel salesMan;
    public UILabel firstNameUI;
    public UILabel lastNameUI;
    public UILabel phoneNumberUI;
    public UILabel streetAddressUI;
    public UILabel cityUI;
    public UILabel stateUI;
    public UILabel zipCodeUI;
    public UILabel commentUI;
    public UILabel vendorUI;
    public UILabel emailAddressUI;
    public UILabel salesmanEmail;
    /// <summary>
    /// Filled by genData from the objects tagged "arrayLabel"; each non-null entry becomes an
    /// "optionN" field, with N equal to its index.
    /// </summary>
    public UILabel[] optionUI;
    public string imageTitle;
    /// <summary>
    /// Advanced by width along the chain, and 400 is the cap that the polling steps check before
    /// adding more.
    /// </summary>
    public UISprite progressBar;
    /// <summary>
    /// Holds the latest image request; UploadPNG, loop1 and waitToOpen each replace it.
    /// </summary>
    public UnityEngine.WWW imagewww;
    public UILabel totalPrice;
    public UILabel currentSize;
    public string title;
    public UILabel basePrice;
    public UILabel taxPrice;
    public UILabel permiting;
    public UILabel prep;
    public UILabel lDelivery;
    /// <summary>
    /// A plain string, not a label, sent as the delivery text when the onsite toggle is checked.
    /// </summary>
    public string lOnsite;
    public UIToggle delivery;
    public UIToggle onsite;
    public UILabel deliveryPrice;
    /// <summary>
    /// Number of random characters appended to kCode in Start.
    /// </summary>
    public int codeLength;
    public string characters;
    /// <summary>
    /// Random code built in Start; sendQuote sends it as the kiosk ID only when no "kioskID" is
    /// stored in PlayerPrefs.
    /// </summary>
    public string kCode;
    /// <summary>
    /// Four random characters that name the uploaded drawing ("drawing_" + rCode + ".png") and form
    /// part of the quote title.
    /// </summary>
    public string rCode;
    public itemAmount sizeList;
    public listPrice listPrice;
    public UILabel debugText;
    /// <summary>
    /// Computed in sendQuote as the total label minus the tax label.
    /// </summary>
    public float preTaxTotal;
    public UnityEngine.RenderTexture lineText;
    public UnityEngine.RenderTexture pdfText;
    public saveLoad storage;
    public string location;
    public rtoCalc rtoScript;
    public rtoForPDF rtoPDFScript;
    public UILabel monthlyPrice;
    public UILabel DownPrice;
    public string orderType;
    public bool isCoop;
    public string myShedRentalURL;
    public string myShedRentalToken;

    /// <summary>
    /// Appends to whatever kCode and rCode already hold. Random.Range with int bounds excludes the
    /// upper bound, so every index is in 0..characters.Length-1; characters must be non-empty, or
    /// indexing fails. With codeLength 6, kCode gains 6 characters and rCode always gains 4.
    /// </summary>
    public virtual void Start()
    {
        for(int i = 0; i < codeLength; i++) {
            int charIndex = UnityEngine.Random.Range(0, characters.Length);
            this.kCode = this.kCode + characters[charIndex];
        }
        UnityEngine.Debug.Log(kCode);
        for(int j = 0; j < 4; j++) {
            int charIndex = UnityEngine.Random.Range(0, characters.Length);
            this.rCode = this.rCode + characters[charIndex];
        }
        UnityEngine.Debug.Log(rCode);
    }

    public virtual void OnClick()
    {
        genData();
    }

    /// <summary>
    /// optionUI must have at least as many slots as there are tagged objects, or the assignment
    /// goes out of range. Slots past that count keep their earlier values. The upload coroutine
    /// then carries on after this method returns.
    /// </summary>
    public virtual void genData()
    {
        UnityEngine.GameObject[] allCustom = UnityEngine.GameObject.FindGameObjectsWithTag("arrayLabel");
        int index = 0;
        int count = allCustom.Length;
        while(index < count) {
            UnityEngine.GameObject item = allCustom[index];
            optionUI[index] = (UILabel) item.GetComponent(typeof(UILabel));
            index++;
        }
        UnityEngine.Debug.Log("trigger Upload");
        StartCoroutine(UploadPNG());
    }

    public virtual IEnumerator UploadPNG()
    {
        // ReadPixels must run after rendering has finished for the frame, so the capture waits for
        // the end of the frame first.
        yield return new UnityEngine.WaitForEndOfFrame();
        UnityEngine.RenderTexture.active = pdfText;
        float width = UnityEngine.Screen.width * 0.71f;
        float height = UnityEngine.Screen.height * 0.355f;
        float top = UnityEngine.Screen.height * 0.62222f;
        float left = UnityEngine.Screen.width * 0.015f;
        UnityEngine.Texture2D tex = new UnityEngine.Texture2D(727, 204, UnityEngine.TextureFormat.RGB24, false);
        // Reads from RenderTexture.active, which is set to pdfText above. The rectangle uses a
        // left edge scaled to the screen, a fixed y of 362 and a 727 by 204 size that matches the
        // texture. The scaled width, height and top computed above do not enter it.
        tex.ReadPixels(new UnityEngine.Rect(left, 362f, 727f, 204f), 0, 0);
        tex.Apply();
        byte[] bytes = tex.EncodeToPNG();
        // Destroys the texture once the PNG bytes exist, so each capture frees its texture memory.
        UnityEngine.Object.Destroy(tex);
        // Shows the finished dialog before the first upload. It stays up until openIt hides it or
        // a failed quote upload closes it.
        NGUITools.SetActive(finishedDialog, true);
        UnityEngine.WWWForm form = new UnityEngine.WWWForm();
        form.AddField("action", "Upload Image");
        form.AddBinaryData("fileUpload", bytes, imageName + ".png", "image/png");
        UnityEngine.WWW w = new UnityEngine.WWW(screenShotURL, form);
        yield return w;
        UnityEngine.MonoBehaviour.print(w.text);
        if(w.error != null) { }
else
        {
            UnityEngine.MonoBehaviour.print("Finished Uploading Screenshot");
            // Each successful screenshot upload moves the bar 10 in all.
            progressBar.width += 5;
            progressBar.width += 5;
        }
        UnityEngine.RenderTexture.active = lineText;
        UnityEngine.Texture2D myTexture2D = new UnityEngine.Texture2D(1024, 512, UnityEngine.TextureFormat.RGB24, false);
        // Takes a band starting 256 pixels up, 512 pixels shorter than lineText. For a 1024 by
        // 1024 texture that is a 1024 by 512 strip, filling the 1024 by 512 target.
        myTexture2D.ReadPixels(new UnityEngine.Rect(0f, 256f, (float) lineText.width, (float) lineText.height - 512f), 0, 0);
        myTexture2D.Apply();
        bytes = myTexture2D.EncodeToPNG();
        UnityEngine.Object.Destroy(myTexture2D);
        form = new UnityEngine.WWWForm();
        form.AddField("action", "Upload Image");
        form.AddBinaryData("fileUpload", bytes, "drawing_" + rCode + ".png", "image/png");
        w = new UnityEngine.WWW(screenShotURL, form);
        yield return w;
        UnityEngine.MonoBehaviour.print(w.text);
        if(w.error != null) { }
else
        {
            UnityEngine.MonoBehaviour.print("Finished Uploading Screenshot2");
            progressBar.width += 5;
            progressBar.width += 5;
        }
        yield return new UnityEngine.WaitForEndOfFrame();
        // This fetches the drawing just uploaded under rCode; the result is only used to advance
        // the progress bar.
        imagewww = new UnityEngine.WWW(imageURL + "drawing_" + rCode + ".png");
        UnityEngine.MonoBehaviour.print(imageURL + "drawing_" + rCode + ".png");
        yield return imagewww;
        // Either way sendQuote starts next. A failed fetch only advances the bar, and only while
        // it is under 400.
        if(imagewww.error != null) {
            if(progressBar.width < 400) {
                progressBar.width += 10;
                UnityEngine.MonoBehaviour.print("waiting");
            }
        }
else
        {
            yield return new UnityEngine.WaitForEndOfFrame();
        }
        StartCoroutine(sendQuote());
    }

    public virtual IEnumerator sendQuote()
    {
        yield return new UnityEngine.WaitForEndOfFrame();
        // The "HH" format gives a 24-hour clock, so a morning time and an evening time differ.
        System.String sendTime = System.DateTime.Now.ToString("yyMMddHHmmss");
        UnityEngine.WWWForm form = new UnityEngine.WWWForm();
        form.AddField("quoteTime", sendTime);
        form.AddField("product", productUI.text);
        form.AddField("sidingColor", sidingColorUI.text);
        form.AddField("trimColor", trimColorUI.text);
        form.AddField("roofColor", roofColorUI.text);
        form.AddField("doorColor", doorColorUI.text);
        form.AddField("salesman", salesMan.text);
        form.AddField("firstName", firstNameUI.text);
        form.AddField("lastName", lastNameUI.text);
        form.AddField("phoneNumber", phoneNumberUI.text);
        form.AddField("streetAddress", streetAddressUI.text);
        form.AddField("city", cityUI.text);
        form.AddField("state", stateUI.text);
        form.AddField("zipCode", zipCodeUI.text);
        System.String vendorN = UnityEngine.PlayerPrefs.GetString("venderName", "Web");
        // The stored kiosk ID wins; the kCode from this session is only the fallback.
        System.String kioskID = UnityEngine.PlayerPrefs.GetString("kioskID", kCode);
        UnityEngine.Debug.Log(vendorN);
        UnityEngine.Debug.Log(kioskID);
        form.AddField("vendor", vendorN);
        form.AddField("kioskID", kioskID);
        form.AddField("emailAddress", emailAddressUI.text);
        // The salesman email is sent only for non-coop quotes.
        if(!isCoop && salesmanEmail.text != null) {
            UnityEngine.MonoBehaviour.print("sent salesman -" + salesmanEmail.text);
            form.AddField("salesmanEmail", salesmanEmail.text);
        }
        form.AddField("comment", commentUI.text);
        float fTotal = default(float);
        float tTotal = default(float);
        // The labels read like "$6505.25", so the "$" is dropped before parsing.
        float.TryParse(totalPrice.text.Replace("$", ""), out fTotal);
        float.TryParse(taxPrice.text.Replace("$", ""), out tTotal);
        // If a label fails to parse, TryParse leaves that value at 0. For "$6505.25" and "$405.25"
        // the result is 6100.
        preTaxTotal = fTotal - tTotal;
        form.AddField("totalPrice", totalPrice.text);
        form.AddField("subPrice", basePrice.text);
        form.AddField("taxPrice", taxPrice.text);
        // The cast to int drops any cents from the size's price.
        form.AddField("basePrice", (int) sizeList.currentPrice);
        form.AddField("preTaxTotal", preTaxTotal.ToString());
        form.AddField("size", currentSize.text);
        form.AddField("prep", prep.text);
        form.AddField("permit", permiting.text);
        form.AddField("synerixCom", (int) listPrice.synerixCom);
        form.AddField("storeCom", (int) listPrice.storeCom);
        form.AddField("deliveryPrice", deliveryPrice.text);
        form.AddField("rCode", rCode);
        // Each term length payment is the cash price divided by that term's rate, plus the tax
        // spread over the months. With cashPrice 2400, calc24 20 and taxAmount 240, the 24-month
        // figure is 120 + 10 = 130.00.
        float rto24 = listPrice.cashPrice / rtoScript.calc24;
        float rto36 = listPrice.cashPrice / rtoScript.calc36;
        float rto48 = listPrice.cashPrice / rtoScript.calc48;
        UnityEngine.MonoBehaviour.print(rto24);
        UnityEngine.MonoBehaviour.print(rto36);
        UnityEngine.MonoBehaviour.print(rto48);
        rto24 += listPrice.taxAmount / 24;
        rto36 += listPrice.taxAmount / 36;
        rto48 += listPrice.taxAmount / 48;
        UnityEngine.MonoBehaviour.print(rto24);
        UnityEngine.MonoBehaviour.print(rto36);
        UnityEngine.MonoBehaviour.print(rto48);
        form.AddField("allPayments", "RTO 24 Month Payment: $" + rto24.ToString("F2") + "<br> RTO 36 Month Payment: $" + rto36.ToString("F2") + "<br> RTO 48 Month Payment: $" + rto48.ToString("F2"));
        UnityEngine.MonoBehaviour.print("24 Month Payment: $" + rto24.ToString("F2") + " 36 Month Payment: $" + rto36.ToString("F2") + " 48 Month Payment: $" + rto48.ToString("F2"));
        if(isRTO) {
            System.String rtoLength = rtoPDFScript.length.ToString();
            float monthlyP = rtoPDFScript.monthlyRTO + rtoPDFScript.monthlyTax;
            // The initial payment is twice one month of rent plus tax. A monthly payment of 130.00
            // gives an initial payment of 260.00.
            float downP = rtoPDFScript.monthlyRTO + rtoPDFScript.monthlyTax;
            downP *= 2;
            form.AddField("monthly", rtoLength + " Mo: " + "Estimated Monthly Payment: " + monthlyP.ToString("F2"));
            form.AddField("downPayment", rtoLength + " Mo: " + "Estimated Initial Payment: " + downP.ToString("F2"));
        }
        if(!data.isStock) {
            UnityEngine.MonoBehaviour.print("not stock");
            if(!data.genStock) {
                // For a built-to-order quote, the delivery text comes from the checked toggles. If
                // both are checked, two "delivery" fields are added.
                if(delivery.isChecked) {
                    form.AddField("delivery", lDelivery.text);
                    UnityEngine.Debug.Log(lDelivery.text + " not Onsite");
                }
                if(onsite != null && onsite.isChecked) {
                    form.AddField("delivery", lOnsite);
                    UnityEngine.Debug.Log(lOnsite + " Onsite");
                }
                UnityEngine.MonoBehaviour.print("not stock");
            }
            if(data.genStock) {
                form.AddField("delivery", "Deliver fully assembled from " + storage.Location.lotName + "\n" + storage.Location.street + "\n" + storage.Location.city + ", " + storage.Location.state + " " + storage.Location.zip);
                UnityEngine.MonoBehaviour.print("Deliver fully assembled from " + storage.Location.lotName + "\n" + storage.Location.street + "\n" + storage.Location.city + ", " + storage.Location.state + " " + storage.Location.zip);
            }
        }
        if(data.isStock) {
            UnityEngine.MonoBehaviour.print("is stock");
            form.AddField("delivery", "Deliver fully assembled from " + data.stockDeliveryLot);
            UnityEngine.MonoBehaviour.print("Deliver fully assembled from " + data.stockDeliveryLot);
        }
        int quoteNumber = UnityEngine.PlayerPrefs.GetInt("quoteNumber", 1);
        System.String quoteNumbS = quoteNumber.ToString();
        // Joins the vendor name, shed code, rCode and quote number with hyphens. A stock shed uses
        // its SKU instead, and the result is sent as both "title" and "SKU".
        title = UnityEngine.PlayerPrefs.GetString("venderName", "Web") + "-" + data.shedCode + "-" + rCode + "-" + quoteNumbS;
        yield return null;
        if(data.isStock) title = data.stockSKU;
        UnityEngine.MonoBehaviour.print(title);
        form.AddField("title", title);
        form.AddField("SKU", title);
        // The rental request is awaited, but its reply is only printed, so the quote send
        // continues whatever it returns.
        if(isRTO) {
            UnityEngine.WWWForm rtoForm = new UnityEngine.WWWForm();
            rtoForm.AddField("token", myShedRentalToken);
            rtoForm.AddField("first_name", firstNameUI.text);
            rtoForm.AddField("last_name", lastNameUI.text);
            rtoForm.AddField("label", currentSize.text + " " + productUI.text);
            rtoForm.AddField("size", currentSize.text);
            rtoForm.AddField("style", productUI.text);
            rtoForm.AddField("material", "Wood");
            rtoForm.AddField("roof_material", "Shingles");
            rtoForm.AddField("serial_number", title);
            rtoForm.AddField("cash_price", totalPrice.text);
            rtoForm.AddField("side_color", sidingColorUI.text);
            rtoForm.AddField("roof_color", roofColorUI.text);
            rtoForm.AddField("trim_color", trimColorUI.text);
            UnityEngine.WWW rtowww = new UnityEngine.WWW(myShedRentalURL, rtoForm);
            yield return rtowww;
            UnityEngine.MonoBehaviour.print(rtowww.text);
        }
        if(storage != null) {
            // Writes the final title into the stored JSON before it is serialized into the form.
            storage.jsNode["SKU"] = title;
            form.AddField("jsonData", storage.jsNode.ToString());
        }
        // The counter is raised before the quote is sent, so it moves on even if the upload fails.
        // PlayerPrefs.Save is called only on success.
        UnityEngine.PlayerPrefs.SetInt("quoteNumber", quoteNumber + 1);
        UnityEngine.MonoBehaviour.print(UnityEngine.PlayerPrefs.GetInt("quoteNumber"));
        int option = 0;
        // Counts the non-null labels, then adds one more. With five non-null labels the fields are
        // option0 to option4, and custom items start at option6.
        for(int optionIndex = 0; optionIndex < optionUI.Length; optionIndex++) if(optionUI[optionIndex] != null) {
            form.AddField("option" + optionIndex, optionUI[optionIndex].text + " <br>");
            option++;
        }
        option++;
        UnityEngine.Debug.Log(option + " This is the option Int");
        UnityEngine.GameObject[] customItems = UnityEngine.GameObject.FindGameObjectsWithTag("customItem");
        UnityEngine.Debug.Log(option + " This is the option Int zz");
        int customIndex = 0;
        while(customIndex < customItems.Length) {
            UnityEngine.Debug.Log(customItems[customIndex].name);
            // Only instantiated "Custom Quote" clones count. Each must have "price" and "name"
            // children with UILabel components, or the lookups fail.
            if(customItems[customIndex].name == "Custom Quote(Clone)") {
                UnityEngine.GameObject priceTextHolder = customItems[customIndex].transform.Find("price").gameObject;
                UnityEngine.GameObject nameTextHolder = customItems[customIndex].transform.Find("name").gameObject;
                System.String priceText = ((UILabel) priceTextHolder.GetComponent(typeof(UILabel))).text;
                System.String nameText = ((UILabel) nameTextHolder.GetComponent(typeof(UILabel))).text;
                form.AddField("option" + option, nameText + " $" + priceText);
                option++;
                UnityEngine.Debug.Log(nameText + " $" + priceText);
                UnityEngine.Debug.Log(option + " This is the option Int zz after");
            }
            customIndex++;
        }
        UnityEngine.MonoBehaviour.print("ready to upload");
        UnityEngine.WWW w = new UnityEngine.WWW(quoteURLA, form);
        yield return w;
        UnityEngine.MonoBehaviour.print("uploaded");
        // On a failed send, the chain stops here: the dialog closes, back to the form, and no
        // scene is loaded.
        if(w.error != null) {
            UnityEngine.MonoBehaviour.print(w.error);
            NGUITools.SetActive(finishedDialog, false);
        }
else
        {
            UnityEngine.MonoBehaviour.print("Finished Uploading Screenshot");
            // loop1 and waitToOpen fetch the quote image under this title.
            imageTitle = title;
            progressBar.width += 5;
            UnityEngine.PlayerPrefs.Save();
            StartCoroutine(loop1());
        }
    }

    /// <summary>
    /// Fetches the quote image, then waits 1.5 seconds while adding 30 to the bar. On a failed
    /// fetch it tries once more. If that also fails while the bar is at 400 or more, no further
    /// step starts and the dialog stays open.
    /// </summary>
    public virtual IEnumerator loop1()
    {
        imagewww = new UnityEngine.WWW(imageURL + imageTitle + ".png");
        UnityEngine.Debug.Log("getting image");
        yield return imagewww;
        UnityEngine.Debug.Log("yeilded image first");
        yield return new UnityEngine.WaitForSeconds(0.5f);
        progressBar.width += 10;
        yield return new UnityEngine.WaitForSeconds(0.5f);
        progressBar.width += 10;
        yield return new UnityEngine.WaitForSeconds(0.5f);
        progressBar.width += 10;
        if(imagewww.error != null) {
            UnityEngine.MonoBehaviour.print(imagewww.error);
            yield return new UnityEngine.WaitForSeconds(0.5f);
            imagewww = new UnityEngine.WWW(imageURL + imageTitle + ".png");
            UnityEngine.MonoBehaviour.print(imageURL + imageTitle + ".png");
            UnityEngine.Debug.Log("getting image 2");
            yield return imagewww;
            UnityEngine.Debug.Log("yeilded image second");
            if(imagewww.error != null) {
                UnityEngine.MonoBehaviour.print("waiting");
                if(progressBar.width < 400) {
                    progressBar.width += 10;
                    UnityEngine.Debug.Log("Else Wait to open");
                    StartCoroutine(waitToOpen());
                }
            }
else
            {
                UnityEngine.Debug.Log("Else Open it");
                StartCoroutine(waitToOpen());
            }
        }
else
        {
            UnityEngine.Debug.Log("Else Open it");
            StartCoroutine(waitToOpen());
        }
    }

    /// <summary>
    /// Polls for the quote image up to 30 times, half a second apart. A success sets cycle to 35,
    /// and the increment then ends the loop. openIt runs after the loop whether or not the image
    /// was ever found.
    /// </summary>
    public virtual IEnumerator waitToOpen()
    {
        int cycle = 0;
        while(cycle < 30) {
            yield return new UnityEngine.WaitForSeconds(0.5f);
            imagewww = new UnityEngine.WWW(imageURL + imageTitle + ".png");
            yield return imagewww;
            if(imagewww.error != null) {
                if(progressBar.width < 400) {
                    progressBar.width += 10;
                    UnityEngine.MonoBehaviour.print("waiting");
                }
            }
else
            {
                yield return new UnityEngine.WaitForEndOfFrame();
                cycle = 35;
            }
            cycle++;
        }
        openIt();
    }

    public virtual void openIt()
    {
        NGUITools.SetActive(finishedDialog, false);
        UnityEngine.MonoBehaviour.print(title);
        // Prefixes the title with the order type as a path, so a title T becomes "/" + orderType +
        // "/" + T.
        title = "/" + orderType + "/" + title;
        UnityEngine.MonoBehaviour.print(title);
        // On mobile the path opens in the browser. Otherwise the JavaScript function "openWin" on
        // the hosting page receives it.
        if(data.mobile) UnityEngine.Application.OpenURL("https://orders.example" + title); else UnityEngine.Application.ExternalCall("openWin", new object[] { title });
        loadIt();
    }

    public virtual void loadIt()
    {
        // isCoop picks the scene, so exactly one of the two menus loads.
        if(!isCoop) UnityEngine.Application.LoadLevel("ShedMenu");
        if(isCoop) UnityEngine.Application.LoadLevel("CoopMenu2");
    }
  }
