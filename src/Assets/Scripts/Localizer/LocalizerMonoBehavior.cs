/*
 * Chooses the UI language and writes translated strings into the assigned Text fields. On Awake, a
 * stored index of -1 is replaced by an index 0–5 taken from the device language; any other stored
 * index picks the Localizer language directly. Action_ChangeLanguage moves to the next index,
 * relabels every field, then has the menu reinitialize its characters.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizerMonoBehavior : MonoBehaviour {
	
	public Text textYes, textNo, textQuit_Question, textCharacteristics,
	textAttackSpeed, textHealth, textChakra, textRegeneration, textBuy,
	textDoYouWantToBuyImprovment, textGetMoney, textGetYouDontHave, textYouDied,
	textDoYouWantTwice, textYes2, textNo2, textScore, textKills, textYourBest,
	textRetry, textHome, textNoCharka, textSettings, textRate, textTutorial, textNoInternet,
	textNoInternet2, textLanguage, textCongratulation, textSelectLanguage;
	public Menu menu;
	
	void Awake() {
		_Localize();
	}

	public void Localize()
	{
		_Localize();
	}

	public void Action_ChangeLanguage()
	{
		// Wraps around at Localizer.countLanguages; with six languages, index 5 becomes (5 + 1) %
		// 6 = 0.
		DataSaver.Language = (DataSaver.Language + 1) % Localizer.countLanguages;
		Localize();
		// Runs after Localize, so Localizer already holds the new language when the menu
		// reinitializes.
		menu.API_ReinitCharacters();
	}

	void _Localize() {

		// -1 means no index is stored yet, so one is derived from the device language.
		if ( DataSaver.Language == -1 ) {
			// A system language outside these six leaves DataSaver.Language at -1 and
			// textSelectLanguage unchanged, so detection runs again on the next call.
			switch (Application.systemLanguage)
			{
			case SystemLanguage.English :
				DataSaver.Language = 0;
				textSelectLanguage.text = "english";
				break;
			case SystemLanguage.Portuguese :
				DataSaver.Language = 1;
				textSelectLanguage.text = "português";
				break;
			case SystemLanguage.Indonesian :
				DataSaver.Language = 2;
				textSelectLanguage.text = "bahasa Indonesia";
				break;
			case SystemLanguage.Vietnamese :		
				DataSaver.Language = 3;
				textSelectLanguage.text = "Tiếng Việt";
				break;
			case SystemLanguage.Russian :
				DataSaver.Language = 4;
				textSelectLanguage.text = "русский";
				break;
			case SystemLanguage.Japanese :
				DataSaver.Language = 5;
				textSelectLanguage.text = "日本語";
				break;
			} 
			// Init gets the raw system language even when none of the cases above matched.
			Localizer.Init(Application.systemLanguage);
		} 
		else {
			// These indices must match the ones assigned in the detection switch above. An index
			// outside 0–5 skips both Init and the label.
			switch (DataSaver.Language)
			{
			case 0 :		
				Localizer.Init(SystemLanguage.English);
				textSelectLanguage.text = "english";
				break;
			case 1 :
				Localizer.Init(SystemLanguage.Portuguese);
				textSelectLanguage.text = "português";
				break;
			case 2 :
				Localizer.Init(SystemLanguage.Indonesian);
				textSelectLanguage.text = "bahasa Indonesia";
				break;
			case 3 :		
				Localizer.Init(SystemLanguage.Vietnamese);
				textSelectLanguage.text = "Tiếng Việt";
				break;
			case 4 :
				Localizer.Init(SystemLanguage.Russian);
				textSelectLanguage.text = "русский";
				break;
			case 5 :		
				Localizer.Init(SystemLanguage.Japanese);
				textSelectLanguage.text = "日本語";
				break;
			} 
		}

		textYes.text = Localizer.Yes;
		textNo.text = Localizer.No;
		textQuit_Question.text = Localizer.Quit_Question;
		textCharacteristics.text = Localizer.Characteristics;
		textAttackSpeed.text = Localizer.AttackSpeed;
		textHealth.text = Localizer.Health;
		textChakra.text = Localizer.Chakra;
		textRegeneration.text = Localizer.Regeneration;
		textBuy.text = Localizer.Buy;
		textDoYouWantToBuyImprovment.text = Localizer.DoYouWantToBuyThisImprovement_Question;
		textGetMoney.text = Localizer.GetMoney_Exclamation;
		textGetYouDontHave.text = Localizer.YouDonThaveEnoughMoney;
		textYouDied.text = Localizer.YouDied;
		textDoYouWantTwice.text = Localizer.DoYouWantToIncreaseYourMoney_Question;
		// The second Yes/No pair reuses the same strings as the first.
		textYes2.text = Localizer.Yes;
		textNo2.text = Localizer.No;
		textScore.text = Localizer.Score;
		textKills.text = Localizer.Kills;
		textYourBest.text = Localizer.YourBest;
		textRetry.text = Localizer.Retry;
		textHome.text = Localizer.Home;
		textNoCharka.text = Localizer.YouDonTHaveEnoughChakra;
		textSettings.text = Localizer.Settings;
		textRate.text = Localizer.ItWouldHelpUsAlotIfYouRatedOurApp;
		textTutorial.text = Localizer.SuchEnemiesWithFireChakra;
		textNoInternet.text = Localizer.VideoIsNotLoaded;
		// Both no-internet fields show the same video-not-loaded string.
		textNoInternet2.text = Localizer.VideoIsNotLoaded;
		textLanguage.text = Localizer.Language;
		// textCongratulation is the only field with a null check, so it may be left unassigned.
		// Every other field must be set.
		if (textCongratulation) {
			textCongratulation.text = Localizer.Congratulation;
		}
	}
}
