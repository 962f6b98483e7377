// The start's runner: resets the engine and the scripts' static fields as a new process would have them, starts the
// replacement server, registers the app's scenes, loads scene 0 and plays the user's actions, one a line:
//   click PATH | press PATH | release PATH | drag PATH X Y | type PATH TEXT | key [ctrl+]KEY | wait SECONDS
//   frames N | show PATH | show gui (the IMGUI texts of the last frame) | gui BUTTON-TEXT
//   gui LABEL=TEXT (types into an IMGUI field) | url TEXT
// PATH is a path of object names; NAME#2 picks the second object of that name at its place.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using HutongGames.PlayMaker;
using StubServer;
using UnityEngine;

public class Runner
{
    public string App;
    public string RunFolder;
    public string BaseUrl;
    public readonly List<string> Lines = new List<string>();
    ReplacementServer server;
    bool loaded;

    public static Runner Start(string app, string runFolder, string serverAddress = null)
    {
        Runner runner = new Runner();
        runner.App = app;
        runner.RunFolder = Path.GetFullPath(runFolder);
        Directory.CreateDirectory(runner.RunFolder);
        Engine.Reset();
        FsmVariables.ResetGlobals();
        foreach (Type type in typeof(data).Assembly.GetTypes())
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
        }
        // an installed player's data folder, with the screenshots folder beside it (Screenshot)
        Application.dataPath = Directory.CreateDirectory(Path.Combine(runner.RunFolder, "Data")).FullName;
        Directory.CreateDirectory(Path.Combine(runner.RunFolder, "screenshots"));
        PlayerPrefs.FilePath = Path.Combine(runner.RunFolder, "playerprefs.txt");
        if (string.IsNullOrEmpty(serverAddress))
        {
            runner.server = ReplacementServer.Start(null, Path.Combine(runner.RunFolder, "server"));
            runner.BaseUrl = runner.server.BaseUrl;
        }
        else
        {
            runner.BaseUrl = serverAddress.EndsWith("/") ? serverAddress : serverAddress + "/";
        }
        Application.absoluteURL = runner.BaseUrl + app + "/";
        Debug.Logged += runner.Lines.Add;
        Scenes.Register(app, runner.BaseUrl);
        return runner;
    }

    public void Stop()
    {
        Debug.Logged -= Lines.Add;
        if (server != null) server.Stop();
    }

    void Print(string line)
    {
        Console.WriteLine(line);
        Lines.Add(line);
    }

    public void Run(params string[] actions)
    {
        foreach (string action in actions) Do(action);
    }

    public void Do(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#")) return;
        Print("> " + line);
        int space = line.IndexOf(' ');
        string verb = space < 0 ? line : line.Substring(0, space);
        string arg = space < 0 ? "" : line.Substring(space + 1).Trim();
        if (verb == "url")
        {
            Application.absoluteURL = arg;
            return;
        }
        if (!loaded)
        {
            loaded = true;
            Engine.LoadScene(0);
        }
        switch (verb)
        {
            // NGUI's camera sends its events in the Update phase of a frame.
            case "click":
                GameObject clicked = Clickable(arg);
                Engine.Step(() =>
                {
                    if (clicked == null) return;
                    Send(clicked, "OnPress", true);
                    Send(clicked, "OnPress", false);
                    Send(clicked, "OnClick", null);
                });
                break;
            case "press":
                GameObject pressed = Clickable(arg);
                if (pressed != null) Input.SetMouseButton(0, true);
                Engine.Step(() => { if (pressed != null) Send(pressed, "OnPress", true); });
                break;
            case "release":
                GameObject released = Find(arg);
                if (released != null) Input.SetMouseButton(0, false);
                Engine.Step(() => { if (released != null) Send(released, "OnPress", false); });
                break;
            case "drag":
                string[] parts = arg.Split(' ');
                GameObject dragged = Find(string.Join(" ", parts, 0, parts.Length - 2));
                if (dragged != null)
                {
                    Input.SetMouseButton(0, true);
                    Input.mousePosition = new Vector3(Number(parts[parts.Length - 2]), Number(parts[parts.Length - 1]), 0);
                }
                Engine.Step(() => { if (dragged != null) Send(dragged, "OnDrag", null); });
                break;
            case "type":
                // the longest start of the line that names an object is its path, the rest the text
                string[] words = arg.Split(' ');
                int cut = words.Length - 1;
                while (cut > 1 && Resolve(string.Join(" ", words, 0, cut)) == null) cut--;
                string text = string.Join(" ", words, cut, words.Length - cut);
                if (Find(string.Join(" ", words, 0, cut)) is GameObject typed)
                {
                    UIInput input = typed.GetComponent<UIInput>();
                    if (input != null) input.value = text;
                    else typed.GetComponent<UILabel>().text = text;
                }
                Frames(1);
                break;
            case "key":
                bool ctrl = arg.StartsWith("ctrl+");
                string keyName = ctrl ? arg.Substring(5) : arg;
                if (ctrl) Input.SetKey(KeyCode.LeftControl, true);
                Input.PressKey(keyName == "`" ? KeyCode.BackQuote : (KeyCode)Enum.Parse(typeof(KeyCode), keyName, true));
                Frames(1);
                if (ctrl) Input.SetKey(KeyCode.LeftControl, false);
                break;
            case "gui":
                int equals = arg.IndexOf('=');
                if (equals < 0) GUI.Press(arg);
                else GUI.Type(arg.Substring(0, equals), arg.Substring(equals + 1));
                Frames(1);
                break;
            case "wait":
                Frames((int)Math.Ceiling(Number(arg) / Time.deltaTime - 0.001));
                break;
            case "frames":
                Frames(int.Parse(arg));
                break;
            case "show":
                Show(arg);
                break;
            default:
                Print("unknown action: " + verb);
                break;
        }
    }

    public void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Step();
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    GameObject Find(string path)
    {
        GameObject found = Resolve(path);
        if (found == null) Print(path + " is not on screen");
        return found;
    }

    // An active object by its path of names; "name#2" is the second of the objects of that name at its place.
    static GameObject Resolve(string path)
    {
        if (!path.Contains("#")) return Engine.FindPath(path, false);
        GameObject current = null;
        foreach (string part in path.Split('/'))
        {
            string name = part;
            int index = 1;
            int hash = part.LastIndexOf('#');
            if (hash > 0 && int.TryParse(part.Substring(hash + 1), out int n))
            {
                name = part.Substring(0, hash);
                index = n;
            }
            IEnumerable<GameObject> candidates = current == null ? Engine.SceneObjects() : Children(current);
            current = candidates.Where(o => o.name == name && o.activeInHierarchy).Skip(index - 1).FirstOrDefault();
            if (current == null) return null;
        }
        return current;
    }

    static IEnumerable<GameObject> Children(GameObject parent)
    {
        for (int i = 0; i < parent.transform.childCount; i++) yield return parent.transform.GetChild(i).gameObject;
    }

    // NGUI sends no events to a disabled button.
    GameObject Clickable(string path)
    {
        GameObject found = Find(path);
        if (found == null) return null;
        UIButton button = found.GetComponent<UIButton>();
        if (button != null && !button.isEnabled)
        {
            Print(path + " is disabled");
            return null;
        }
        return found;
    }

    static void Send(GameObject target, string message, object value)
    {
        if (value == null) target.SendMessage(message, SendMessageOptions.DontRequireReceiver);
        else target.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
    }

    // Prints the texts a user sees under path: its active labels and text meshes; "gui" prints the IMGUI texts.
    void Show(string path)
    {
        if (path == "gui")
        {
            foreach (string text in GUI.DrawnTexts) Print(text);
            return;
        }
        GameObject root = Find(path);
        if (root == null) return;
        ShowTexts(root.transform, path);
    }

    void ShowTexts(Transform item, string path)
    {
        if (!item.gameObject.activeInHierarchy) return;
        UILabel label = item.GetComponent<UILabel>();
        if (label != null) Print(path + ": " + label.text);
        TextMesh mesh = item.GetComponent<TextMesh>();
        if (mesh != null) Print(path + ": " + mesh.text);
        for (int i = 0; i < item.childCount; i++)
        {
            Transform child = item.GetChild(i);
            ShowTexts(child, path + "/" + child.name);
        }
    }
}
