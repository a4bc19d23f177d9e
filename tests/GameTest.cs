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
        // A fixed culture makes the first start choose English, so the English texts below hold; a
        // test that needs another language sets its own culture after this.
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        Engine.Reset();
        Fresh.SavedData();
        // A fixed seed makes enemy spawns repeat from run to run, so the timings asserted below
        // hold.
        UnityEngine.Random.InitState(7);
    }

    // A new start of the program: statics anew, the saved data stays in its file.
    protected void Launch()
    {
        Engine.Reset();
        Fresh.ForgetCache();
        StaticReseter.ResetAll();
        UserInterface.isRestart = false;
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
        // The title's buttons only come on after about three seconds, and the menu needs the half
        // second after Play.
        Do("wait 3", "Begin.Action_Play", "wait 0.5");
    }

    // A saved game that owns every character, has seen the tutorial and plays this one; then Play.
    protected List<string> StartRun(int character = 0, float hp = 0, float chakra = 0)
    {
        DataSaver.IsTutorialShowed = true;
        DataSaver.SelectedCharacter = character;
        DataSaver.IsAllowSakura = DataSaver.IsAllowSasuke = DataSaver.IsAllowKakashi = true;
        // Zero keeps the saved value; only a positive value overrides it.
        if (hp > 0)
            DataSaver.NarutoHP = DataSaver.SakuraHP = DataSaver.SasukeHP = DataSaver.KakashiHP = hp;
        if (chakra > 0)
            DataSaver.NarutoChakraVolume = DataSaver.SakuraChakraVolume = DataSaver.SasukeChakraVolume = DataSaver.KakashiChakraVolume = chakra;
        EnterMenu();
        return Do("Menu.Action_Play", "wait 0.1");
    }

    // Plays that long frame by frame; returns all that the screen showed meanwhile.
    protected List<string> Play(float seconds)
    {
        return WaitFor(() => false, seconds, false);
    }

    // Runs frames until the condition holds (at most that long); returns what the screen showed.
    protected List<string> WaitFor(Func<bool> condition, float seconds = 60, bool mustHold = true)
    {
        var seen = new List<string>();
        // Thirty frames per game second, so 2 s is 60 frames. The condition is checked before each
        // frame, and the loop stops as soon as it holds.
        for (int i = 0; i < (int)Math.Round(seconds * 30) && !condition(); i++)
            seen.AddRange(Program.Execute("wait 0.0334"));
        // Play passes mustHold false, so running out of time does not fail the test.
        Assert.True(!mustHold || condition(), "waited " + seconds + " s");
        return seen;
    }

    protected static IEnumerable<Enemy> Enemies()
    {
        return UnityEngine.Object.FindObjectsOfType<Enemy>();
    }

    protected static bool EnemyIn(float from, float to)
    {
        return Enemies().Any(e => e.transform.position.x > from && e.transform.position.x < to && e.transform.position.y < -2);
    }

    protected static GameObject Object(string name)
    {
        // Active objects sort first because false sorts before true. First throws if nothing has
        // that name.
        return Engine.SceneObjects().Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).First();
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
        // The file is deleted before the assert, so it is removed even when a script logged an
        // error.
        System.IO.File.Delete(PlayerPrefs.path);
        Assert.Equal(0, Engine.errorCount);
    }
}
