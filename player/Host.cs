// The console host's interpreter: carries out one command a line on the stand-in engine
// (builds the scene, feeds input, runs frames, shows objects and PlayerPrefs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

public class Host
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    /// <summary>
    /// The stub library's assembly; Add auto-fills only fields whose types come from it, and
    /// Convert adds a missing component only for its types.
    /// </summary>
    static readonly Assembly StubAssembly = typeof(GameObject).Assembly;
    /// <summary>
    /// Searched in this order, and the first type seen under a name is kept, so on a name clash the
    /// type in the assembly holding SplashLoadingBar wins.
    /// </summary>
    static readonly Assembly[] Assemblies = { typeof(SplashLoadingBar).Assembly, StubAssembly };
    /// <summary>
    /// Members declared on these engine base types are left out of show output.
    /// </summary>
    static readonly Type[] EngineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

    /// <summary>
    /// Simple type name to type, filled once by the constructor; FindType and show look types up
    /// here.
    /// </summary>
    readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
    /// <summary>
    /// Assets made by NewAsset, keyed by name; Convert reuses one when a later value names it and
    /// its type fits.
    /// </summary>
    readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
    /// <summary>
    /// Arguments of the command being run, set by Execute; Arg, Float and the command methods read
    /// it, so they only work during an Execute call.
    /// </summary>
    string[] args;

    class HostError : Exception
    {
        public HostError(string message) : base(message) { }
    }

    public Host()
    {
        // GetTypes includes nested types, which are stored under their simple name; names
        // containing '<' are skipped.
        foreach (Assembly assembly in Assemblies)
            foreach (Type t in assembly.GetTypes())
                if (!t.Name.Contains("<") && !types.ContainsKey(t.Name)) types[t.Name] = t;
    }

    // Runs each line of text as a command, stopping when the game quits.
    public void Run(string text)
    {
        foreach (string line in text.Split('\n'))
        {
            if (EngineHost.Quitting) return;
            Execute(line);
        }
    }

    /// <summary>
    /// Splits a line into a command word and space- or tab-separated arguments, ignoring blank
    /// lines and lines starting with #; any failure is printed as one line and does not stop later
    /// lines.
    /// </summary>
    public void Execute(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#")) return;
        int space = line.IndexOf(' ');
        string command = space < 0 ? line : line.Substring(0, space);
        string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
        args = rest.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (command)
            {
                case "add": Add(); break;
                // The value is the rest of the line after the member path, so it may hold spaces:
                // in set Menu.Label.text Game Over, Arg(0) is Menu.Label.text and the value is
                // Game Over.
                case "set": Set(rest.Substring(Arg(0).Length).Trim()); break;
                case "tag": FindObject(Arg(0)).tag = Arg(1); break;
                case "active": FindObject(Arg(0)).SetActive((bool)Convert(Arg(1), typeof(bool))); break;
                case "click": Click(); break;
                case "key": EngineHost.KeyUp((KeyCode)Convert(Arg(0), typeof(KeyCode))); break;
                case "mouse": EngineHost.MouseMove(Float(0), Float(1)); break;
                case "press": EngineHost.MouseDown((int)Convert(Arg(0), typeof(int))); break;
                case "release": EngineHost.MouseUp((int)Convert(Arg(0), typeof(int))); break;
                case "touch": Touch(); break;
                case "enter": EngineHost.TriggerEnter(FindObject(Arg(0)), FindObject(Arg(1))); break;
                case "exit": EngineHost.TriggerExit(FindObject(Arg(0)), FindObject(Arg(1))); break;
                case "frames": Frames(); break;
                case "show": Show(Arg(0)); break;
                case "prefs":
                    foreach (KeyValuePair<string, object> pref in EngineHost.Prefs) EngineHost.Print(pref.Key + "=" + Format(pref.Value));
                    break;
                case "gizmos": EngineHost.DrawGizmos(FindObject(Arg(0))); break;
                default: throw new HostError("unknown command: " + command);
            }
        }
        catch (HostError e) { EngineHost.Print(e.Message); }
        catch (Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            EngineHost.Print(e.GetType().Name + ": " + e.Message);
        }
    }

    /// <summary>
    /// The index is zero-based but the message counts from one, so a missing Arg(1) reports
    /// argument 2.
    /// </summary>
    string Arg(int i)
    {
        if (i >= args.Length) throw new HostError("missing argument " + (i + 1));
        return args[i];
    }

    float Float(int i) { return (float)Convert(Arg(i), typeof(float)); }

    void Add()
    {
        string name = Arg(0);
        // Every type is resolved and checked before anything is created, so a bad name leaves the
        // scene unchanged.
        Type[] componentTypes = args.Skip(1).Select(FindType).ToArray();
        foreach (Type t in componentTypes)
            if (!typeof(Component).IsAssignableFrom(t)) throw new HostError("not a component: " + t.Name);
        GameObject go = new GameObject(name);
        // GetComponent first, so a type the new object already has is not added a second time.
        List<Component> added = componentTypes.Select(t => go.GetComponent(t) ?? go.AddComponent(t)).ToList();
        foreach (Component c in added)
        {
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type ft = f.FieldType;
                // Fills only null, concrete fields typed by the stub library; for example a
                // component-typed field label on object Menu gets a new object Menu.label holding
                // that component.
                if (ft.Assembly != StubAssembly || !typeof(Object).IsAssignableFrom(ft) || ft.IsAbstract || f.GetValue(c) != null) continue;
                string fieldName = name + "." + f.Name;
                if (ft == typeof(GameObject)) f.SetValue(c, new GameObject(fieldName));
                else if (typeof(Component).IsAssignableFrom(ft))
                {
                    GameObject holder = new GameObject(fieldName);
                    f.SetValue(c, holder.GetComponent(ft) ?? holder.AddComponent(ft));
                }
                else f.SetValue(c, NewAsset(fieldName, ft));
            }
        }
    }

    /// <summary>
    /// Type.member sets a static member; Object.Type.member sets one on that object's component,
    /// and the object name may itself hold dots: Level.1.Gate.open means object Level.1, component
    /// Gate, member open.
    /// </summary>
    void Set(string value)
    {
        string[] parts = Arg(0).Split('.');
        if (parts.Length < 2) throw new HostError("unknown member: " + Arg(0));
        string memberName = parts[parts.Length - 1];
        object target = null;
        Type type;
        if (parts.Length == 2) type = FindType(parts[0]);
        else
        {
            target = FindComponent(string.Join(".", parts, 0, parts.Length - 2), parts[parts.Length - 2]);
            type = target.GetType();
        }
        // DeclaredOnly with the walk up BaseType also finds private members of base classes, which
        // one lookup on the derived type would miss; at each level a field wins over a property of
        // the same name.
        BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly
            | (target == null ? BindingFlags.Static : BindingFlags.Instance);
        for (Type t = type; t != null; t = t.BaseType)
        {
            FieldInfo field = t.GetField(memberName, flags);
            if (field != null) { field.SetValue(target, Convert(value, field.FieldType)); return; }
            PropertyInfo property = t.GetProperty(memberName, flags);
            if (property != null) { property.SetValue(target, Convert(value, property.PropertyType)); return; }
        }
        throw new HostError("unknown member: " + type.Name + "." + memberName);
    }

    void Click()
    {
        string[] parts = Arg(0).Split('.');
        if (parts.Length < 3) throw new HostError("unknown member: " + Arg(0));
        Component c = FindComponent(string.Join(".", parts, 0, parts.Length - 2), parts[parts.Length - 2]);
        // Only a public parameterless instance method is taken; click Menu.Controller.Play calls
        // Play() on the Controller component of object Menu.
        MethodInfo method = c.GetType().GetMethod(parts[parts.Length - 1], BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
        if (method == null) throw new HostError("unknown member: " + c.GetType().Name + "." + parts[parts.Length - 1]);
        method.Invoke(c, null);
    }

    void Touch()
    {
        // Each touch is x y dx dy, so 4 numbers give one touch and 8 give two, all in the Moved
        // phase.
        if (args.Length != 4 && args.Length != 8) throw new HostError("touch needs 4 or 8 numbers");
        Touch[] touches = new Touch[args.Length / 4];
        for (int i = 0; i < touches.Length; i++)
        {
            touches[i] = new Touch
            {
                position = new Vector2(Float(4 * i), Float(4 * i + 1)),
                deltaPosition = new Vector2(Float(4 * i + 2), Float(4 * i + 3)),
                phase = TouchPhase.Moved
            };
        }
        EngineHost.Touches(touches);
    }

    void Frames()
    {
        // With no arguments one frame of 0.02 seconds runs; frames 50 0.1 runs fifty frames of 0.1
        // seconds, stopping early if the game quits.
        int count = args.Length > 0 ? (int)Convert(Arg(0), typeof(int)) : 1;
        float seconds = args.Length > 1 ? Float(1) : 0.02f;
        for (int i = 0; i < count && !EngineHost.Quitting; i++) EngineHost.Frame(seconds);
    }

    void Show(string name)
    {
        // An object name is tried first; only when no object has the name is it taken as a type,
        // whose public statics are printed.
        GameObject go = EngineHost.Objects.LastOrDefault(g => g.name == name);
        if (go == null)
        {
            Type t;
            if (!types.TryGetValue(name, out t)) throw new HostError("unknown object or type: " + name);
            EngineHost.Print(t.Name + Members(t, null));
            return;
        }
        EngineHost.Print(go.name + " active=" + Format(go.activeSelf) + " tag=" + go.tag
            + " position=" + Format(go.transform.position) + " rotation=" + Format(go.transform.eulerAngles));
        foreach (Component c in go.GetComponents<Component>())
            EngineHost.Print("  " + c.GetType().Name + Members(c.GetType(), c));
    }

    // " enabled=... member=value ..." for an object's public members, or a type's public statics
    // (only fields for the game's own types, whose static getters may create objects).
    static string Members(Type type, object target)
    {
        StringBuilder text = new StringBuilder();
        if (target is Behaviour) text.Append(" enabled=" + Format(((Behaviour)target).enabled));
        BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
        foreach (FieldInfo f in type.GetFields(flags))
            if (!EngineBases.Contains(f.DeclaringType)) text.Append(" " + f.Name + "=" + Format(f.GetValue(target)));
        foreach (PropertyInfo p in type.GetProperties(flags))
        {
            if (target == null && type.Assembly != StubAssembly) break;
            // Write-only properties and indexers cannot be read without arguments, so they are
            // skipped.
            if (EngineBases.Contains(p.DeclaringType) || !p.CanRead || p.GetIndexParameters().Length > 0) continue;
            // A getter that throws just drops that member from the line.
            try { text.Append(" " + p.Name + "=" + Format(p.GetValue(target))); }
            catch (Exception) { }
        }
        return text.ToString();
    }

    static string Format(object value)
    {
        if (value == null) return "null";
        // Uses Object's bool conversion, so an object that converts to false prints null;
        // otherwise its name is printed.
        if (value is Object) return (Object)value ? ((Object)value).name : "null";
        if (value is string) return (string)value;
        if (value is bool) return (bool)value ? "true" : "false";
        if (value is float) return Number((float)value);
        if (value is double) return Number((double)value);
        if (value is Vector3) { Vector3 v = (Vector3)value; return "(" + Number(v.x) + ", " + Number(v.y) + ", " + Number(v.z) + ")"; }
        if (value is Vector2) { Vector2 v = (Vector2)value; return "(" + Number(v.x) + ", " + Number(v.y) + ")"; }
        if (value is Quaternion) { Quaternion q = (Quaternion)value; return "(" + Number(q.x) + ", " + Number(q.y) + ", " + Number(q.z) + ", " + Number(q.w) + ")"; }
        // Strings are handled above because they are IEnumerable too and would otherwise print as
        // character lists; other collections print element by element, recursively.
        if (value is IEnumerable) return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
        return System.Convert.ToString(value, Inv);
    }

    /// <summary>
    /// Rounds to at most four decimals, and values nearer zero than 0.00005 print as 0: 0.1f prints
    /// 0.1, 1.23456 prints 1.2346, 2 prints 2.
    /// </summary>
    static string Number(double d) { return Math.Abs(d) < 0.00005 ? "0" : d.ToString("0.####", Inv); }

    // VALUE as a member of type t: number, bool, enum, x,y,z, r,g,b,a, text, object name, or comma-separated names.
    object Convert(string value, Type t)
    {
        if (t == typeof(string)) return value;
        bool list = t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        if (t.IsArray || list)
        {
            Type element = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
            // An empty value gives an empty collection; otherwise items are split on commas,
            // trimmed and each converted as the element type, so Car, Truck gives two elements.
            string[] items = value.Length == 0 ? new string[0] : value.Split(',').Select(s => s.Trim()).ToArray();
            IList result = t.IsArray ? Array.CreateInstance(element, items.Length) : (IList)Activator.CreateInstance(t);
            for (int i = 0; i < items.Length; i++)
            {
                if (t.IsArray) result[i] = Convert(items[i], element);
                else result.Add(Convert(items[i], element));
            }
            return result;
        }
        if (typeof(Object).IsAssignableFrom(t))
        {
            if (value == "null") return null;
            if (t == typeof(GameObject)) return FindObject(value);
            if (typeof(Component).IsAssignableFrom(t))
            {
                GameObject go = FindObject(value);
                Component c = go.GetComponent(t);
                // A missing component is added only for concrete stub-library types; a game type
                // must already be on the object.
                if (c == null && t.Assembly == StubAssembly && !t.IsAbstract) c = go.AddComponent(t);
                if (c == null) throw new HostError("no " + t.Name + " on " + value);
                return c;
            }
            Object asset;
            // An asset name seen before is reused when its type fits; otherwise a new asset is
            // made and takes over that name's entry.
            if (assets.TryGetValue(value, out asset) && t.IsInstanceOfType(asset)) return asset;
            return NewAsset(value, t);
        }
        try
        {
            if (t == typeof(bool)) return bool.Parse(value);
            if (t.IsEnum) return Enum.Parse(t, value, true);
            if (t == typeof(Vector3) || t == typeof(Vector2) || t == typeof(Color))
            {
                // Color needs four numbers, Vector2 two, Vector3 two or three with z defaulting to
                // 0, so 1,2 gives (1, 2, 0); extra numbers are ignored, and too few or an
                // unparsable one end in bad value.
                float[] f = value.Split(',').Select(s => float.Parse(s.Trim(), Inv)).ToArray();
                if (t == typeof(Color)) return new Color(f[0], f[1], f[2], f[3]);
                if (t == typeof(Vector2)) return new Vector2(f[0], f[1]);
                return new Vector3(f[0], f[1], f.Length > 2 ? f[2] : 0f);
            }
            // Other types parse with the invariant culture, so decimals use a dot: 0.5, not 0,5.
            return System.Convert.ChangeType(value, t, Inv);
        }
        catch (Exception e) when (!(e is HostError))
        {
            throw new HostError("bad value: " + value);
        }
    }

    Object NewAsset(string name, Type t)
    {
        if (t.IsAbstract) throw new HostError("bad value: " + name);
        // Passing true lets types with non-public constructors be made; the name both labels the
        // asset and keys it in assets, replacing any earlier asset of that name.
        Object asset = (Object)Activator.CreateInstance(t, true);
        asset.name = name;
        assets[name] = asset;
        return asset;
    }

    GameObject FindObject(string name)
    {
        // With several objects of one name, the last in EngineHost.Objects is used, as show does.
        GameObject go = EngineHost.Objects.LastOrDefault(g => g.name == name);
        if (go == null) throw new HostError("unknown object: " + name);
        return go;
    }

    Type FindType(string name)
    {
        Type t;
        if (!types.TryGetValue(name, out t)) throw new HostError("unknown type: " + name);
        return t;
    }

    Component FindComponent(string objectName, string typeName)
    {
        GameObject go = FindObject(objectName);
        Type t = FindType(typeName);
        // A type that is not a component reports no X on Y rather than failing in GetComponent.
        Component c = typeof(Component).IsAssignableFrom(t) ? go.GetComponent(t) : null;
        if (c == null) throw new HostError("no " + typeName + " on " + objectName);
        return c;
    }
}
