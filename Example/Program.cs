// The host's part: makes the App object as Unity would and sends Awake, then Start, to every object.
// Then each line of standard input, "Method arg arg…", calls that method on the platform object
// or, where it has none, on App.Account (a property too), and runs one frame. "Escape" presses Escape.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

class Program
{
    /// <summary>
    /// Reads lines until standard input ends or a frame has called Application.Quit. The quit flag
    /// is checked before reading, so no further line is read after a quit.
    /// </summary>
    static void Main()
    {
        Start();
        string line;
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line));
        }
    }

    /// <summary>
    /// Awake runs on every object before any Start, so the statics that App sets in Awake exist
    /// when any Start runs. SendToAll works on a snapshot, so an object made during Awake misses
    /// that Awake pass but still gets Start.
    /// </summary>
    internal static void Start()
    {
        new GameObject("App").AddComponent<App>();
        SendToAll("Awake");
        SendToAll("Start");
    }

    internal static string Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var result = string.Empty;
        // Example: "BGMVolume 0.5" becomes the name BGMVolume with one argument. A blank line
        // calls nothing but still runs a frame.
        if (words.Length == 1 && words[0] == "Escape")
        {
            Input.pressed = KeyCode.Escape;
        }
        else if (words.Length > 0)
        {
            result = Call(words[0], words.Skip(1).ToArray());
        }
        SendToAll("Update");
        // Clearing the key after Update keeps it down for exactly one frame, as Input.GetKeyDown
        // expects.
        Input.pressed = null;
        // Active frames are listed in enum order, and the message frame adds its text, e.g.
        // MSG_FRAME(text).
        var open = Enum.GetValues<FrameID>().Where(id => App.UI.GetFrame(id).IsActive)
            .Select(id => id == FrameID.MSG_FRAME ? id + "(" + ((MsgFrame)App.UI.GetFrame(id)).Text + ")" : id.ToString());
        return result + "frames: [" + string.Join(", ", open) + "] state: " + (App.State.ActiveID?.ToString() ?? "none");
    }

    static void SendToAll(string methodName)
    {
        // The copy keeps objects created by a handler out of this loop; they get only later
        // messages.
        foreach (var go in GameObject.all.ToArray())
        {
            go.SendMessage(methodName);
        }
    }

    static string Call(string name, string[] args)
    {
        // The platform object is tried first, so a name it shares with App.Account goes to the
        // platform. A wrong argument count falls through to Account and then gives the "no …"
        // line.
        object target = App.Plat.platFunc;
        var method = Find(target, name, args.Length);
        if (method == null)
        {
            target = App.Account;
            method = Find(target, name, args.Length);
        }
        if (method == null)
        {
            return "no " + name + " with " + args.Length + " arguments\n";
        }
        try
        {
            // A failed conversion or a throw inside the method is caught here. GetBaseException
            // unwraps the TargetInvocationException from Invoke, so the message is the method's
            // own.
            var values = method.GetParameters().Select((p, i) => ToParameter(args[i], p.ParameterType)).ToArray();
            var value = method.Invoke(target, values);
            return method.ReturnType == typeof(void) ? string.Empty : "=> " + (value ?? "null") + "\n";
        }
        catch (Exception e)
        {
            return "error: " + e.GetBaseException().Message + "\n";
        }
    }

    static MethodInfo Find(object target, string name, int count)
    {
        // A property is matched by its accessor: no arguments reads it through get_Name, and one
        // argument writes it through set_Name, so "SoundOpen false" calls set_SoundOpen. Only
        // public methods are searched, and the first one with a matching count wins.
        var accessor = (count == 0 ? "get_" : "set_") + name;
        return target.GetType().GetMethods()
            .FirstOrDefault(m => (m.Name == name || m.Name == accessor) && m.GetParameters().Length == count);
    }

    static object ToParameter(string text, Type type)
    {
        if (type == typeof(string) || type == typeof(object))
        {
            return text;
        }
        // A type with a constructor from string, such as ServerConf.ServerInfo, is built from the
        // text. Other types go through Convert.ChangeType with the invariant culture, so "0.5"
        // parses the same on any machine.
        var fromText = type.GetConstructor(new[] { typeof(string) });
        return fromText != null ? fromText.Invoke(new object[] { text }) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }
}
