// The host: loads "Game" (an optional argument seeds Random, for a repeatable run), then reads
// typed lines until their end or Application.Quit():
//   wait SECONDS            runs frames for that much game time
//   Type.Method [argument]  taps a button: calls that public method on the first active script of that type
// After each line it prints what the screen changed: shown texts (enabled, active, not transparent) that
// changed, objects switched on or off.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    static Dictionary<Text, string> _shownTexts = new Dictionary<Text, string>();
    static Dictionary<GameObject, bool> _switches = new Dictionary<GameObject, bool>();

    public static int Main(string[] args)
    {
        if (args.Length > 0)
            UnityEngine.Random.InitState(int.Parse(args[0]));
        foreach (var line in Start())
            Console.WriteLine(line);
        string input;
        while (!Engine.isQuit && (input = Console.ReadLine()) != null)
            foreach (var line in Execute(input))
                Console.WriteLine(line);
        return 0;
    }

    // Loads "Game"; returns what the screen shows.
    public static List<string> Start()
    {
        Scene.Register();
        Engine.LoadScene("Game");
        _shownTexts.Clear();
        _switches.Clear();
        return Look();
    }

    // Runs one typed line; returns what the screen changed.
    public static List<string> Execute(string line)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return new List<string>();
        if (words[0] == "wait")
            Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
        else
        {
            var errors = Tap(words[0], words.Skip(1).FirstOrDefault());
            if (errors != null)
                return new List<string> { errors };
            Engine.Frame();
        }
        return Look();
    }

    static string Tap(string call, string argument)
    {
        var parts = call.Split('.');
        if (parts.Length != 2)
            return "type a line as: wait SECONDS, or Type.Method [argument]";
        var script = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(c => c.GetType().Name == parts[0]);
        if (script == null)
            return "no active " + parts[0];
        var method = script.GetType().GetMethod(parts[1], BindingFlags.Instance | BindingFlags.Public);
        if (method == null)
            return parts[0] + " has no method " + parts[1];
        var parameters = method.GetParameters();
        var arguments = parameters.Length == 0 ? null
            : new[] { Convert.ChangeType(argument, parameters[0].ParameterType, CultureInfo.InvariantCulture) };
        try
        {
            method.Invoke(script, arguments);
        }
        catch (TargetInvocationException e)
        {
            Engine.LogException(e.InnerException);
        }
        return null;
    }

    // What changed since the last look: texts newly shown or changed, objects switched on or off.
    static List<string> Look()
    {
        var lines = new List<string>();
        var switches = Engine.SceneObjects().ToDictionary(o => o, o => o.activeSelf);
        foreach (var pair in switches)
            if (_switches.TryGetValue(pair.Key, out var was) && was != pair.Value)
                lines.Add(pair.Key.name + (pair.Value ? " on" : " off"));
        var shown = UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.enabled && t.color.a > 0f).ToDictionary(t => t, t => t.text);
        foreach (var pair in shown)
            if (pair.Value != string.Empty && (!_shownTexts.TryGetValue(pair.Key, out var before) || before != pair.Value))
                lines.Add(pair.Key.name + ": " + pair.Value);
        _switches = switches;
        _shownTexts = shown;
        return lines;
    }
}
