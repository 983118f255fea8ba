// The example host: does Unity's part for the scripts of src/. It reads commands, one to a line,
// from the file named on its command line or from standard input; README.md lists them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

static class Program
{
    /// <summary>
    /// The assembly that holds Levels; MakeObject wires only scripts that come from it.
    /// </summary>
    static readonly Assembly Scripts = typeof(Levels).Assembly;
    /// <summary>
    /// FindType takes the first type whose simple name matches; the scripts' types come before the
    /// exported types of GameObject's assembly.
    /// </summary>
    static readonly Type[] Types = Scripts.GetTypes().Concat(typeof(GameObject).Assembly.GetExportedTypes()).ToArray();

    static void Main(string[] args)
    {
        // With a file argument, commands come from that file; otherwise they come from standard
        // input until it ends.
        TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
        // Reset runs first, so every run starts with no objects, scenes, prefs or log lines.
        Host.Reset();
        string line;
        // number counts every line read, blank and comment-only ones too, so a reported failure
        // names the right input line.
        for (int number = 1; (line = input.ReadLine()) != null; number++)
        {
            List<string> words = Split(line);
            if (words.Count == 0) continue;
            try
            {
                Run(words);
            }
            catch (Exception e)
            {
                // A failing command is reported and the next line runs; for a method called
                // through reflection, the inner exception's message replaces the wrapper's.
                Console.WriteLine($"line {number}: {(e as TargetInvocationException)?.InnerException?.Message ?? e.Message}");
            }
        }
    }

    /// <summary>
    /// Splits on whitespace outside double quotes, dropping the quotes, and a # outside quotes ends
    /// the line: set a.T.x "two words" # note gives set, a.T.x and two words.
    /// </summary>
    static List<string> Split(string line)
    {
        var words = new List<string>();
        var word = new StringBuilder();
        bool quoted = false, any = false;
        foreach (char c in line)
        {
            if (c == '"') { quoted = !quoted; any = true; }
            else if (c == '#' && !quoted) break;
            else if (char.IsWhiteSpace(c) && !quoted)
            {
                if (any) words.Add(word.ToString());
                word.Clear();
                any = false;
            }
            else { word.Append(c); any = true; }
        }
        if (any) words.Add(word.ToString());
        return words;
    }

    /// <summary>
    /// A command missing an argument throws when w is indexed past its end, and Main reports it
    /// like any other failure.
    /// </summary>
    static void Run(List<string> w)
    {
        switch (w[0])
        {
            case "scenes": Host.SetScenes(w.Skip(1).ToArray()); break;
            case "object": MakeObject(w); break;
            case "set": Set(w[1], w[2]); break;
            case "on": Find(w[1]).SetActive(true); break;
            case "off": Find(w[1]).SetActive(false); break;
            case "pref": PlayerPrefs.SetInt(w[1], int.Parse(w[2])); break;
            case "click": Click(w[1]); break;
            // The second object's collider is the message argument; ColliderOf first adds a
            // BoxCollider if that object has no Collider.
            case "enter": Find(w[1]).SendMessage("OnTriggerEnter", ColliderOf(Find(w[2]))); break;
            case "exit": Find(w[1]).SendMessage("OnTriggerExit", ColliderOf(Find(w[2]))); break;
            case "hit": Find(w[1]).SendMessage("OnCollisionEnter", new Collision(Find(w[2]))); break;
            case "destroy": UnityEngine.Object.Destroy(Find(w[1])); break;
            case "touch": Host.Touch(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture)); break;
            case "press": Host.Press(w[1]); break;
            case "key": Host.Key(Enum.Parse<KeyCode>(w[1])); break;
            case "wait": Host.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
            case "show": Show(w.Skip(1).ToList()); break;
            default: throw new Exception($"unknown command {w[0]}");
        }
    }

    /// <summary>
    /// The first object with exactly that name wins, so of two objects sharing a name only the
    /// earlier one is reachable.
    /// </summary>
    static GameObject Find(string name) =>
        Host.Objects.FirstOrDefault(o => o.name == name) ?? throw new Exception($"no object named {name}");

    static Type FindType(string name) =>
        Types.FirstOrDefault(t => t.Name == name) ?? throw new Exception($"no type named {name}");

    static void MakeObject(List<string> w)
    {
        // An existing object of that name is reused, so several object lines can build one object;
        // later words apply left to right as tag=, parent= (the parent must already exist), off,
        // or a component type name.
        GameObject o = Host.Objects.FirstOrDefault(x => x.name == w[1]) ?? new GameObject(w[1]);
        foreach (string word in w.Skip(2))
        {
            if (word.StartsWith("tag=")) o.tag = word.Substring(4);
            else if (word.StartsWith("parent=")) o.transform.SetParent(Find(word.Substring(7)).transform);
            else if (word == "off") o.SetActive(false);
            else
            {
                Component c = o.AddComponent(FindType(word));
                if (c is MonoBehaviour script && c.GetType().Assembly == Scripts) Host.Wire(script);
            }
        }
    }

    /// <summary>
    /// The type is known only at run time, so the generic GetComponent is bound through reflection;
    /// a missing component throws instead of giving null.
    /// </summary>
    static Component ComponentOf(GameObject o, Type type) =>
        (Component)typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(o, null)
        ?? throw new Exception($"{o.name} has no {type.Name}");

    static Collider ColliderOf(GameObject o) => o.GetComponent<Collider>() ?? o.AddComponent<BoxCollider>();

    // NAME.TYPE.MEMBER, or TYPE.MEMBER for a static member; NAME may itself hold dots.
    static (object target, Type type, string member) Target(string path)
    {
        // The last part is the member and the one before it the type; earlier parts rejoin, dots
        // included, into the object's name: Player.Body.Car.speed gives object Player.Body, type
        // Car, member speed, while Levels.count names a static member.
        string[] parts = path.Split('.');
        if (parts.Length < 2) throw new Exception($"{path} names no member");
        Type type = FindType(parts[^2]);
        if (parts.Length == 2) return (null, type, parts[^1]);
        return (ComponentOf(Find(string.Join(".", parts[..^2])), type), type, parts[^1]);
    }

    static void Set(string path, string text)
    {
        var (target, type, member) = Target(path);
        BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
        FieldInfo field = type.GetField(member, flags);
        // A non-public instance field counts only if it carries SerializeField; a field found
        // either way is used before any property of that name.
        if (field == null && target != null && type.GetField(member, BindingFlags.NonPublic | BindingFlags.Instance) is FieldInfo hidden
            && hidden.IsDefined(typeof(SerializeField))) field = hidden;
        PropertyInfo property = field == null ? type.GetProperty(member, flags) : null;
        Type valueType = field?.FieldType ?? property?.PropertyType ?? throw new Exception($"{type.Name} has no member {member}");
        object value = Convert(text, valueType);
        if (field != null) field.SetValue(target, value);
        else property.SetValue(target, value);
    }

    /// <summary>
    /// Types not matched below fall to Convert.ChangeType with the invariant culture, which covers
    /// int, float and bool.
    /// </summary>
    static object Convert(string text, Type type)
    {
        if (type == typeof(string)) return text;
        if (type.IsEnum) return Enum.Parse(type, text);
        if (type == typeof(Vector3))
        {
            // A Vector3 is written x,y,z without spaces, as in 0,1.5,-2; fewer than three numbers
            // throws.
            float[] v = text.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
        if (type == typeof(GameObject)) return Find(text);
        if (type == typeof(Transform)) return Find(text).transform;
        if (typeof(Component).IsAssignableFrom(type)) return ComponentOf(Find(text), type);
        return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    static void Click(string path)
    {
        var (target, type, member) = Target(path);
        MethodInfo method = type.GetMethod(member, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes)
            ?? throw new Exception($"{type.Name} has no public method {member}()");
        try
        {
            method.Invoke(target, null);
        }
        catch (TargetInvocationException e)
        {
            // A button's exception is logged and play goes on, as in Unity.
            Debug.LogError($"{e.InnerException.GetType().Name} in {type.Name}.{member}: {e.InnerException.Message}");
        }
    }

    static void Show(List<string> names)
    {
        // With no names, every host object is listed in host order; an unknown name fails before
        // anything prints.
        List<GameObject> shown = names.Count > 0 ? names.Select(Find).ToList() : Host.Objects.ToList();
        Console.WriteLine($"scene {UnityEngine.SceneManagement.SceneManager.GetActiveScene().name}, timeScale {Time.timeScale}");
        Console.WriteLine("prefs " + string.Join(" ", Host.Prefs.OrderBy(p => p.Key).Select(p => $"{p.Key}={p.Value}")));
        foreach (GameObject o in shown)
        {
            Console.WriteLine(Host.Describe(o));
        }
    }
}
