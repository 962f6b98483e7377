// Scene 0 of the sheds app, "ShedMenu": the zip window and the building buttons.
using UnityEngine;

public static class ShedMenu
{
    public static void Build(string baseUrl)
    {
        GameObject camera = Scenes.Obj("Main Camera", null, true, "MainCamera");
        camera.AddComponent<Camera>();

        data dataHolder = Scenes.Obj("dataH").AddComponent<data>();
        dataHolder.priceURL = baseUrl + "prices/options/";

        GameObject help = Scenes.Button("Help", null, "?");
        help.SetActive(false);
        GameObject error = Scenes.Obj("ErrorHolder", null, false);
        Scenes.Label("Label", error, "The zip code server could not be reached");

        GameObject buttons = Scenes.Obj("SplashButtons");
        string[] names = { "Garden Shed", "Classic A-Frame Shed", "Single Car Garage", "Animal Shelter" };
        GameObject[] buildingButtons = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
            buildingButtons[i] = Scenes.Button(names[i], buttons);

        GameObject zipWindow = Scenes.Obj("ZipWindow");
        UILabel helpText = Scenes.Label("HelpText", zipWindow, "Please enter your zipcode");
        UIInput zipInput = Scenes.Input("ZipInput", zipWindow);
        GameObject background = Scenes.Obj("Background", zipWindow, false);
        GameObject continueButton = Scenes.Button("Continue", zipWindow);

        GameObject zipData = Scenes.Obj("ZipData");
        getWWW lookup = zipData.AddComponent<getWWW>();
        lookup.url = baseUrl + "distance";
        lookup.taxUrl = baseUrl + "tax";
        lookup.zipCodeUrl = baseUrl + "zips/pricegroups.txt";
        lookup.groupSize = 10;
        lookup.currentSize = 10;
        lookup.errorHolder = error;
        lookup.splashButtons = buttons;
        lookup.popUp = continueButton;
        lookup.dataHolder = dataHolder.gameObject;
        zipData.AddComponent<checkZip>().window = zipWindow;

        SendZipData sender = continueButton.AddComponent<SendZipData>();
        sender.zipText = zipInput.label;
        sender.Continue = continueButton.GetComponent<UIButton>();
        sender.ZipData = zipData;
        sender.zipWindow = zipWindow;
        sender.zipCode = lookup;
        sender.buttonText = continueButton.transform.Find("Label").GetComponent<UILabel>();
        sender.helpText = helpText;
        sender.buttonHolder = buttons;
        sender.help = help;
        sender.buttons = buildingButtons;
        sender.nameList = names;
        sender.Background = background;
    }
}
