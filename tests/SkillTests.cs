/*
 * Exercises each character's three skills in live runs. UseSkill unlocks the extra skills in saved
 * data, starts a run of the chosen character, plays one second and presses the skill. Kills then
 * extends the seen lines until the first kill. A skill is judged by the objects it switches on,
 * animator flags, health, kill counts and camera position. Some tests chain skills, with each
 * UseSkill call starting a new run; others start a run directly and force GameData.killed to bring
 * a boss or Enemy8.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each character's three skills, in a run with full chakra.
public class SkillTests : GameTest
{
    // A fresh run of that character owning all skills; enemies come into view, then the skill.
    List<string> UseSkill(int character, int skill)
    {
        DataSaver.IsAllowNarutoSkill2 = DataSaver.IsAllowNarutoSkill3 = DataSaver.IsAllowSakuraSkill2 = DataSaver.IsAllowSakuraSkill3 = true;
        DataSaver.IsAllowSasukeSkill2 = DataSaver.IsAllowSasukeSkill3 = DataSaver.IsAllowKakashiSkill3 = true;
        // These runs pass 1000 as the third StartRun argument. The default run, whose chakra reads
        // 200, cannot afford Skill3.
        StartRun(character, 200, 1000);
        Play(1);
        return Do("Menu.Action_Skill" + skill);
    }

    static Transform Platform() { return Object("Platform 1").transform; }

    // What the screen showed until the first kill.
    List<string> Kills(List<string> seen, float seconds = 10)
    {
        // Lines returned while waiting are appended to those already seen, so the skill's start
        // and everything up to the first kill sit in one list.
        return seen.Concat(WaitFor(() => GameData.killed > 0, seconds)).ToList();
    }

    [Fact]
    public void NarutosClonesRasenganAndFox()
    {
        // Clones appear before the first kill. Twelve seconds later the skill has ended and its
        // progress image is empty.
        var seen = Kills(UseSkill(0, 1));
        Assert.Contains("narutoClone on", seen);
        Play(12);
        Assert.False(Script<Menu>().isExecutionSkill1);
        Assert.Equal(0f, Find<Image>("imageCurrentSkill").fillAmount);

        UseSkill(0, 2);
        // Platform 1 keeps its x for 6.5 s after this skill starts. Then the Resengan object shows
        // within a second, makes a kill, and is off within another 21 s.
        float x = Platform().position.x;
        Play(6.5f);
        Assert.Equal(x, Platform().position.x);
        Assert.Contains("Resengan on", Play(1));
        Kills(new List<string>());
        Assert.Contains("Resengan off", Play(21));

        Assert.Contains("narutoFoxEnemy on", Kills(UseSkill(0, 3)));
    }

    [Fact]
    public void SakurasSurikensHealingAndGroundSmash()
    {
        var seen = Kills(UseSkill(1, 1));
        Assert.Contains("sakuraSuriken on", seen);

        Play(1);
        // Health is dropped to 20 before the heal. The live bar's x scale reaching 2 counts as
        // full, and 0.2 s more lets the text reach 200/200.
        GameData._currentHP = 20;
        Do("Menu.Action_Skill2");
        var liveBar = Object("LiveBar").transform;
        seen = WaitFor(() => liveBar.localScale.x >= 2f, 2);
        seen.AddRange(Play(0.2f));
        Assert.Contains("textLives: 200/200", seen);

        DataSaver.IsAllowSakuraSkill3 = true;
        StartRun(1, 200, 1000);
        WaitFor(() => Enemies().Any(e => e.isVisible));
        Do("Menu.Action_Skill3");
        var sakura = Object("Character Sakura").GetComponent<CharacterController>();
        int inView = 0;
        // The lambda recounts visible live enemies until the shot flag turns on. So inView holds
        // the count just before the blast, which must equal the kills it made.
        seen = WaitFor(() =>
        {
            if (sakura.isSakuraSkill3Shot)
                return true;
            inView = Enemies().Count(e => e.isVisible && !e.isDie);
            return false;
        }, 3);
        Assert.Contains("buttonShotSakura on", seen);
        Assert.Contains("explosion on", seen);
        Assert.True(inView > 0);
        Assert.Equal(inView, GameData.killed);
        var camera = Script<CameraScript>();
        bool shook = false;
        // isShaking is OR-ed into shook so a short shake between checks is not missed. The world
        // is paused during it and moves again a second later.
        WaitFor(() => shook |= camera.isShaking, 1);
        Assert.True(WorldShifter.self.isPaused);
        Play(1);
        Assert.False(WorldShifter.self.isPaused);
        int killed = GameData.killed;
        inView = Enemies().Count(e => e.isVisible && !e.isDie);
        // The manual shot kills every visible live enemy at once.
        Do("UserInterface.Action_ShotSakura");
        Assert.True(sakura.isSakuraSkill3Shot);
        Assert.Equal(killed + inView, GameData.killed);
    }

    [Fact]
    public void SasukesKatonChidoriAndNoDamage()
    {
        var seen = Kills(UseSkill(2, 1));
        Assert.Contains("Katon on", seen);
        Assert.Contains("Katon off", Play(14));

        Assert.Contains("sasukeSkill2Clone on", Kills(UseSkill(2, 2)));

        UseSkill(2, 3);
        Play(3.3f);
        // Health is sampled 3.3 s into the skill. The damage animation flag is latched like shook,
        // and health afterwards must not fall below the sample.
        float hp = GameData._currentHP;
        var animator = Object("Character Sasuke").GetComponent<Animator>();
        bool hit = false;
        WaitFor(() => hit |= animator.GetBool("IsSasukeDamagedSkill3"), 20);
        Play(1);
        Assert.True(GameData._currentHP >= hp);
    }

    [Fact]
    public void SasukeKilledByABossBlowStaysDeadWhenHisSkillEnds()
    {
        DataSaver.IsAllowSasukeSkill3 = true;
        StartRun(2, 200, 1000);
        // A kill count of 7 brings a boss whose blow ends the run during Skill3. Once the skill is
        // over, a jump must neither lift the dead Sasuke nor clear IsKilled.
        GameData.killed = 7;
        Do("Menu.Action_Skill3");
        WaitFor(() => GameData._currentHP <= 0, 50);
        WaitFor(() => !Script<Menu>().isExecutionSkill3);
        var sasuke = Object("Character Sasuke");
        Do("UserInterface.Action_JumpDown", "wait 0.3");
        Assert.True(sasuke.GetComponent<Animator>().GetBool("IsKilled"));
        Assert.Equal(Scene.CHARACTER_Y, sasuke.transform.position.y, 2);
    }

    [Fact]
    public void KakashisChidoriBlackHoleAndStorm()
    {
        Assert.Contains("kakashiSkill1Clone on", Kills(UseSkill(3, 1)));
        var animator = Object("Character Kakashi").GetComponent<Animator>();
        WaitFor(() => !Script<Menu>().isExecutionSkill1, 30);
        // A tenth of a second lets the animator leave the skill's run state for IsRun.
        Play(0.1f);
        Assert.False(animator.GetBool("IsKakashiRunSkill1"));
        Assert.True(animator.GetBool("IsRun"));

        UseSkill(3, 2);
        var seen = Play(1.1f);
        Assert.Contains("BlackHole on", seen);
        var camera = Object("Main Camera").transform;
        // The black hole shifts the camera sideways. Once the black hole is off and another second
        // passes, the camera is back at x 0.
        Assert.NotEqual(0f, camera.position.x);
        var blackHole = Object("BlackHole").transform.position;
        Kills(seen, 6);
        // Only the first ParticleSystem found is measured. Its particles' average distance to the
        // black hole must shrink within 0.3 s, showing them drawn in.
        var particles = UnityEngine.Object.FindObjectsOfType<ParticleSystem>().First();
        float distance = Distance(particles, blackHole);
        Play(0.3f);
        Assert.True(Distance(particles, blackHole) < distance);
        Assert.Contains("BlackHole off", Play(23));
        Play(1);
        Assert.Equal(0f, camera.position.x, 2);

        seen = Kills(UseSkill(3, 3));
        Assert.Contains("cloud on", seen);
        // The storm is recognised by a cloud plus any line starting with sparks.
        Assert.Contains(seen, l => l.StartsWith("sparks"));
    }

    [Fact]
    public void AnEnemy8SurikenDrawnIntoTheBlackHoleIsDestroyed()
    {
        StartRun(3, 200, 1000);
        // A kill count of 15 brings Enemy8. Its Suriken2 must still exist 0.3 s after appearing,
        // vanish within a second, and leave health no lower.
        GameData.killed = 15;
        Do("Menu.Action_Skill2");
        WaitFor(() => Object("BlackHole").activeSelf, 2);
        WaitFor(() => Suriken2Flying(), 20);
        float hp = GameData._currentHP;
        Play(0.3f);
        Assert.True(Suriken2Flying());
        WaitFor(() => !Suriken2Flying(), 1);
        Play(0.5f);
        Assert.True(GameData._currentHP >= hp);
    }

    static bool Suriken2Flying()
    {
        return UnityEngine.Object.FindObjectsOfType<Suriken2>().Any();
    }

    static float Distance(ParticleSystem system, Vector3 to)
    {
        // GetParticles returns how many particles it copied, so only that many are averaged. With
        // none copied, Average throws on the empty sequence.
        var particles = new ParticleSystem.Particle[system.particleCount];
        int count = system.GetParticles(particles);
        return particles.Take(count).Average(p => Vector2.Distance(p.position, to));
    }

    [Fact]
    public void TooLittleChakraShowsTheWarningAndStartsNothing()
    {
        StartRun();
        Play(1);
        // The default run's 200 chakra is too little for Skill3. The skill only warns, pausing
        // nothing and spending nothing. The warning is gone within 2.5 s and returns on the next
        // press.
        const string warning = "textDontEnoughChakra: you don't have enough chakra";
        Assert.Contains(warning, Do("Menu.Action_Skill3"));
        Assert.False(WorldShifter.self.isPaused);
        Assert.Equal(200f, GameData._currentChakra);
        Assert.DoesNotContain(warning, Play(2.5f));
        Assert.Contains(warning, Do("Menu.Action_Skill3"));
    }

    [Fact]
    public void ASkillCoolsDownForTwentySeconds()
    {
        UnityEngine.Random.InitState(1); // a run in which no boss comes before the cool-down ends
        StartRun(0, 200, 1000);
        // The block on Skill1 lifts within 21.5 s of the start. After use, the block image's fill,
        // read 0.2 s in, must drop by at least 0.3 over ten seconds yet stay above 0.3. The block
        // ends within the next 11 s.
        Assert.Contains("blockSkill1 off", Play(21.5f));
        Assert.Contains("blockSkill1 on", Do("Menu.Action_Skill1", "wait 0.2"));
        var block = Find<Image>("imageBlockSkill1");
        float fill = block.fillAmount;
        Play(10);
        Assert.InRange(block.fillAmount, 0.3f, fill - 0.3f);
        Assert.Contains("blockSkill1 off", Play(11));
    }
}
