// The scenes of the two apps, registered in the build order the scripts load them by, and the helpers that make
// their objects as the editor would have left them. Art is blank: plain objects, no meshes.
using System;
using UnityEngine;

public static class Scenes
{
    public static void Register(string app, string baseUrl)
    {
        Prefabs.made = false;
        if (app == "sheds")
        {
            Engine.AddScene("ShedMenu", () => ShedMenu.Build(baseUrl));
            Engine.AddScene("ShedConfigurator", () => Configurator.Build(baseUrl, false));
            Engine.AddScene("AnimalShelter", () => Configurator.Build(baseUrl, true));
        }
        else
        {
            Engine.AddScene("CoopMenu2", () => CoopMenu.Build(baseUrl));
            Engine.AddScene("MiniCoop", () => Coop.Build(baseUrl, true));
            Engine.AddScene("Coop", () => Coop.Build(baseUrl, false));
        }
    }

    public static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
    {
        GameObject made = new GameObject(name);
        if (parent != null) made.transform.parent = parent.transform;
        if (tag != null) made.tag = tag;
        if (!active) made.SetActive(false);
        return made;
    }

    public static UILabel Label(string name, GameObject parent, string text = "")
    {
        UILabel label = Obj(name, parent).AddComponent<UILabel>();
        label.text = text;
        return label;
    }

    // A button: an object with a UIButton and a Label child showing its text.
    public static GameObject Button(string name, GameObject parent, string text = null)
    {
        GameObject button = Obj(name, parent);
        button.AddComponent<UIButton>();
        Label("Label", button, text ?? name);
        return button;
    }

    // A text input: a UIInput whose typed value shows on its Label child.
    public static UIInput Input(string name, GameObject parent)
    {
        GameObject holder = Obj(name, parent);
        UIInput input = holder.AddComponent<UIInput>();
        input.label = Label("Label", holder);
        return input;
    }

    // The help button (helpSystem) opens the help window of each open menu; a click on the window, or any left click,
    // closes it (closeMenu).
    public static GameObject Help(GameObject button, GameObject[] menus, params string[] texts)
    {
        helpSystem help = button.AddComponent<helpSystem>();
        help.MenuButton = menus;
        help.menuBool = new bool[menus.Length];
        help.helpWindow = new GameObject[menus.Length];
        for (int i = 0; i < menus.Length; i++)
        {
            closeMenu close = (help.helpWindow[i] = Obj("Help" + menus[i].name, null, false)).AddComponent<closeMenu>();
            Label("Label", close.gameObject, texts[i]);
            close.helpSystem = button;
            close.menuInt = i;
        }
        return button;
    }

    // The quote bar: a row per chosen option (makeQuoteList, redrawn on a change of the amounts), price with the custom
    // items, tax, delivery and total (listPrice) and the rent-to-own payments (rtoCalc, at the divisors of the lots' records).
    public static GameObject QuoteBar(itemAmount amounts, out listPrice price, out rtoCalc rto)
    {
        GameObject quoteBar = Obj("QuoteBar");
        makeQuoteList list = quoteBar.AddComponent<makeQuoteList>();
        GameObject rows = Obj("Rows", quoteBar);
        list.sizePriceScript = amounts;
        list.sizeList = amounts.optionList;
        list.lengthParent = rows;
        list.table = rows.AddComponent<UITable>();
        list.priceLabel = Prefabs.QuoteRow;
        list.tagToDestroy = "arrayLabel";
        list.scrollView = quoteBar.AddComponent<UIScrollView>();
        quoteBar.AddComponent<QuoteRows>().amounts = amounts;
        GameObject prices = Obj("Price", quoteBar);
        price = prices.AddComponent<listPrice>();
        price.sizePriceScript = amounts;
        price.optionPriceScript = amounts.optionList;
        price.fsm = prices.AddComponent<CustomItemsTotal>().fsm = prices.AddComponent<PlayMakerFSM>();
        price.priceLabel = Label("Price", prices);
        price.taxLabel = Label("Tax", prices);
        price.deliveryLabel = Label("Delivery", prices);
        price.totalLabel = new[] { Label("Total", prices) };
        rto = Obj("RTO", quoteBar).AddComponent<rtoCalc>();
        rto.priceSript = price;
        rto.calc24 = 17.5f;
        rto.calc36 = 24.5f;
        rto.calc48 = 29.6f;
        rto.label24 = Label("24", rto.gameObject);
        rto.label36 = Label("36", rto.gameObject);
        rto.label48 = Label("48", rto.gameObject);
        return quoteBar;
    }

    // The rent-to-own terms of a quote window (rtoForPDF): the month buttons set its divisor and length.
    public static rtoForPDF Terms(GameObject window, listPrice price)
    {
        rtoForPDF terms = window.AddComponent<rtoForPDF>();
        terms.priceSript = price;
        terms.monthlyRTOlabel = Label("Monthly", window);
        terms.downRTOlabel = Label("Initial", window);
        terms.montylyTaxLabel = Label("MonthlyTax", window);
        float[] divisors = { 17.5f, 24.5f, 29.6f };
        for (int i = 0; i < 3; i++)
        {
            sendArgument term = Button("Months" + (24 + 12 * i), window, (24 + 12 * i) + " months").AddComponent<sendArgument>();
            term.item = window;
            term.message = "changeCalc";
            term.arg = divisors[i];
            term.message2 = "changeLength";
            term.arg2 = 24 + 12 * i;
        }
        return terms;
    }
}
