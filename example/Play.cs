// Reads one command, what the engine would deliver (a click, a contact, a key, the wheel, a UI call,
// time), and runs the steps that it takes; show prints an object the way the inspector shows it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Play {

    public static void Run(string line) {
        // A name with spaces is written in double quotes.
        List<string> w = new List<string>();
        // Splitting on the quote character leaves quoted text at odd indexes: click "Main Camera"
        // gives ["click ", "Main Camera", ""], so index 1 is kept whole and only the even parts
        // are split on spaces.
        string[] quoted = line.Split('"');
        for (int i = 0; i < quoted.Length; i++) {
            if (i % 2 == 1) {
                w.Add(quoted[i]);
            } else {
                w.AddRange(quoted[i].Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
        }
        if (w.Count == 0) {
            return;
        }
        // Any failure of a command, such as a missing word, a bad number or an unknown object, is
        // printed as its type and message, and the next line is still read.
        try {
            Do(w);
        } catch (Exception e) {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }

    /// <summary>
    /// Each command that acts ends with one Engine.Step, so the scripts react before the next line,
    /// and the key or axis it set is cleared at the end of that step.
    /// </summary>
    static void Do(List<string> w) {
        switch (w[0]) {
            case "goto":
                // Moves only the cursor; the player walks toward its x over later steps, and only
                // while Config.controls is not -1.
                Find("MouseCursor").transform.position = new Vector3(Number(w[1]), Number(w[2]), 0);
                break;
            case "click":
                Find(w[1]).SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
                break;
            case "enter":
            case "exit":
                string message = w[0] == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D";
                Find(w[1]).SendMessage(message, Find("Player").GetComponent<Collider2D>(), SendMessageOptions.DontRequireReceiver);
                break;
            case "key":
                Input.HoldKey(w[1]);
                break;
            case "scroll":
                Input.SetAxis("Mouse ScrollWheel", Number(w[1]));
                break;
            case "call":
                // Sent with RequireReceiver, so a method no component has prints a warning; a
                // fourth word names an object passed as the argument.
                Find(w[1]).SendMessage(w[2], w.Count > 3 ? Find(w[3]) : null);
                break;
            case "wait":
                // Runs seconds / 0.02 steps, rounded half to even: wait 1 runs 50 steps, while
                // wait 0.01 gives 0.5, which rounds to 0, so no step runs.
                for (int i = 0; i < Math.Round(Number(w[1]) / Time.deltaTime); i++) {
                    Engine.Step();
                }
                return;
            case "show":
                Show(Find(w[1]));
                return;
            default:
                Console.WriteLine("unknown command: " + w[0]);
                return;
        }
        Engine.Step();
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    // An active object of that name, else an inactive one.
    static GameObject Find(string name) {
        // GameObject.Find skips inactive objects, so Engine.Objects is searched next, e.g. for
        // MenuPause; with several matches the first made wins.
        GameObject go = GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(o => o.name == name);
        if (go == null) {
            throw new ArgumentException("no object named " + name);
        }
        return go;
    }

    static void Show(GameObject go) {
        Console.WriteLine(go.name + " " + go.transform.position + (go.activeSelf ? " active" : " inactive"));
        foreach (Component c in go.GetComponents<Component>().Where(c => !(c is Transform))) {
            List<string> values = new List<string>();
            foreach (MemberInfo m in c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)) {
                // Drops gameObject, transform and name, but keeps members declared on Behaviour
                // such as enabled.
                if (m.DeclaringType == typeof(Component) || m.DeclaringType == typeof(UnityEngine.Object)) {
                    continue;
                }
                if (m is FieldInfo f) {
                    values.Add(f.Name + "=" + Text(f.GetValue(c)));
                } else if (m is PropertyInfo p) {
                    values.Add(p.Name + "=" + Text(p.GetValue(c)));
                }
            }
            Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
        }
    }

    /// <summary>
    /// Scene objects print their name, not their content; collections other than strings are listed
    /// recursively, so Player's speeds show as [5, 8, 10].
    /// </summary>
    static string Text(object v) {
        if (v == null) {
            return "null";
        }
        if (v is UnityEngine.Object o) {
            return o.name;
        }
        if (v is IEnumerable list && !(v is string)) {
            return "[" + string.Join(", ", list.Cast<object>().Select(Text)) + "]";
        }
        return Convert.ToString(v, CultureInfo.InvariantCulture);
    }
}
