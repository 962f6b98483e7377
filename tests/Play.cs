// Starts the player as a user would, in a fresh run folder, for one test; the engine is one per process, so the
// tests run one at a time.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    public static Runner Start(string app = "sheds")
    {
        string folder = Path.Combine(Path.GetTempPath(), "sheds-tests", Guid.NewGuid().ToString("N"));
        return Runner.Start(app, folder);
    }

    // From here on, a kiosk whose culture writes a comma for the decimal point (the services send a dot).
    public static void CommaDecimals()
    {
        Engine.Culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        (Engine.Culture.NumberFormat.NumberDecimalSeparator, Engine.Culture.NumberFormat.NumberGroupSeparator) = (",", ".");
    }

    public static string Text(string path)
    {
        return Engine.FindPath(path, true).GetComponent<UILabel>().text;
    }

    public static bool Logged(this Runner runner, string line)
    {
        return runner.Lines.Contains(line);
    }

    // The zip, a building button of the menu, then its configurator.
    public static void Open(Runner runner, string building)
    {
        runner.Run("wait 1", "type ZipWindow/ZipInput 80918", "click ZipWindow/Continue", "wait 1",
            "click SplashButtons/" + building, "wait 2");
    }

    // The texts of the quote bar's rows, in their order.
    public static string[] Rows()
    {
        Transform rows = Engine.FindPath("QuoteBar/Rows", true).transform;
        return Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i).GetComponent<UILabel>())
            .Where(l => l != null).Select(l => l.text).ToArray();
    }

    // The amount of an option in the configurator's option price list.
    public static int Amount(string name)
    {
        return Configurator.Amounts.optionList.optionList.Find(o => o.name == name).amount;
    }
}
