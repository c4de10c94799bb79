// The host's part, as Unity and its physics engine would play it: it starts the game, runs frames
// of 0.02 s, and turns typed commands into a player's input and the physics engine's reports. It
// holds no game logic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Starts the game at the menu, as a phone does.</summary>
    public static void Start()
    {
        // Invariant culture makes float text print and parse with a dot on any machine; Number
        // parses invariantly anyway, but Text's f.ToString and Vector3 printing use the current
        // culture.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Held keys and tilt are cleared so a second Start begins with no input left over from
        // earlier commands.
        Input.keysHeld.Clear();
        Input.acceleration = Vector3.zero;
        // Scenes.Build is installed as the scene builder before the first scene is loaded.
        PlayerLoop.BuildScene = Scenes.Build;
        PlayerLoop.LoadScene("Splash");
    }

    /// <summary>Runs one command line; a name with spaces is written in double quotes.</summary>
    public static void Run(string line)
    {
        // Splits on whitespace but keeps a double-quoted run as one argument without its quotes:
        // click "Play Button" Start gives click, Play Button, Start. A blank line gives an empty
        // array.
        string[] a = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
        try
        {
            // FirstOrDefault gives null for an empty array, so a blank line does nothing.
            switch (a.FirstOrDefault())
            {
                case null:
                    break;
                case "click":
                    // A missing argument throws IndexOutOfRangeException, which the first catch
                    // reports as cannot.
                    Click(Find(a[1]), a[2]);
                    break;
                case "down":
                    Pointer(a, EventTriggerType.PointerDown);
                    break;
                case "drag":
                    Pointer(a, EventTriggerType.Drag);
                    break;
                case "up":
                    Pointer(a, EventTriggerType.PointerUp);
                    break;
                case "slide":
                    Find(a[1]).GetComponent<Slider>().value = Number(a[2]);
                    break;
                case "key":
                    // A key stays held through later waits until unkey removes it.
                    Input.keysHeld.Add(a[1]);
                    break;
                case "unkey":
                    Input.keysHeld.Remove(a[1]);
                    break;
                case "tilt":
                    // Tilt sets only the x of acceleration; y and z stay zero.
                    Input.acceleration = new Vector3(Number(a[1]), 0, 0);
                    break;
                case "wait":
                    // Seconds become whole frames: with 0.02 s frames, wait 1 runs 50 frames, and
                    // a zero or negative time runs none.
                    for (int i = (int)Math.Round(Number(a[1]) / PlayerLoop.FrameTime); i > 0; i--)
                    {
                        PlayerLoop.Frame();
                    }
                    break;
                case "enter":
                    // Each side gets OnTriggerEnter with the other's collider, as the physics
                    // engine reports a trigger contact to both objects.
                    Find(a[1]).SendMessage("OnTriggerEnter", ColliderOf(Find(a[2])));
                    Find(a[2]).SendMessage("OnTriggerEnter", ColliderOf(Find(a[1])));
                    break;
                case "hit":
                    // Both objects get OnCollisionEnter with a Collision naming the other; no
                    // collider is needed here.
                    Find(a[1]).SendMessage("OnCollisionEnter", new Collision(Find(a[2])));
                    Find(a[2]).SendMessage("OnCollisionEnter", new Collision(Find(a[1])));
                    break;
                case "ground":
                    // With none, every wheel of the object leaves the ground; otherwise each wheel
                    // stands on the named collider, which GetGroundHit then reports.
                    Collider ground = a[2] == "none" ? null : ColliderOf(Find(a[2]));
                    foreach (WheelCollider wheel in Find(a[1]).GetComponentsInChildren<WheelCollider>())
                    {
                        wheel.ground = ground;
                    }
                    break;
                case "speed":
                    Speed(Find(a[1]), Number(a[2]));
                    break;
                case "turn":
                    // Euler angles in degrees, in x, y, z order.
                    Find(a[1]).transform.rotation = Quaternion.Euler(Number(a[2]), Number(a[3]), Number(a[4]));
                    break;
                case "show":
                    // With a name it prints that object's components; alone it prints the tree of
                    // active objects.
                    if (a.Length > 1)
                    {
                        Show(Find(a[1]));
                    }
                    else
                    {
                        ShowAll();
                    }
                    break;
                case "prefs":
                    // Prints the saved PlayerPrefs.txt as it stands, or nothing when no file has
                    // been written.
                    Console.Write(File.Exists("PlayerPrefs.txt") ? File.ReadAllText("PlayerPrefs.txt") : "");
                    break;
                default:
                    // a[0] exists here, since an empty array was handled by the null case.
                    Console.WriteLine("unknown command: " + a[0]);
                    break;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
        {
            Console.WriteLine("cannot: " + line + " (" + e.Message + ")");
        }
        catch (Exception e)
        {
            // The game's own exception, logged as Unity logs it.
            PlayerLoop.LogException(e);
        }
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>
    /// The ?? turns a failed lookup into an ArgumentException, so Run reports it as cannot.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

    static Collider ColliderOf(GameObject o) => o.GetComponent<Collider>() ?? throw new ArgumentException(o.name + " has no collider");

    /// <summary>A button's OnClick: the public method of the object's script, as Unity calls it.</summary>
    static void Click(GameObject o, string method)
    {
        // Scripts are tried in component order and the first with a public, parameterless instance
        // method of that name is called; a method taking arguments never matches.
        foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
            if (m != null)
            {
                // DoNotWrapExceptions lets the game's exception reach Run as itself instead of
                // wrapped in a TargetInvocationException.
                m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
                return;
            }
        }
        throw new ArgumentException(o.name + " has no script method " + method);
    }

    /// <summary>The pointer on a UI object: its EventTrigger's entries for that event.</summary>
    static void Pointer(string[] a, EventTriggerType type)
    {
        GameObject o = Find(a[1]);
        // The position is the given x y only when both are present; otherwise it is the object's
        // own position, so down Steering presses at the wheel's centre.
        var data = new PointerEventData { position = a.Length > 3 ? new Vector2(Number(a[2]), Number(a[3])) : o.transform.position };
        EventTrigger trigger = o.GetComponent<EventTrigger>();
        // An object without an EventTrigger gets no callback; otherwise the entries for this event
        // run in list order, all with the same event data.
        foreach (EventTrigger.Entry entry in trigger == null ? new List<EventTrigger.Entry>() : trigger.triggers.Where(e => e.eventID == type).ToList())
        {
            entry.callback.Invoke(data);
        }
    }

    /// <summary>The body moves forward at v m/s and its wheels turn to match.</summary>
    static void Speed(GameObject o, float v)
    {
        o.GetComponent<Rigidbody>().velocity = o.transform.forward * v;
        foreach (WheelCollider wheel in o.GetComponentsInChildren<WheelCollider>())
        {
            // rpm is v times 60 over the circumference: at 10 m/s with radius 0.5, 600 / 3.14
            // gives about 191.
            wheel.rpm = v * 60 / (2 * (float)Math.PI * wheel.radius);
        }
    }

    /// <summary>The active objects, as a tree; a canvas says whether it is shown.</summary>
    static void ShowAll(Transform t = null, int depth = 0)
    {
        // At the top the roots are PlayerLoop's objects with no parent; below, a transform's
        // children by index.
        IEnumerable<Transform> children = t == null
            ? PlayerLoop.Objects.Where(o => o.transform.parent == null).Select(o => o.transform)
            : Enumerable.Range(0, t.childCount).Select(t.GetChild);
        // activeSelf skips an inactive object and, since recursion stops there, its whole subtree.
        foreach (Transform child in children.Where(c => c.gameObject.activeSelf))
        {
            Canvas canvas = child.GetComponent<Canvas>();
            // Two spaces per depth; a canvas adds shown or hidden from its enabled flag.
            Console.WriteLine(new string(' ', 2 * depth) + child.name + (canvas == null ? "" : canvas.enabled ? " (shown)" : " (hidden)"));
            ShowAll(child, depth + 1);
        }
    }

    /// <summary>The object's state and, per component, its public fields and properties.</summary>
    static void Show(GameObject o)
    {
        Console.WriteLine(o.name + " tag=" + o.tag + " position=" + o.transform.position + " rotation=" + o.transform.rotation + " parent=" + Text(o.transform.parent));
        // The Transform is skipped because the line above already prints its position, rotation
        // and parent.
        foreach (Component c in o.GetComponents<Component>().Where(c => c.GetType() != typeof(Transform)))
        {
            var values = new List<string>();
            // Walks from the component's own type up its base types, stopping at Component or
            // Transform; DeclaredOnly lists each level's members once, subclass first.
            for (Type t = c.GetType(); t != typeof(Component) && t != typeof(Transform); t = t.BaseType)
            {
                const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                values.AddRange(t.GetFields(flags).Select(f => f.Name + "=" + Text(f.GetValue(c))));
                // Indexers are skipped because they need arguments to read.
                values.AddRange(t.GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0 && p.Name != "rectTransform")
                    .Select(p => p.Name + "=" + Text(p.GetValue(c))));
            }
            Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
        }
    }

    static string Text(object value)
    {
        switch (value)
        {
            case null:
                return "null";
            case UnityEngine.Object o:
                // A destroyed Unity object tests false and prints as null, like a real null.
                return o ? o.name : "null";
            case string s:
                return "\"" + s + "\"";
            case float f:
                // Up to two decimals: 1.5 prints 1.5, 0.333 prints 0.33, 2 prints 2.
                return f.ToString("0.##");
            // Strings are matched above, so only other sequences reach here, their items formatted
            // recursively.
            case IEnumerable items:
                return "[" + string.Join(", ", items.Cast<object>().Select(Text)) + "]";
            default:
                return value.ToString();
        }
    }
}
