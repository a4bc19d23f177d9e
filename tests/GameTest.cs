using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test: a fresh scene "Game" from example/, fresh saved data, and no exception logged by a script.
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        Engine.Reset();
        Fresh.SavedData();
        StaticReseter.ResetAll();
        UserInterface.isRestart = false;
        UnityEngine.Random.InitState(7);
    }

    // A new start of the program (the saved data stays in its file).
    protected void Launch()
    {
        Engine.Reset();
        Fresh.ForgetCache();
        Program.Start();
    }

    // Runs typed lines as the example does; returns what the screen showed.
    protected List<string> Do(params string[] lines)
    {
        return lines.SelectMany(Program.Execute).ToList();
    }

    protected void EnterMenu()
    {
        Launch();
        Do("wait 3", "Begin.Action_Play", "wait 0.5");
    }

    protected static GameObject Object(string name)
    {
        return Engine.SceneObjects().First(o => o.name == name);
    }

    // The shown one first.
    protected static T Find<T>(string name) where T : Component
    {
        return Engine.SceneComponents<T>().Where(c => c.name == name).OrderBy(c => !c.gameObject.activeInHierarchy).First();
    }

    protected static T Script<T>() where T : Component
    {
        return Engine.SceneComponents<T>().First();
    }

    protected static string Shown(string name) { return Find<Text>(name).text; }

    public void Dispose()
    {
        Assert.Equal(0, Engine.errorCount);
    }
}
