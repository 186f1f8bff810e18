using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a new session of the game, played through the host: the statics of the game and of
/// the engine start over, PlayerPrefs from a fresh file, and the host opens SelectCarScene.
/// </summary>
public abstract class Play
{
    /// <summary>The statics as a session starts with them; a collection is restored as a copy.</summary>
    static readonly Dictionary<FieldInfo, object> initial = new[] { typeof(LevelManager), typeof(Engine) }
        .SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.Name.StartsWith("<"))
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsInitOnly && !f.IsLiteral)
        .ToDictionary(f => f, f => f.GetValue(null));

    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        var prefs = Path.Combine(Path.GetTempPath(), "stuntdriver-test-playerprefs");
        Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
        File.Delete(prefs);
        foreach (var (field, value) in initial)
            field.SetValue(null, value is IEnumerable && !(value is string) ? Activator.CreateInstance(field.FieldType, value) : value);
        Console.SetOut(output);
    }

    protected string Output => output.ToString();

    /// <summary>Opens the game, with PlayerPrefs set first as earlier sessions would have left them.</summary>
    protected void Start(params (string key, int value)[] prefs)
    {
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Host.Start();
    }

    protected void Run(params string[] lines)
    {
        foreach (var line in lines) Host.Do(line);
    }

    protected static GameObject Find(string name) => Host.Find(name);
    protected static bool Shown(string name) => Find(name).activeInHierarchy;
    protected static T Get<T>(string name) => Find(name).GetComponent<T>();
    protected static int Coins => PlayerPrefs.GetInt("TotalCoins");
    protected int Count(string text) => Output.Split(text).Length - 1;
}
