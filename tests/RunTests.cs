/*
 * Drives whole runs through the shared game-test helpers. A test starts a run, then advances time
 * with Play, WaitFor and Do, and searches the lines they return for entries such as "canvasLoose
 * on". Several tests set GameData.killed by hand right after the start, so later enemy kinds or a
 * boss turn up sooner. Saved results are read from DataSaver after Fresh.ForgetCache, so the
 * stored value is checked and not a cached one.
 */
using System.Linq;
using _Ads;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The run, jump/salto/shot, death and the lose screen.
public class RunTests : GameTest
{
    [Fact]
    public void TheRunGoesOnByItselfUntilEnemiesKillTheCharacter()
    {
        StartRun();
        WaitFor(() => Find<Image>("imageBlood").color.a > 0.5f);
        Assert.True(int.Parse(Shown("textScored")) > 20);
        // After the blood shows, the default run's health still reads 30. One more second brings
        // it to 20/30, and seven more end at 0/30, with the world switched off and the lose screen
        // on.
        Assert.Equal(30f, GameData._currentHP);
        Assert.Contains("textLives: 20/30", Play(1));
        var seen = Play(7);
        Assert.Contains("World off", seen);
        Assert.Contains("canvasLoose on", seen);
        Assert.Contains("textLives: 0/30", seen);
        // With no kills scored, every enemy present is an Enemy4. The following tests raise
        // GameData.killed to bring other kinds.
        Assert.All(Enemies(), e => Assert.IsType<Enemy4>(e));
    }

    [Fact]
    public void MoreKindsOfEnemiesComeWithMoreKills()
    {
        // The 200 given here shows up as the health maximum, as in textLives: 0/200 below. Setting
        // killed to 15 is enough for an Enemy8 to appear.
        StartRun(0, 200);
        GameData.killed = 15;
        WaitFor(() => Enemies().Any(e => e is Enemy8));
    }

    [Fact]
    public void ABossHitsForAllHealth()
    {
        StartRun(0, 200);
        GameData.killed = 7;
        // The lambda keeps the last positive health it saw, so when health reaches 0, before holds
        // what the final blow took. More than 50 out of 200 marks it as a boss hit, not an
        // ordinary one.
        float before = 0;
        var seen = WaitFor(() =>
        {
            if (GameData._currentHP > 0)
                before = GameData._currentHP;
            return GameData._currentHP <= 0;
        });
        Assert.Contains("particleBoss on", seen);
        Assert.Contains("textLives: 0/200", seen);
        Assert.True(before > 50, "the last hit took " + before);
    }

    /// <summary>
    /// True while any Suriken is left of x = beyond. A smaller bound such as -4 waits until one has
    /// travelled that far left.
    /// </summary>
    static bool SurikenFlying(float beyond = 10)
    {
        return UnityEngine.Object.FindObjectsOfType<Suriken>().Any(s => s.transform.position.x < beyond);
    }

    [Fact]
    public void ASurikenThrownByEnemy6HurtsOnHittingAndAShotBlocksIt()
    {
        StartRun(0, 200);
        GameData.killed = 7;
        // The first shot comes once an enemy is between x -3.4 and -2.6, the window other tests
        // also shoot into. The suriken already thrown still lands and takes 16, so health goes
        // from 200 to 184.
        Assert.Contains("Suriken on", WaitFor(() => EnemyIn(-3.4f, -2.6f)));
        Do("UserInterface.Action_Shot");
        WaitFor(() => !SurikenFlying(), 3);
        Assert.Contains("textLives: 184/200", Play(0.5f));

        // The next suriken is let in past x = -4 before the shot. This time the shot removes it
        // within half a second, and health has not fallen.
        WaitFor(() => SurikenFlying(-4f));
        float hp = GameData._currentHP;
        Do("UserInterface.Action_Shot");
        Play(0.5f);
        Assert.False(SurikenFlying());
        Assert.True(GameData._currentHP >= hp);
    }

    [Fact]
    public void ASurikenFliesAsFastAtAnyFrameRate()
    {
        float speed = SurikenSpeed(30);
        Assert.Equal(speed, SurikenSpeed(60), 3);
    }

    float SurikenSpeed(int frameRate)
    {
        // Both measurements seed Random with 7, so they face the same enemies. The frame rate is
        // set after the run starts, and the speed is read 0.1 s after a suriken first appears. The
        // two speeds must agree to three decimal places.
        UnityEngine.Random.InitState(7);
        StartRun(0, 200);
        GameData.killed = 7;
        Application.targetFrameRate = frameRate;
        WaitFor(() => SurikenFlying());
        Play(0.1f);
        return UnityEngine.Object.FindObjectsOfType<Suriken>().First().GetComponent<Rigidbody2D>().velocity.magnitude;
    }

    [Fact]
    public void JumpRisesAndLandsAndASaltoOnlyInTheAir()
    {
        StartRun();
        var character = Object("Character Naruto");
        var animator = character.GetComponent<Animator>();
        // Holding jump for 0.3 s lifts the character. A release and a second press while airborne
        // starts the salto, and two seconds later the character stands at CHARACTER_Y running
        // again.
        Do("UserInterface.Action_JumpDown", "wait 0.3");
        Assert.True(character.transform.position.y > 0);
        Assert.False(animator.GetBool("IsSalto"));
        Do("UserInterface.Action_JumpUp", "UserInterface.Action_JumpDown", "wait 0.05");
        Assert.True(animator.GetBool("IsSalto"));
        Do("wait 2");
        Assert.Equal(Scene.CHARACTER_Y, character.transform.position.y, 2);
        Assert.True(animator.GetBool("IsRun"));

        // A press and release on the ground make one jump, so no salto follows.
        Do("UserInterface.Action_JumpDown", "UserInterface.Action_JumpUp", "wait 0.05");
        Assert.False(animator.GetBool("IsSalto"));

        // Too high for a salto: refused, and one is still left for the way down.
        Do("wait 2", "UserInterface.Action_JumpDown");
        WaitFor(() => character.transform.position.y >= 6.5f, 1);
        Do("UserInterface.Action_JumpUp", "UserInterface.Action_JumpDown", "UserInterface.Action_JumpUp");
        Assert.False(animator.GetBool("IsSalto"));
        WaitFor(() => character.transform.position.y < 6f, 2);
        Do("UserInterface.Action_JumpDown");
        Assert.True(animator.GetBool("IsSalto"));
    }

    [Fact]
    public void TheCameraFollowsHeightAndTheHouseRoofBecomesGround()
    {
        StartRun();
        var character = Object("Character Naruto").transform;
        var camera = Object("Main Camera").transform;
        // A 0.4 s hold gives a jump above 3.9, high enough for the camera to climb past 0.5.
        Do("UserInterface.Action_JumpDown", "wait 0.4", "UserInterface.Action_JumpUp");
        WaitFor(() => camera.position.y > 0.5f, 0.5f);
        Assert.True(character.position.y > 3.9f);

        // Once Floor is active, a 0.3 s jump lands on it at y = 1 while the camera settles back at
        // 0. Within 3 s after that, the character is down at CHARACTER_Y again.
        WaitFor(() => Object("Floor").activeSelf);
        Do("UserInterface.Action_JumpDown", "wait 0.3", "UserInterface.Action_JumpUp");
        Play(1);
        Assert.Equal(1f, character.position.y, 2);
        Assert.Equal(0f, camera.position.y, 2);
        WaitFor(() => character.position.y < Scene.CHARACTER_Y + 0.01f, 3);
    }

    [Fact]
    public void AShotKillsAnEnemyInReachAndTheNextWaitsForAttackSpeed()
    {
        StartRun();
        WaitFor(() => EnemyIn(-3.4f, -2.6f));
        // A kill pays 16 money and counts in GameData.killed. A shot 0.4 s later is refused, and
        // one 0.8 s after the first goes through. So at the starting attack speed, the wait
        // between shots lies between 0.4 and 0.8 s.
        var seen = Do("UserInterface.Action_Shot");
        Assert.Contains("textMoney: 16", seen);
        Assert.Equal(1, GameData.killed);
        Assert.DoesNotContain("triggerAttack on", Do("wait 0.4", "UserInterface.Action_Shot"));
        Assert.Contains("triggerAttack on", Do("wait 0.4", "UserInterface.Action_Shot"));
    }

    [Fact]
    public void DeathShowsTheLoseScreenAndBanksTheMoney()
    {
        StartRun();
        WaitFor(() => EnemyIn(-3.4f, -2.6f));
        Do("UserInterface.Action_Shot");
        // The world switches off at death, and the lose screen follows between 1.4 and 1.6 s
        // later.
        Assert.Contains("World off", WaitFor(() => GameData._currentHP <= 0));
        Assert.DoesNotContain("canvasLoose on", Play(1.4f));
        Assert.Contains("canvasLoose on", Play(0.2f));
        // Declining the doubling leaves one kill, a record of 1 and 16 money on screen.
        // ForgetCache then shows that both money and record reached storage.
        Assert.Contains("twiseCanvas off", Do("LoseCanvas.Action_NoTwise"));
        Assert.Equal("1", Shown("textKilled"));
        Assert.Equal("1", Shown("textRecord"));
        Assert.Equal("16", Shown("textMoney"));
        Fresh.ForgetCache();
        Assert.Equal(16, DataSaver.Money);
        Assert.Equal(1, DataSaver.Record);

        // Home returns to the start canvas. A run begun from there shows the banked 16 money.
        Do("LoseCanvas.Action_Home");
        Assert.True(Object("beginCanvas").activeSelf);
        var seen = Do("wait 3", "Begin.Action_Play", "wait 0.5");
        Assert.Contains("textName: narmaki", seen);
        Assert.Contains("textMoney: 16", seen);
    }

    [Fact]
    public void DoublingNeedsAFinishedVideo()
    {
        StartRun();
        WaitFor(() => EnemyIn(-3.4f, -2.6f));
        Do("UserInterface.Action_Shot");
        WaitFor(() => Object("canvasLoose").activeSelf);
        // With no video ready, asking to double opens the no-internet panel instead. Once the ad
        // controller has a video, the same button doubles 16 to 32 and saves it.
        Assert.Contains("noInternetCanvas on", Do("LoseCanvas.Action_YesTwise"));
        Assert.Contains("noInternetCanvas off", Do("LoseCanvas.Action_CloseInternetConnection"));
        AdsController.Instance().MakeVideoReady();
        var seen = Do("LoseCanvas.Action_YesTwise");
        Assert.Contains("loseCanvas on", seen);
        Assert.Contains("textMoney: 32", seen);
        Fresh.ForgetCache();
        Assert.Equal(32, DataSaver.Money);
    }

    [Fact]
    public void RetryStartsANewRunAndTheRecordIsKeptOnlyWhenBeaten()
    {
        // The saved record of 5 stays ahead of this run's kills, so the lose screen shows 5 and
        // storage keeps 5. LastRatingShow starts at 9. The first run shows no rating canvas, the
        // retried run does, and 11 is stored after both.
        DataSaver.Record = 5;
        DataSaver.LastRatingShow = 9;
        StartRun();
        Assert.DoesNotContain("canvasRating on", WaitFor(() => Object("canvasLoose").activeSelf));
        Do("LoseCanvas.Action_NoTwise");
        Assert.Equal("5", Shown("textRecord"));

        // Retry brings back the character and the HUD and hides the menu canvas.
        Do("UserInterface.Action_Retry");
        Assert.True(Object("Character Naruto").activeSelf);
        Assert.True(Object("HUD").activeSelf);
        Assert.False(Object("menuCanvas").activeSelf);
        var seen = WaitFor(() => Object("canvasLoose").activeSelf);
        Assert.Contains("canvasRating on", seen);
        Fresh.ForgetCache();
        Assert.Equal(5, DataSaver.Record);
        Assert.Equal(11, DataSaver.LastRatingShow);
    }
}
