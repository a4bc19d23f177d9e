using System.Globalization;
using System.Linq;
using _Ads;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The title, the menu and its shop, the start of a run.
public class MenuTests : GameTest
{
    [Fact]
    public void TitleFadesInThenItsButtonsComeOn()
    {
        Launch();
        // The buttons come on between 1 s and 3.5 s after launch.
        Assert.DoesNotContain("uiComponents[0] on", Do("wait 1"));
        Assert.Contains("uiComponents[0] on", Do("wait 2.5"));
        Assert.True(Find<Image>("spriteCanvas").color.a >= 1f);
    }

    [Fact]
    public void QuitDialogOpensClosesAndYesEndsTheProgram()
    {
        Launch();
        Assert.Contains("quitCanvas on", Do("Begin.Action_Quit"));
        Assert.Contains("quitCanvas off", Do("Begin.Action_NoQuit"));
        Assert.False(Engine.isQuit);
        Do("Begin.Action_Quit", "Begin.Action_YesQuit");
        Assert.True(Engine.isQuit);
    }

    [Fact]
    public void MenuShowsTheSelectedCharacterAndCanBeLeftAndEnteredAgain()
    {
        Launch();
        var seen = Do("wait 3", "Begin.Action_Play", "wait 0.5");
        Assert.Contains("menuCanvas on", seen);
        Assert.Contains("textMoney: 0", seen);
        Assert.Contains("textName: narmaki", seen);
        Assert.Contains("textNeedChakra3: 800", seen);
        Assert.True(Object("buttonPlay").activeSelf);
        Assert.False(Object("buttonBuy").activeSelf);
        // The first character starts with 30 HP and the slider is measured against 200, so 30 /
        // 200 = 0.15.
        Assert.Equal(30f / 200f, Find<Image>("imageHPSlider").fillAmount);

        seen = Do("Begin.Action_DePlay", "Menu.MyDisAwake");
        Assert.Contains("beginCanvas on", seen);
        Assert.Contains("menuCanvas off", seen);
        Assert.Contains("menuCanvas on", Do("Begin.Action_Play"));
    }

    [Fact]
    public void ChoosingWrapsAroundAndShowsThatCharacterHalfASecondLater()
    {
        EnterMenu();
        // Going left from the first character wraps to the last, index 3.
        var seen = Do("Menu.Action_SelectLeft");
        Assert.Equal(3, DataSaver.SelectedCharacter);
        // The price changes at once, but the name only changes half a second later.
        Assert.Contains("textButtonBuy: 250000", seen);
        Assert.DoesNotContain("textName: hatashi", seen);
        seen = Do("wait 0.5");
        Assert.Contains("textName: hatashi", seen);
        Assert.Contains("textNeedChakra1: 200", seen);
        Assert.Equal(0.4745f, Find<Text>("textName").color.r);
        Assert.Equal("sprites[3]", Script<CharacterStyle>().GetComponent<Image>().sprite.name);
        Do("wait 2");
        // Two seconds later the cube has turned to about 281 degrees about y; the range allows 2
        // degrees either way.
        Assert.InRange(Object("CharacterCube").transform.rotation.eulerAngles.y, 279f, 283f);

        Do("Menu.Action_SelectRight", "wait 0.5");
        Assert.Equal(0, DataSaver.SelectedCharacter);
        Assert.Equal("narmaki", Shown("textName"));
    }

    [Fact]
    public void BuyingACharacterNeedsItsPriceAndIsKept()
    {
        EnterMenu();
        Do("Menu.Action_SelectRight");
        Assert.Contains("skillNoMoneyCanvas on", Do("Menu.Action_BuyCharacter"));
        Assert.Contains("skillNoMoneyCanvas off", Do("Menu.Action_CloseSkillNoMoneyCanvas"));
        Assert.False(DataSaver.IsAllowSakura);

        // Two videos at 15000 each give 30000, and the character costs 20000, which leaves 10000.
        AdsController.Instance().MakeVideoReady();
        Do("Menu.Action_GetMoney");
        AdsController.Instance().MakeVideoReady();
        Do("Menu.Action_GetMoney");
        var seen = Do("Menu.Action_BuyCharacter");
        Assert.Contains("textMoney: 10000", seen);
        Assert.Contains("buttonPlay on", seen);
        Assert.Contains("buttonBuy off", seen);

        // Emptying the cache and reading again proves the value reached the file and was not only
        // cached.
        Fresh.ForgetCache();
        Assert.True(DataSaver.IsAllowSakura);
        Assert.Equal(10000, DataSaver.Money);
    }

    [Fact]
    public void ASkillShowsItsPriceAndIsBoughtOnlyWithEnoughMoney()
    {
        var seen = ShowSkill1();
        Assert.Contains("textSkillName: rotating chakra", seen);
        // The skill costs 250000, so 300000 leaves 50000.
        Assert.Contains("textButtonBuySkill: buy (250000)", seen);
        Assert.Contains("skillNoMoneyCanvas on", Do("Menu.Action_BuySkill"));
        Assert.False(DataSaver.IsAllowNarutoSkill2);

        DataSaver.Money = 300000;
        ShowSkill1();
        seen = Do("Menu.Action_BuySkill");
        Assert.Contains("textMoney: 50000", seen);
        Assert.False(Find<Button>("buttonBuySkill").interactable);
        Assert.Equal("spritesSkillsNaruto[1]", Find<Image>("imagesSkills[1]").sprite.name);
        Assert.Contains("skillsCanvas off", Do("Menu.Action_CloseShowSkills"));
        Fresh.ForgetCache();
        Assert.True(DataSaver.IsAllowNarutoSkill2);
    }

    System.Collections.Generic.List<string> ShowSkill1()
    {
        EnterMenu();
        return Do("Menu.Action_ShowSkill 1");
    }

    [Fact]
    public void ImprovingRaisesTheLevelAndShowsTheNextPrice()
    {
        // Improvements cost 200, then 400, then more: 1000 - 200 = 800, and 800 - 400 = 400 is too
        // little for the third. Two levels are gained, so the slider shows 3 of 15.
        DataSaver.Money = 1000;
        EnterMenu();
        Assert.Contains("textImproving: improve (200)", Do("Menu.Action_ShowImproveCharacteristic 0"));
        var seen = Do("Menu.Action_Improve");
        Assert.Contains("textMoney: 800", seen);
        Assert.Contains("textImproving: improve (400)", seen);
        Assert.Contains("skillNoMoneyCanvas on", Do("Menu.Action_Improve", "Menu.Action_Improve"));
        Assert.Equal(400, DataSaver.Money);
        Do("Menu.Action_CloseImproveCharacteristic");
        Assert.Equal(3f / 15f, Find<Image>("imageAttackSlider").fillAmount);
        Assert.Equal(ShotTime.THREE, DataSaver.NarutoTimeShot);
    }

    [Fact]
    public void ImprovingTheTopLevelClosesAndTheTopCannotBeOpened()
    {
        DataSaver.Money = 300000;
        // One step below the top. The last step costs 250000 and fills the slider; 300000 - 250000
        // = 50000.
        DataSaver.NarutoChakraSpeed = 9;
        EnterMenu();
        Assert.Contains("textImproving: improve (250000)", Do("Menu.Action_ShowImproveCharacteristic 3"));
        var seen = Do("Menu.Action_Improve");
        Assert.Contains("ImageImproveCharacteristics off", seen);
        Assert.Contains("textMoney: 50000", seen);
        Assert.Equal(1f, Find<Image>("imageChakraRestSlider").fillAmount);
        // At the top level the dialog no longer opens.
        Assert.DoesNotContain("ImageImproveCharacteristics on", Do("Menu.Action_ShowImproveCharacteristic 3"));
    }

    [Fact]
    public void MoneyForAVideoOnlyWhenAVideoFinished()
    {
        EnterMenu();
        // With no video ready, the no-internet dialog shows and nothing is paid.
        Assert.Contains("noInternetCanvas on", Do("Menu.Action_GetMoney"));
        Assert.Contains("noInternetCanvas off", Do("Menu.Action_CloseInternetConnection"));
        Assert.Equal(0, DataSaver.Money);

        AdsController.Instance().MakeVideoReady();
        Assert.Contains("textMoney: 15000", Do("Menu.Action_GetMoney"));
        Fresh.ForgetCache();
        Assert.Equal(15000, DataSaver.Money);
    }

    [Fact]
    public void PlayStartsARunWithTheTutorialOnlyForAnOwnedCharacter()
    {
        EnterMenu();
        Do("Menu.Action_SelectRight", "wait 0.5");
        // For a character that is not owned, Play starts no run.
        Assert.DoesNotContain("HUD on", Do("Menu.Action_Play"));

        Do("Menu.Action_SelectLeft", "wait 0.5");
        var seen = Do("Menu.Action_Play", "wait 0.5");
        Assert.Contains("HUD on", seen);
        Assert.Contains("Character Naruto on", seen);
        Assert.Contains("menuCanvas off", seen);
        Assert.Contains("tutorialCanvas on", seen);
        Assert.False(Find<AudioSource>("audioMenu").isPlaying);
        Assert.True(Find<AudioSource>("audioGame").isPlaying);
        var platform = Object("Platform 1").transform;
        float x = platform.position.x;
        Do("wait 1");
        // The platforms stand still while the tutorial is open.
        Assert.Equal(x, platform.position.x);

        Assert.Contains("tutorialCanvas off", Do("Menu.Action_CloseTutorialCanvas"));
        seen = Do("wait 2");
        // After the tutorial closes, the platforms move left by more than 4 units in 2 s.
        Assert.True(platform.position.x < x - 4f);
        Assert.Contains("textLives: 30/30", seen);
        Assert.Contains("textChakra: 200/200", seen);
        Assert.True(DataSaver.IsTutorialShowed);
    }

    [Fact]
    public void TheMachinesLanguageIsChosenAndTheButtonChangesEveryText()
    {
        // The language is chosen from the culture at the first start and then saved, here as 4.
        CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");
        EnterMenu();
        Assert.Equal("да", Shown("textYes"));
        Assert.Equal("русский", Shown("textSelectLanguage"));
        Assert.Equal("нармаки", Shown("textName"));
        Fresh.ForgetCache();
        Assert.Equal(4, DataSaver.Language);
        var characters = Script<Menu>()._characters;
        Assert.Contains("textSkillDescription: хаташи создает электрический разряд. Требуется чакры: " + characters[3].skill1NeedChakra,
            Do("Menu.Action_SelectLeft", "Menu.Action_ShowSkill 0"));
        // Going right returns to the first character; the wait lets its name show.
        Do("Menu.Action_CloseShowSkills", "Menu.Action_SelectRight", "wait 1");

        // Each press takes the next language: from Russian (4) to Japanese (5), then English, then
        // Portuguese.
        var seen = Do("LocalizerMonoBehavior.Action_ChangeLanguage");
        Assert.Contains("textYes: はい", seen);
        Assert.Contains("textSelectLanguage: 日本語", seen);
        Assert.Contains("textName: narmaki", seen);
        Assert.Equal(5, DataSaver.Language);
        // Two steps left from the first character reach index 2.
        Assert.Contains("textSkillDescription: サハは放電を作る。チャクラ：" + characters[2].skill2NeedChakra,
            Do("Menu.Action_SelectLeft", "Menu.Action_SelectLeft", "Menu.Action_ShowSkill 1"));
        Do("Menu.Action_CloseShowSkills");
        Assert.Contains("textYes: yes", Do("LocalizerMonoBehavior.Action_ChangeLanguage"));
        Assert.Contains("textQuit_Question: sair?", Do("LocalizerMonoBehavior.Action_ChangeLanguage"));
    }

    [Fact]
    public void ProgressIsAsLeftAfterANewStart()
    {
        EnterMenu();
        for (int i = 0; i < 2; i++)
        {
            AdsController.Instance().MakeVideoReady();
            Do("Menu.Action_GetMoney");
        }
        // 30000 - 20000 = 10000 is left. One press changes English to Portuguese.
        Do("Menu.Action_SelectRight", "Menu.Action_BuyCharacter", "LocalizerMonoBehavior.Action_ChangeLanguage");
        // Closing the tutorial marks it as seen, so the next run starts without it.
        Do("Menu.Action_Play", "wait 0.5", "Menu.Action_CloseTutorialCanvas");

        // A new start reads only the saved file.
        EnterMenu();
        Assert.Equal("10000", Shown("textMoney"));
        Assert.Equal("saruno", Shown("textName"));
        Assert.Equal("português", Shown("textSelectLanguage"));
        Assert.True(Object("buttonPlay").activeSelf);
        var seen = Do("Menu.Action_Play", "wait 0.5");
        Assert.Contains("Character Sakura on", seen);
        Assert.DoesNotContain("tutorialCanvas on", seen);
    }

    [Fact]
    public void HelpersOnScreen()
    {
        EnterMenu();
        // Real time passes here, apart from the game's waits, before the FPS text is checked.
        System.Threading.Thread.Sleep(600);
        Assert.Contains("textFPS:", string.Join("\n", Do("wait 0.1")));
        Assert.Contains("group1[0] on", Do("UI_Debug.SwitchOff 4"));
        Assert.Contains("group1[0] off", Do("UI_Debug.SwitchOff 4"));
        // The expected scale is 1280 / 400 = 3.2.
        Assert.Equal(1280f / 400f, Object("CharacterCube").transform.localScale.x);
        var settings = Script<Settings>();
        Do("Menu.Action_Play", "wait 0.5", "Menu.Action_CloseTutorialCanvas");
        Do("UserInterface.Action_Retry");
        // The old Settings still exists after Retry, and a second one is in the scene beside it.
        Assert.True(settings);
        Assert.Equal(2, Engine.SceneComponents<Settings>().Count());
    }
}
