// Base of the tests: each starts from a clean stand-in engine (objects, time, input, PlayerPrefs,
// the stand-ins' state) with the game's static fields back at their first values, and drives the
// game through the player's commands, as `dotnet run --project player` does.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    static readonly List<(FieldInfo field, object value)> statics = typeof(SplashLoadingBar).Assembly.GetTypes()
        .Where(t => !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToList();

    readonly Host host = new Host();

    protected GameTest()
    {
        EngineHost.Reset();
        foreach (var (field, value) in statics) field.SetValue(null, value);
    }

    protected void Run(string commands) { host.Run(commands); }

    protected static List<string> Output { get { return EngineHost.Output; } }

    protected static GameObject Obj(string name) { return EngineHost.Objects.LastOrDefault(g => g.name == name); }

    protected static bool Active(string name) { return Obj(name).activeSelf; }

    protected static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }

    protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
}
