// The example host: plays the part of the Unity editor's player for the game's scripts on the
// engine stand-in. It starts at MainMenu and reads one command a line from standard input.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Host: turns each input line into one action on the running scene, finding objects by name
/// through Scenes.Find and reaching the game's scripts by reflection, much as the editor's buttons
/// and inspector would.
/// </summary>
public static class Host
{
    /// <summary>
    /// Runs until the input ends or the engine reports a quit request. An exception from one
    /// command is printed with its type and message, and the loop goes on with the next line, so
    /// one bad line does not end the run.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            try { Execute(line); }
            catch (Exception e) { Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message); }
        }
    }

    /// <summary>A new run of the program: nothing left in memory, the save read from its file.</summary>
    public static void Start()
    {
        Engine.Reset();
        // Register fills Engine.Scenes with the scene builders, so it has to run before Load looks
        // up "MainMenu".
        Scenes.Register();
        Engine.Load("MainMenu");
    }

    /// <summary>
    /// A line is split on spaces, with runs of spaces dropped. The first word is the command and
    /// the second is normally an object name. A blank line, or one starting with #, does nothing.
    /// For example, "set X speed 2" finds X and hands "speed" and "2" to Set.
    /// </summary>
    public static void Execute(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        // The second word is looked up for every command, even wait and key, where it is a number
        // or a key name; those two are the only ones let through with no object.
        GameObject target = words.Length > 1 ? Scenes.Find(words[1]) : null;
        if (words[0] != "wait" && words[0] != "key" && target == null)
            throw new ArgumentException("no object named " + (words.Length > 1 ? words[1] : "(none)"));
        switch (words[0])
        {
            case "wait":
                // The seconds are parsed with the invariant culture, so "0.5" reads the same
                // whatever the machine's locale is.
                Engine.Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "click":
                // The third word names the method, and every word after it is one argument.
                Click(target, words[2], words.Skip(3).ToArray());
                break;
            case "press":
                // Each component that handles pointer-down gets its own new PointerEventData;
                // release does the same for pointer-up.
                foreach (IPointerDownHandler h in target.GetComponents<IPointerDownHandler>()) h.OnPointerDown(new PointerEventData());
                break;
            case "release":
                foreach (IPointerUpHandler h in target.GetComponents<IPointerUpHandler>()) h.OnPointerUp(new PointerEventData());
                break;
            case "touch":
                Collider2D other = (Scenes.Find(words[2]) ?? throw new ArgumentException("no object named " + words[2])).GetComponent<Collider2D>();
                // If either object is inactive, nothing is sent and a note is printed instead.
                if (!target.activeInHierarchy || !other.gameObject.activeInHierarchy)
                {
                    Console.WriteLine("no touch: " + words[1] + " or " + words[2] + " is not active");
                    break;
                }
                // Both the collision message and the trigger message go to every component of the
                // first object, so a script reacts whichever of the two it defines. The second
                // object gets no message.
                foreach (Component c in target.GetComponents<Component>())
                {
                    Engine.Send(c, "OnCollisionEnter2D", new Collision2D(other));
                    Engine.Send(c, "OnTriggerEnter2D", other);
                }
                break;
            case "set":
                Set(target, words[2], words[3]);
                break;
            case "key":
                Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
                break;
            case "show":
                Console.WriteLine(Show(target));
                break;
            default:
                throw new ArgumentException("unknown command " + words[0]);
        }
    }

    /// <summary>Calls a public method of one of the object's components, as a button's OnClick does.</summary>
    static void Click(GameObject target, string method, string[] args)
    {
        // Components are tried in the order GetComponents returns them. The first one with a
        // public instance method of that name and argument count is called, and the search stops
        // there. Each argument is converted by Argument to its parameter's type.
        foreach (Component c in target.GetComponents<Component>())
        {
            MethodInfo m = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m == null) continue;
            try { m.Invoke(c, m.GetParameters().Select((p, n) => Argument(args[n], p.ParameterType)).ToArray()); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            return;
        }
        throw new ArgumentException(target.name + " has no public method " + method + " with " + args.Length + " argument(s)");
    }

    /// <summary>Sets a public field of one of the object's components, as the editor's inspector does.</summary>
    static void Set(GameObject target, string field, string value)
    {
        // Only public instance fields are matched, not properties. The first component that has
        // the field gets the value.
        foreach (Component c in target.GetComponents<Component>())
        {
            FieldInfo f = c.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance);
            if (f == null) continue;
            f.SetValue(c, Argument(value, f.FieldType));
            return;
        }
        throw new ArgumentException(target.name + " has no public field " + field);
    }

    /// <summary>
    /// GameObject arguments are looked up by name and are null when no such object exists. A
    /// Vector3 is read from comma-separated numbers: "1,2" gives (1,2,0) and "1,2,3" gives (1,2,3).
    /// Any other type goes through Convert.ChangeType with the invariant culture, so "2.5" for a
    /// float gives 2.5f. A type it cannot convert to throws, and Main prints that error.
    /// </summary>
    static object Argument(string text, Type type)
    {
        if (type == typeof(GameObject)) return Scenes.Find(text);
        if (type == typeof(Vector3))
        {
            float[] xyz = text.Split(',').Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(xyz[0], xyz[1], xyz.Length > 2 ? xyz[2] : 0f);
        }
        return Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>What the screen shows of an object.</summary>
    public static string Show(GameObject o)
    {
        // The base part always lists name, active state, position, x scale to three decimals and z
        // rotation to one. A part is then added for each listed component the object has. Image
        // appears only when it has a sprite, and AudioSource clip names print empty when no clip
        // is set.
        string s = o.name + ": active=" + o.activeInHierarchy + " position=" + o.transform.position +
            " xscale=" + o.transform.localScale.x.ToString("0.000") + " rotation=" + o.transform.rotation.eulerAngles.z.ToString("0.0");
        if (o.GetComponent<Text>() is Text text) s += " text=\"" + text.text + "\"";
        if (o.GetComponent<Button>() is Button button) s += " interactable=" + button.interactable + " enabled=" + button.enabled;
        if (o.GetComponent<Image>() is Image image && image.sprite != null) s += " sprite=" + image.sprite.name;
        if (o.GetComponent<Animator>() is Animator animator) s += " state=" + animator.state;
        if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) s += " color=" + sprite.color + " flipY=" + sprite.flipY;
        if (o.GetComponent<AudioSource>() is AudioSource audio)
            s += " clip=" + audio.clip?.name + " lastPlayed=" + audio.lastPlayed?.name + " plays=" + audio.plays + " volume=" + audio.volume.ToString("0.00");
        if (o.GetComponent<Slider>() is Slider slider) s += " value=" + slider.value.ToString("0.00");
        if (o.GetComponent<GameplayAdManager>() is GameplayAdManager ads) s += " banner=" + ads.BannerShown;
        return s;
    }
}
