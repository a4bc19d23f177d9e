/*
 * Checks a character's prices and upgrade steps directly on the Character classes, without a
 * scene. xUnit runs the constructor for each test, giving fresh saved data and English text, and
 * Dispose deletes the PlayerPrefs file afterwards. Character objects read their state from saved
 * data, so a new instance shows what an earlier one stored.
 */
using Xunit;

// The rules the shop rests on: prices and improvement steps of a character, and what is saved.
public class ShopRulesTests : System.IDisposable
{
    public ShopRulesTests()
    {
        Fresh.SavedData();
        Localizer.Init(UnityEngine.SystemLanguage.English);
    }

    public void Dispose() { System.IO.File.Delete(UnityEngine.PlayerPrefs.path); }

    [Fact]
    public void AttackSpeedGoesThroughFifteenLevelsThenHasNoPrice()
    {
        var naruto = new Character1();
        // Attack speed starts at level ONE for 200, and one step reaches TWO for 400. Thirteen
        // more steps make fifteen levels in all. At the top the price reads -1 and
        // ImproveTimeSpeed changes nothing, as a fresh Character1 confirms.
        Assert.Equal(ShotTime.ONE, naruto.TimeShot);
        Assert.Equal(200, naruto.GetTimeSpeedPrice());
        naruto.ImproveTimeSpeed();
        Assert.Equal(ShotTime.TWO, naruto.TimeShot);
        Assert.Equal(400, naruto.GetTimeSpeedPrice());
        for (int i = 0; i < 13; i++)
            naruto.ImproveTimeSpeed();
        Assert.Equal(ShotTime.FIFTEEN, naruto.TimeShot);
        Assert.Equal(-1, naruto.GetTimeSpeedPrice());
        naruto.ImproveTimeSpeed();
        Assert.Equal(ShotTime.FIFTEEN, naruto.TimeShot);
        Assert.Equal(ShotTime.FIFTEEN, new Character1().TimeShot);
    }

    [Fact]
    public void HealthChakraAndRegenerationRiseByStepsUpToTheirTop()
    {
        var sakura = new Character2();
        // Sakura's health and chakra volume both start with a 960 price. They step by 10 and 50,
        // and each step raises the next price to 2000.
        Assert.Equal(40f, sakura.HP);
        Assert.Equal(960, sakura.GetHPPrice());
        sakura.ImproveHP();
        Assert.Equal(50f, sakura.HP);
        Assert.Equal(2000, sakura.GetHPPrice());

        Assert.Equal(200f, sakura.ChakraVolume);
        Assert.Equal(960, sakura.GetChakraVolumePrice());
        sakura.ImproveChakraVolume();
        Assert.Equal(250f, sakura.ChakraVolume);
        Assert.Equal(2000, sakura.GetChakraVolumePrice());

        Assert.Equal(2, sakura.ChakraSpeed);
        Assert.Equal(20000, sakura.GetChakraSpeedPrice());
        // Eight steps from chakra speed 2 reach MAX_CHAKRA_SPEED. A further call is ignored and
        // not stored.
        for (int i = 0; i < 8; i++)
            sakura.ImproveChakraSpeed();
        Assert.Equal(Character.MAX_CHAKRA_SPEED, sakura.ChakraSpeed);
        Assert.Equal(-1, sakura.GetChakraSpeedPrice());
        sakura.ImproveChakraSpeed();
        Assert.Equal(Character.MAX_CHAKRA_SPEED, new Character2().ChakraSpeed);
    }

    [Fact]
    public void HealthAtTheTopHasNoPrice()
    {
        var kakashi = new Character4();
        // SetHP jumps straight to MAX_HP instead of buying every step.
        kakashi.SetHP(Character.MAX_HP);
        Assert.Equal(-1, kakashi.GetHPPrice());
        kakashi.ImproveHP();
        Assert.Equal(Character.MAX_HP, kakashi.HP);
    }

    [Fact]
    public void AFreshStartOwnsOnlyNarutoAndHisFirstSkill()
    {
        Assert.True(new Character1().IsAllow);
        Assert.False(new Character2().IsAllow);
        Assert.Equal(20000, new Character2().CharacterPrice);
        Assert.True(new Character3().IsSkillAllow(0));
        Assert.False(new Character3().IsSkillAllow(1));
        Assert.Equal(0, DataSaver.Money);
        // A fresh start stores 0 money, -1 for the language and no tutorial seen.
        Assert.Equal(-1, DataSaver.Language);
        Assert.False(DataSaver.IsTutorialShowed);
    }

    [Fact]
    public void AChangedValueIsReadBackFromTheFileAfterARestart()
    {
        new Character3().SetIsAllow(true);
        new Character3().SetIsSkillAllow(2, true);
        new Character3().SetTimeShot(ShotTime.SIX);
        DataSaver.Money = 1234;

        // ForgetCache stands for a restart, so the values read afterwards must come from the saved
        // file rather than memory.
        Fresh.ForgetCache();

        Assert.True(new Character3().IsAllow);
        Assert.True(new Character3().IsSkillAllow(2));
        Assert.Equal(ShotTime.SIX, new Character3().TimeShot);
        Assert.Equal(1234, DataSaver.Money);
    }
}
