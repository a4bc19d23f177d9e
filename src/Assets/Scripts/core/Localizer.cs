using UnityEngine;

/// <summary>
/// Static table of UI texts. Each text lives in a private array with one slot per language, and its
/// public getter returns the slot chosen by selectedLanguage. Init must run before any getter is
/// read. Until then every array is null and a read throws NullReferenceException.
/// </summary>
public class Localizer {
				/// <summary>
				/// This value, cast to int, indexes every array. The getters rely on the int values
				/// of LANGUAGES matching the slot order Init fills: 0 EN, 1 PT, 2 IN, 3 VN, 4 RU, 5
				/// JP. If the enum order differs, texts come out in the wrong language. A value
				/// outside 0 to countLanguages - 1 throws IndexOutOfRangeException.
				/// </summary>
				private static LANGUAGES selectedLanguage;
				/// <summary>
				/// Length of every array. It is public and writable, but the arrays are sized only
				/// inside Init, so changing it afterwards resizes nothing. It must equal the number
				/// of slots Init fills: six, indices 0 to 5.
				/// </summary>
				public static int countLanguages;

				private static string[] yes;
				/// <summary>
				/// Every getter below follows this pattern, with no bounds check and no fallback
				/// text. A null array (Init not yet run) or an out-of-range selectedLanguage throws
				/// instead of returning a default. A slot that Init never set reads back as null.
				/// </summary>
				public static string Yes {
								get {
												return yes [(int)selectedLanguage];
								}
				}

				private static string[] no;
				public static string No {
								get {
												return no [(int)selectedLanguage];
								}
				}

				private static string[] characteristics;

				public static string Characteristics {
								get {
												return characteristics [(int)selectedLanguage];
								}
				}

				private static string[] attackSpeed;

				public static string AttackSpeed {
								get {
												return attackSpeed [(int)selectedLanguage];
								}
				}

				private static string[] health;

				public static string Health {
								get {
												return health [(int)selectedLanguage];
								}
				}

				private static string[] chakra;

				public static string Chakra {
								get {
												return chakra [(int)selectedLanguage];
								}
				}

				private static string[] regeneration;

				public static string Regeneration {
								get {
												return regeneration [(int)selectedLanguage];
								}
				}

				private static string[] buy;

				public static string Buy {
								get {
												return buy [(int)selectedLanguage];
								}
				}

				private static string[] improve;

				public static string Improve {
								get {
												return improve [(int)selectedLanguage];
								}
				}

				private static string[] youDonThaveEnoughMoney;

				public static string YouDonThaveEnoughMoney {
								get {
												return youDonThaveEnoughMoney [(int)selectedLanguage];
								}
				}

				private static string[] youDied;

				public static string YouDied {
								get {
												return youDied [(int)selectedLanguage];
								}
				}

				private static string[] retry;

				public static string Retry {
								get {
												return retry [(int)selectedLanguage];
								}
				}

				private static string[] home;

				public static string Home {
								get {
												return home [(int)selectedLanguage];
								}
				}

				private static string[] score;

				public static string Score {
								get {
												return score [(int)selectedLanguage];
								}
				}

				private static string[] kills;

				public static string Kills {
								get {
												return kills [(int)selectedLanguage];
								}
				}

				private static string[] yourBest;

				public static string YourBest {
								get {
												return yourBest [(int)selectedLanguage];
								}
				}

				private static string[] itWouldHelpUsAlotIfYouRatedOurApp;

				public static string ItWouldHelpUsAlotIfYouRatedOurApp {
								get {
												return itWouldHelpUsAlotIfYouRatedOurApp [(int)selectedLanguage];
								}
				}

				private static string[] settings;

				public static string Settings {
								get {
												return settings [(int)selectedLanguage];
								}
				}

				private static string[] language;

				public static string Language {
								get {
												return language [(int)selectedLanguage];
								}
				}

				private static string[] youDonTHaveEnoughChakra;

				public static string YouDonTHaveEnoughChakra {
								get {
												return youDonTHaveEnoughChakra [(int)selectedLanguage];
								}
				}

				private static string[] quit_Question;

				public static string Quit_Question {
								get {
												return quit_Question [(int)selectedLanguage];
								}
				}

				private static string[] getMoney_Exclamation;

				public static string GetMoney_Exclamation {
								get {
												return getMoney_Exclamation [(int)selectedLanguage];
								}
				}

				private static string[] doYouWantToBuyThisImprovement_Question;

				public static string DoYouWantToBuyThisImprovement_Question {
								get {
												return doYouWantToBuyThisImprovement_Question [(int)selectedLanguage];
								}
				}

				private static string[] doYouWantToIncreaseYourMoney_Question;

				public static string DoYouWantToIncreaseYourMoney_Question {
								get {
												return doYouWantToIncreaseYourMoney_Question [(int)selectedLanguage];
								}
				}

				private static string[] videoIsNotLoaded;

				public static string VideoIsNotLoaded {
								get {
												return videoIsNotLoaded [(int)selectedLanguage];
								}
				}

				private static string[] suchEnemiesWithFireChakra;

				public static string SuchEnemiesWithFireChakra {
								get {
												return suchEnemiesWithFireChakra [(int)selectedLanguage];
								}
				}

				private static string[] congratulation;

				public static string Congratulation {
								get {
												return congratulation [(int)selectedLanguage];
								}
				}

				/* character names
				 */
				private static string[] character1Name;

				/// <summary>
				/// Character names, filled by Init into the same six slots as the UI texts above.
				/// </summary>
				public static string Character1Name {
								get {
												return character1Name [(int)selectedLanguage];
								}
				}

				private static string[] character2Name;

				public static string Character2Name {
								get {
												return character2Name [(int)selectedLanguage];
								}
				}

				private static string[] character3Name;

				public static string Character3Name {
								get {
												return character3Name [(int)selectedLanguage];
								}
				}

				private static string[] character4Name;

				public static string Character4Name {
								get {
												return character4Name [(int)selectedLanguage];
								}
				}

				/* skill names
				 */
				private static string[] character1Skill1Name;

				/// <summary>
				/// Skill names and descriptions: three skills for each of the four characters. Each
				/// description carries its chakra cost as part of the literal text, so the number
				/// this getter returns is fixed by the strings in Init.
				/// </summary>
				public static string Character1Skill1Name {
								get {
												return character1Skill1Name [(int)selectedLanguage];
								}
				}

				private static string[] character1Skill1Description;

				public static string Character1Skill1Description {
								get {
												return character1Skill1Description [(int)selectedLanguage];
								}
				}

				private static string[] character1Skill2Name;

				public static string Character1Skill2Name {
								get {
												return character1Skill2Name [(int)selectedLanguage];
								}
				}

				private static string[] character1Skill2Description;

				public static string Character1Skill2Description {
								get {
												return character1Skill2Description [(int)selectedLanguage];
								}
				}

				private static string[] character1Skill3Name;

				public static string Character1Skill3Name {
								get {
												return character1Skill3Name [(int)selectedLanguage];
								}
				}

				private static string[] character1Skill3Description;

				public static string Character1Skill3Description {
								get {
												return character1Skill3Description [(int)selectedLanguage];
								}
				}
				/* skill names end
				 */

				private static string[] character2Skill1Name;

				public static string Character2Skill1Name {
								get {
												return character2Skill1Name [(int)selectedLanguage];
								}
				}

				private static string[] character2Skill1Description;

				public static string Character2Skill1Description {
								get {
												return character2Skill1Description [(int)selectedLanguage];
								}
				}

				private static string[] character2Skill2Name;

				public static string Character2Skill2Name {
								get {
												return character2Skill2Name [(int)selectedLanguage];
								}
				}

				private static string[] character2Skill2Description;

				public static string Character2Skill2Description {
								get {
												return character2Skill2Description [(int)selectedLanguage];
								}
				}

				private static string[] character2Skill3Name;

				public static string Character2Skill3Name {
								get {
												return character2Skill3Name [(int)selectedLanguage];
								}
				}

				private static string[] character2Skill3Description;

				public static string Character2Skill3Description {
								get {
												return character2Skill3Description [(int)selectedLanguage];
								}
				}
				/* skill names end
				 */

				private static string[] character3Skill1Name;

				public static string Character3Skill1Name {
								get {
												return character3Skill1Name [(int)selectedLanguage];
								}
				}

				private static string[] character3Skill1Description;

				public static string Character3Skill1Description {
								get {
												return character3Skill1Description [(int)selectedLanguage];
								}
				}

				private static string[] character3Skill2Name;

				public static string Character3Skill2Name {
								get {
												return character3Skill2Name [(int)selectedLanguage];
								}
				}

				private static string[] character3Skill2Description;

				public static string Character3Skill2Description {
								get {
												return character3Skill2Description [(int)selectedLanguage];
								}
				}

				private static string[] character3Skill3Name;

				public static string Character3Skill3Name {
								get {
												return character3Skill3Name [(int)selectedLanguage];
								}
				}

				private static string[] character3Skill3Description;

				public static string Character3Skill3Description {
								get {
												return character3Skill3Description [(int)selectedLanguage];
								}
				}

				/* skill names end
				 */
				private static string[] character4Skill1Name;

				public static string Character4Skill1Name {
								get {
												return character4Skill1Name [(int)selectedLanguage];
								}
				}

				private static string[] character4Skill1Description;

				public static string Character4Skill1Description {
								get {
												return character4Skill1Description [(int)selectedLanguage];
								}
				}

				private static string[] character4Skill2Name;

				public static string Character4Skill2Name {
								get {
												return character4Skill2Name [(int)selectedLanguage];
								}
				}

				private static string[] character4Skill2Description;

				public static string Character4Skill2Description {
								get {
												return character4Skill2Description [(int)selectedLanguage];
								}
				}

				private static string[] character4Skill3Name;

				public static string Character4Skill3Name {
								get {
												return character4Skill3Name [(int)selectedLanguage];
								}
				}

				private static string[] character4Skill3Description;

				public static string Character4Skill3Description {
								get {
												return character4Skill3Description [(int)selectedLanguage];
								}
				}
				/* skill names end
				 */

				public static void Init(SystemLanguage selectedLanguage) {
								// Init works in one pass. It picks the language, allocates every
								// array with countLanguages slots, then fills every slot.
								// countLanguages is set first because the allocations read it.
								// Calling Init again replaces every array with a fresh one.
								// Strings already read keep their old text, and later reads see
								// the newly chosen language.
								countLanguages = 6;
								// Only six SystemLanguage values are mapped, and there is no
								// default branch. Any other system language leaves
								// selectedLanguage unchanged. On the first call that is the
								// default (zero) value of LANGUAGES; on later calls it is whatever
								// the previous call chose. The arrays are built and filled either
								// way.
								switch (selectedLanguage) {
								case SystemLanguage.English:
												// Each case must map to the LANGUAGES value whose
												// int equals the slot that holds that language's
												// text. For example, Portuguese must cast to 1
												// because the Portuguese strings are written to
												// index 1.
												Localizer.selectedLanguage = LANGUAGES.EN;
												break;
								case SystemLanguage.Portuguese:
												Localizer.selectedLanguage = LANGUAGES.PT;
												break;
								case SystemLanguage.Indonesian:
												Localizer.selectedLanguage = LANGUAGES.IN;
												break;
								case SystemLanguage.Vietnamese:
												Localizer.selectedLanguage = LANGUAGES.VN;
												break;
								case SystemLanguage.Russian:
												Localizer.selectedLanguage = LANGUAGES.RU;
												break;
								case SystemLanguage.Japanese:
												Localizer.selectedLanguage = LANGUAGES.JP;
												break;
								}

								// Every array must be allocated here, before any assignment below.
								// A new text added to the class needs its own line here. Otherwise
								// its first assignment throws NullReferenceException, and Init
								// stops partway. All arrays are allocated before any are filled,
								// so an exception during filling leaves the remaining arrays
								// allocated but with null slots, and their getters return null.
								yes = new string[countLanguages];
								no = new string[countLanguages];
								characteristics = new string[countLanguages];
								attackSpeed = new string[countLanguages];
								health = new string[countLanguages];
								chakra = new string[countLanguages];
								regeneration = new string[countLanguages];
								buy = new string[countLanguages];
								improve = new string[countLanguages];
								youDonThaveEnoughMoney = new string[countLanguages];
								youDied = new string[countLanguages];
								retry = new string[countLanguages];
								home = new string[countLanguages];
								score = new string[countLanguages];
								kills = new string[countLanguages];
								yourBest = new string[countLanguages];
								itWouldHelpUsAlotIfYouRatedOurApp = new string[countLanguages];
								settings = new string[countLanguages];
								language = new string[countLanguages];
								youDonTHaveEnoughChakra = new string[countLanguages];
								quit_Question = new string[countLanguages];
								getMoney_Exclamation = new string[countLanguages];
								doYouWantToBuyThisImprovement_Question = new string[countLanguages];
								doYouWantToIncreaseYourMoney_Question = new string[countLanguages];
								videoIsNotLoaded = new string[countLanguages];
								suchEnemiesWithFireChakra = new string[countLanguages];
								congratulation = new string[countLanguages];

								// Same size rule as the UI texts: countLanguages slots each, so 6
								// gives indices 0 to 5.
								character1Name = new string[countLanguages];
								character2Name = new string[countLanguages];
								character3Name = new string[countLanguages];
								character4Name = new string[countLanguages];

								// Six arrays per character: a name and a description for each of
								// skills 1 to 3.
								character1Skill1Name = new string[countLanguages];
								character1Skill1Description = new string[countLanguages];
								character1Skill2Name = new string[countLanguages];
								character1Skill2Description = new string[countLanguages];
								character1Skill3Name = new string[countLanguages];
								character1Skill3Description = new string[countLanguages];

								character2Skill1Name = new string[countLanguages];
								character2Skill1Description = new string[countLanguages];
								character2Skill2Name = new string[countLanguages];
								character2Skill2Description = new string[countLanguages];
								character2Skill3Name = new string[countLanguages];
								character2Skill3Description = new string[countLanguages];

								character3Skill1Name = new string[countLanguages];
								character3Skill1Description = new string[countLanguages];
								character3Skill2Name = new string[countLanguages];
								character3Skill2Description = new string[countLanguages];
								character3Skill3Name = new string[countLanguages];
								character3Skill3Description = new string[countLanguages];

								character4Skill1Name = new string[countLanguages];
								character4Skill1Description = new string[countLanguages];
								character4Skill2Name = new string[countLanguages];
								character4Skill2Description = new string[countLanguages];
								character4Skill3Name = new string[countLanguages];
								character4Skill3Description = new string[countLanguages];

								/*
 * yes
		EN 	yes
		PT 	sim
		IN 	iya nih
		VN 	vâng
		RU 	да
		JP 	はい
	*/
								yes [0] = "yes";
								// Slot order used by every group below: 0 English, 1 Portuguese, 2
								// Indonesian, 3 Vietnamese, 4 Russian, 5 Japanese. Adding a
								// language means assigning a new index in every group and adding a
								// switch case, not just raising countLanguages. New slots left
								// unset read back as null. Lowering countLanguages below 6 makes
								// the [5] assignment throw IndexOutOfRangeException and stops Init
								// here.
								yes [1] = "sim";
								yes [2] = "iya nih";
								yes [3] = "vâng";
								yes [4] = "да";
								yes [5] = "はい";

								/*
		EN 	no
		PT 	não
		IN 	tidak
		VN 	Không
		RU 	нет
		JP 	いいえ
	*/
								no [0] = "no";
								// Every group writes all six indices. The block comment above each
								// group is a copy of the values for reading only; the code never
								// uses it, so edits must be made in the literals themselves.
								no [1] = "não";
								no [2] = "tidak";
								no [3] = "Không";
								no [4] = "нет";
								no [5] = "いいえ";

								/*
		EN 	characteristics
		PT 	características
		IN 	karakteristik
		VN 	đặc điểm
		RU 	параметры
		JP 	ステータス
	*/
								characteristics [0] = "characteristics";
								characteristics [1] = "características";
								characteristics [2] = "karakteristik";
								characteristics [3] = "đặc điểm";
								characteristics [4] = "параметры";
								characteristics [5] = "ステータス";

								/*
		EN 	attack speed
		PT 	velocidade de ataque
		IN 	kecepatan serangan
		VN 	Tốc độ tấn công
		RU 	скорость атаки
		JP 	攻撃スピード
	*/
								attackSpeed [0] = "attack speed";
								attackSpeed [1] = "velocidade de ataque";
								attackSpeed [2] = "kecepatan serangan";
								attackSpeed [3] = "Tốc độ tấn công";
								attackSpeed [4] = "скорость атаки";
								attackSpeed [5] = "攻撃スピード";

								/*
		EN 	health
		PT 	saúde
		IN 	kesehatan
		VN 	Sức khỏe
		RU 	здоровье
		JP 	HP
		*/
								health [0] = "health";
								health [1] = "saúde";
								health [2] = "kesehatan";
								health [3] = "Sức khỏe";
								health [4] = "здоровье";
								health [5] = "HP";

								/*
		EN 	chakra
		PT 	chakra
		IN 	chakra
		VN 	chakra
		RU 	чакра
		JP 	チャクラ
		*/
								chakra [0] = "chakra";
								chakra [1] = "chakra";
								chakra [2] = "chakra";
								chakra [3] = "chakra";
								chakra [4] = "чакра";
								chakra [5] = "チャクラ";

								/*
		EN 	regeneration
		PT 	regeneração
		IN 	kelahiran kembali
		VN 	sự tái tạo
		RU 	восстановление
		JP 	再生
		*/
								regeneration [0] = "regeneration";
								regeneration [1] = "regeneração";
								regeneration [2] = "kelahiran kembali";
								regeneration [3] = "sự tái tạo";
								regeneration [4] = "восстановление";
								regeneration [5] = "再生";

								/*
		buy
		EN 	buy
		PT 	comprar
		IN 	membeli
		VN 	mua
		RU 	купить
		JP 	買う
		*/
								buy [0] = "buy";
								buy [1] = "comprar";
								buy [2] = "membeli";
								buy [3] = "mua";
								buy [4] = "купить";
								buy [5] = "買う";

								/*
		improve
		EN 	improve
		PT 	melhorar
		IN 	memperbaiki
		VN 	cải tiến
		RU 	улучшить
		JP 	改善する
		*/
								improve [0] = "improve";
								improve [1] = "melhorar";
								improve [2] = "memperbaiki";
								improve [3] = "cải tiến";
								improve [4] = "улучшить";
								improve [5] = "改善する";

								/*
		you don't have enough money
		EN 	you don't have enough money
		PT 	você não tem dinheiro suficiente
		IN 	Anda tidak punya cukup uang
		VN 	bạn không có đủ tiền
		RU 	у вас недостаточно средств
		JP 	お金が足りない。
		*/
								youDonThaveEnoughMoney [0] = "you don't have enough money";
								youDonThaveEnoughMoney [1] = "você não tem dinheiro suficiente";
								youDonThaveEnoughMoney [2] = "Anda tidak punya cukup uang";
								youDonThaveEnoughMoney [3] = "bạn không có đủ tiền";
								youDonThaveEnoughMoney [4] = "у вас недостаточно средств";
								youDonThaveEnoughMoney [5] = "お金が足りない。";

								/*
		you died
		EN 	you died
		PT 	você morreu
		IN 	Anda meninggal
		VN 	bạn đã chết
		RU 	вы умерли
		JP 	あなたが死んでしまった!
		*/
								youDied [0] = "you died";
								youDied [1] = "você morreu";
								youDied [2] = "Anda meninggal";
								youDied [3] = "bạn đã chết";
								youDied [4] = "вы умерли";
								youDied [5] = "あなたが死んでしまった!";

								/*
		retry
		EN 	retry
		PT 	tentar novamente
		IN 	mencoba kembali
		VN 	thử lại
		RU 	заново
		JP 	リトライ
		*/
								retry [0] = "retry";
								retry [1] = "tentar novamente";
								retry [2] = "mencoba kembali";
								retry [3] = "thử lại";
								retry [4] = "заново";
								retry [5] = "リトライ";

								/*
		home
		EN 	home
		PT 	casa
		IN 	rumah
		VN 	nhà
		RU 	домой
		JP 	ホーム
		*/
								home [0] = "home";
								home [1] = "casa";
								home [2] = "rumah";
								home [3] = "nhà";
								home [4] = "домой";
								home [5] = "ホーム";

								/*
		score
		EN 	score
		PT 	Ponto
		IN 	skor
		VN 	ghi bàn
		RU 	счёт
		JP 	スコア
		*/
								score [0] = "score";
								score [1] = "Ponto";
								score [2] = "skor";
								score [3] = "ghi bàn";
								score [4] = "счёт";
								score [5] = "スコア";

								/*
		kills
		EN 	kills
		PT 	kills
		IN 	membunuh
		VN 	kills
		RU 	убито
		JP 	殺されました
		*/
								kills [0] = "kills";
								kills [1] = "kills";
								kills [2] = "membunuh";
								kills [3] = "kills";
								kills [4] = "убито";
								kills [5] = "殺されました";

								/*
		your best
		EN 	your best
		PT 	seu melhor
		IN 	terbaik
		VN 	tốt nhất của bạn
		RU 	рекорд
		JP 	記録
		*/
								yourBest [0] = "your best";
								yourBest [1] = "seu melhor";
								yourBest [2] = "terbaik";
								yourBest [3] = "tốt nhất của bạn";
								yourBest [4] = "рекорд";
								yourBest [5] = "記録";

								/*
		it would help us a lot if you rate our app
		EN 	it would help us a lot if you rate our app
		PT 	ele nos ajudar muito se você classifique o nosso aplicativo
		IN 	itu akan membantu kami banyak jika Anda menilai aplikasi kami
		VN 	nó sẽ giúp chúng ta rất nhiều nếu bạn đánh giá ứng dụng của chúng tôi
		RU 	вы нам сильно поможите, если оцените наше приложение
		JP 	このアプリケーションを評価させたら、お手伝いになります。
		*/
								itWouldHelpUsAlotIfYouRatedOurApp [0] = "it would help us a lot if you rate our app";
								itWouldHelpUsAlotIfYouRatedOurApp [1] = "ele nos ajudar muito se você classifique o nosso aplicativo";
								itWouldHelpUsAlotIfYouRatedOurApp [2] = "itu akan membantu kami banyak jika Anda menilai aplikasi kami";
								itWouldHelpUsAlotIfYouRatedOurApp [3] = "nó sẽ giúp chúng ta rất nhiều nếu bạn đánh giá ứng dụng của chúng tôi";
								itWouldHelpUsAlotIfYouRatedOurApp [4] = "вы нам сильно поможите, если оцените наше приложение";
								itWouldHelpUsAlotIfYouRatedOurApp [5] = "このアプリケーションを評価させたら、お手伝いになります。";

								/*
		settings
		EN 	settings
		PT 	configurações
		IN 	pengaturan
		VN 	thiết lập
		RU 	настройки
		JP 	セッティング
		*/
								settings [0] = "settings";
								settings [1] = "configurações";
								settings [2] = "pengaturan";
								settings [3] = "thiết lập";
								settings [4] = "настройки";
								settings [5] = "セッティング";

								/*
		language
		EN 	language
		PT 	língua
		IN 	bahasa
		VN 	ngôn ngữ
		RU 	язык
		JP 	言語
		*/
								language [0] = "language";
								language [1] = "língua";
								language [2] = "bahasa";
								language [3] = "ngôn ngữ";
								language [4] = "язык";
								language [5] = "言語";

								/*
		you don't have enough chakra
		EN 	you don't have enough chakra
		PT 	você não tem chakra o suficiente
		IN 	Anda tidak memiliki cukup chakra
		VN 	bạn không có đủ chakra
		RU 	не хватает чакры
		JP 	あなたは十分チャクラを持っていません
		*/
								youDonTHaveEnoughChakra [0] = "you don't have enough chakra";
								youDonTHaveEnoughChakra [1] = "você não tem chakra o suficiente";
								youDonTHaveEnoughChakra [2] = "Anda tidak memiliki cukup chakra";
								youDonTHaveEnoughChakra [3] = "bạn không có đủ chakra";
								youDonTHaveEnoughChakra [4] = "не хватает чакры";
								youDonTHaveEnoughChakra [5] = "あなたは十分チャクラを持っていません";

								/*
		quit
		EN 	quit?
		PT 	sair?
		IN 	berhenti?
		VN 	thoát?
		RU 	выйти?
		JP 	出る？
		*/
								quit_Question [0] = "quit?";
								// The _Question suffix marks that the question mark is already
								// inside each string. The JP slot uses a full-width question mark
								// rather than the ASCII one.
								quit_Question [1] = "sair?";
								quit_Question [2] = "berhenti?";
								quit_Question [3] = "thoát?";
								quit_Question [4] = "выйти?";
								quit_Question [5] = "出る？";

								/*
		getMoney
		EN 	get money!
		PT 	obter dinheiro!
		IN 	mendapatkan uang!
		VN 	nhận tiền!
		RU 	получить деньги!
		JP 	お金をもらう
		*/
								getMoney_Exclamation [0] = "get money!";
								getMoney_Exclamation [1] = "obter dinheiro!";
								getMoney_Exclamation [2] = "mendapatkan uang!";
								getMoney_Exclamation [3] = "nhận tiền!";
								getMoney_Exclamation [4] = "получить деньги!";
								getMoney_Exclamation [5] = "お金をもらう";


								/*
		doYouWantToBuyThisImprovement
		EN 	do you want to buy this improvement?
		PT 	você quer comprar esta melhoria?
		IN 	Anda ingin membeli perbaikan ini?
		VN 	Bạn muốn mua cải thiện điều này?
		RU 	вы хотите приобрести это улучшение?
		JP 	これを買いたいですか。
		*/
								doYouWantToBuyThisImprovement_Question [0] = "do you want to buy this improvement?";
								doYouWantToBuyThisImprovement_Question [1] = "você quer comprar esta melhoria?";
								doYouWantToBuyThisImprovement_Question [2] = "Anda ingin membeli perbaikan ini?";
								doYouWantToBuyThisImprovement_Question [3] = "Bạn muốn mua cải thiện điều này?";
								doYouWantToBuyThisImprovement_Question [4] = "вы хотите приобрести это улучшение?";
								doYouWantToBuyThisImprovement_Question [5] = "これを買いたいですか。";

								/*
		doYouWantToIncreaseYourMoney
		EN 	do you want to increase your money twice? then you need to watch video!
		PT 	você quer aumentar o seu dinheiro duas vezes? então você precisa para assistir ao vídeo!
		IN 	Anda ingin meningkatkan uang Anda dua kali? maka Anda perlu untuk menonton video!
		VN 	Bạn muốn tăng tiền của bạn hai lần? sau đó bạn cần phải xem video!
		RU 	удвоить полученные монеты? Для этого нужно посмотреть видео
		JP 	お金を2倍増やしたかったら、ビデオを見てください
		*/
								doYouWantToIncreaseYourMoney_Question [0] = "do you want to increase your money twice? then you need to watch video!";
								// The doubling is stated in the text of every slot: in words in
								// most of them and as the digit 2 in the JP slot. If the factor
								// changes, all six strings must be edited by hand.
								doYouWantToIncreaseYourMoney_Question [1] = "você quer aumentar o seu dinheiro duas vezes? então você precisa para assistir ao vídeo!";
								doYouWantToIncreaseYourMoney_Question [2] = "Anda ingin meningkatkan uang Anda dua kali? maka Anda perlu untuk menonton video!";
								doYouWantToIncreaseYourMoney_Question [3] = "Bạn muốn tăng tiền của bạn hai lần? sau đó bạn cần phải xem video!";
								doYouWantToIncreaseYourMoney_Question [4] = "удвоить полученные монеты? Для этого нужно посмотреть видео";
								doYouWantToIncreaseYourMoney_Question [5] = "お金を2倍増やしたかったら、ビデオを見てください";


								/*
		videoIsNotLoaded
		EN 	video is not loaded. please check your internet connection.
		PT 	vídeo não está carregado. por favor, verifique sua conexão com a internet.
		IN 	video tidak dimuat. silahkan cek koneksi internet Anda.
		VN 	video không được nạp. xin vui lòng kiểm tra kết nối internet của bạn.
		RU 	видео не загружено. пожалуйста, проверьте доступ в интернет.
		JP 	ビデオがロードできない。インターネットが正しく接続されているかを確認してください。
		*/
								videoIsNotLoaded [0] = "video is not loaded. please check your internet connection.";
								videoIsNotLoaded [1] = "vídeo não está carregado. por favor, verifique sua conexão com a internet.";
								videoIsNotLoaded [2] = "video tidak dimuat. silahkan cek koneksi internet Anda.";
								videoIsNotLoaded [3] = "video không được nạp. xin vui lòng kiểm tra kết nối internet của bạn.";
								videoIsNotLoaded [4] = "видео не загружено. пожалуйста, проверьте доступ в интернет.";
								videoIsNotLoaded [5] = "ビデオがロードできない。インターネットが正しく接続されているかを確認してください。";


								/*
		such enemies with fire chakra
		EN 	such enemies with fire chakra kill by a single punch. Watch out!
		PT 	tais inimigos com matança chakra de fogo por um único soco. Cuidado!
		IN 	musuh tersebut dengan chakra api membunuh dengan satu pukulan. Awas!
		VN 	kẻ thù như vậy với chakra lửa giết bởi một cú đấm. Xem ra!
		RU 	внимание! враги с чакрой в форме огня убивают с одного удар
		JP 	火のチャクラを使っている敵が一撃で殺す。気をつけて！
		*/
								suchEnemiesWithFireChakra [0] = "such enemies with fire chakra kill by a single punch. Watch out!";
								suchEnemiesWithFireChakra [1] = "tais inimigos com matança chakra de fogo por um único soco. Cuidado!";
								suchEnemiesWithFireChakra [2] = "musuh tersebut dengan chakra api membunuh dengan satu pukulan. Awas!";
								suchEnemiesWithFireChakra [3] = "kẻ thù như vậy với chakra lửa giết bởi một cú đấm. Xem ra!";
								suchEnemiesWithFireChakra [4] = "внимание! враги с чакрой в форме огня убивают с одного удар";
								suchEnemiesWithFireChakra [5] = "火のチャクラを使っている敵が一撃で殺す。気をつけて！";

								/*
		congratulation
		en 	congratulations! you get 50,000 coins for the installed game!
		pt 	parabéns! você começa 50.000 moedas para o jogo instalado!
		in 	selamat! Anda mendapatkan 50.000 koin untuk permainan terpasang!
		vn 	xin chúc mừng! bạn nhận được 50.000 đồng tiền cho các trò chơi được cài đặt!
		ru 	поздравляем! вы получили 50000 монет за то что установили игру!
		jp 	おめでとう！あなたがインストールされたゲームのための50,000コインをゲット！
		*/
								congratulation [0] = "Congratulations! you get 50,000 coins for the installed game!";
								// The coin amount is written into each string with its own digit
								// grouping: "50,000" in EN and JP, "50.000" in PT, IN and VN, and
								// "50000" in RU. Changing the amount means editing all six. The
								// literals start with a capital in slots 0 to 3, while the block
								// comment above is lowercase; the literals are what the getter
								// returns.
								congratulation [1] = "Parabéns! você começa 50.000 moedas para o jogo instalado!";
								congratulation [2] = "Selamat! Anda mendapatkan 50.000 koin untuk permainan terpasang!";
								congratulation [3] = "Xin chúc mừng! bạn nhận được 50.000 đồng tiền cho các trò chơi được cài đặt!";
								congratulation [4] = "поздравляем! вы получили 50000 монет за то что установили игру!";
								congratulation [5] = "おめでとう！あなたがインストールされたゲームのための50,000コインをゲット！";

								/*
		Character1
		EN 	narmaki
		PT 	narmaki
		IN 	narmaki
		VN 	narmaki
		RU 	нармаки
		JP 	narmaki
		*/
								character1Name [0] = "narmaki";
								// Five slots share the Latin spelling, and only RU uses Cyrillic.
								// The JP slot keeps the Latin form here, while the JP skill
								// descriptions spell the name in katakana. Renaming a character
								// therefore means editing these slots and every description that
								// embeds the name.
								character1Name [1] = "narmaki";
								character1Name [2] = "narmaki";
								character1Name [3] = "narmaki";
								character1Name [4] = "нармаки";
								character1Name [5] = "narmaki";

								/*
		Character2
		EN 	saruno
		PT 	saruno
		IN 	saruno
		VN 	saruno
		RU 	саруно
		JP 	saruno
		*/
								character2Name [0] = "saruno";
								character2Name [1] = "saruno";
								character2Name [2] = "saruno";
								character2Name [3] = "saruno";
								character2Name [4] = "саруно";
								character2Name [5] = "saruno";

								/*
		Character3
		EN 	saha
		PT 	saha
		IN 	saha
		VN 	saha
		RU 	саха
		JP 	saha
		*/
								character3Name [0] = "saha";
								character3Name [1] = "saha";
								character3Name [2] = "saha";
								character3Name [3] = "saha";
								character3Name [4] = "саха";
								character3Name [5] = "saha";

								/*
		Character4
		EN 	hatashi
		PT 	hatashi
		IN 	hatashi
		VN 	hatashi
		RU 	хаташи
		JP 	hatashi
		*/
								character4Name [0] = "hatashi";
								character4Name [1] = "hatashi";
								character4Name [2] = "hatashi";
								character4Name [3] = "hatashi";
								character4Name [4] = "хаташи";
								character4Name [5] = "hatashi";

								// character1

								/*
		character1Skill1Name
		EN 	ninja clone
		PT 	ninja clone
		IN 	ninja clone
		VN 	ninja clone
		RU 	ниндзя-клон
		JP 	分身忍者
		*/
								character1Skill1Name [0] = "ninja clone";
								// Skill names stay in English in slots 0 to 3. Only the RU and JP
								// slots carry translated names, and the same holds for every skill
								// below.
								character1Skill1Name [1] = "ninja clone";
								character1Skill1Name [2] = "ninja clone";
								character1Skill1Name [3] = "ninja clone";
								character1Skill1Name [4] = "ниндзя-клон";
								character1Skill1Name [5] = "分身忍者";

								/*
		character1Skill1Description
		EN 	narmaki creates many copies of himself. heed chakra: 100
		PT 	narmaki cria muitas cópias de si mesmo. atenção chakra: 100
		IN 	narmaki menciptakan banyak salinan dirinya. mengindahkan chakra: 100
		VN 	narmaki tạo ra nhiều bản sao của chính mình. chú ý chakra: 100
		RU 	нармаки создает множество своих копий. требуется чакры: 100
		JP 	ナルマキは自分のコピーを作る。チャクラ：100
		*/
								character1Skill1Description [0] = "narmaki creates many copies of himself. heed chakra: 100";
								// Each description repeats the chakra cost inside the text, here
								// 100. A cost change needs the same edit in all six strings. The
								// digits stay ASCII in every slot, including JP, where they follow
								// a full-width colon.
								character1Skill1Description [1] = "narmaki cria muitas cópias de si mesmo. atenção chakra: 100";
								character1Skill1Description [2] = "narmaki menciptakan banyak salinan dirinya. mengindahkan chakra: 100";
								character1Skill1Description [3] = "narmaki tạo ra nhiều bản sao của chính mình. chú ý chakra: 100";
								character1Skill1Description [4] = "нармаки создает множество своих копий. требуется чакры: 100";
								character1Skill1Description [5] = "ナルマキは自分のコピーを作る。チャクラ：100";

								/*
		character1Skill2Name
		EN 	rotating chakra
		PT 	rotating chakra
		IN 	rotating chakra
		VN 	rotating chakra
		RU 	вращающаяся чакра
		JP 	回しているチャクラ
		*/
								character1Skill2Name [0] = "rotating chakra";
								character1Skill2Name [1] = "rotating chakra";
								character1Skill2Name [2] = "rotating chakra";
								character1Skill2Name [3] = "rotating chakra";
								character1Skill2Name [4] = "вращающаяся чакра";
								character1Skill2Name [5] = "回しているチャクラ";

								/*
		character1Skill2Description
		EN 	narmaki creates sphere of chakra spinning in high speed with incredible power. need chakra: 300
		PT 	narmaki cria esfera de giro chakra em alta velocidade com um poder incrível. precisa chakra: 300
		IN 	narmaki menciptakan lingkup chakra berputar dalam kecepatan tinggi dengan kekuatan luar biasa. perlu chakra: 300
		VN 	narmaki tạo ra quả cầu chakra quay ở tốc độ cao với sức mạnh khủng khiếp. cần chakra: 300
		RU 	мощная атака. нармаки создает сферу чакры, вращающуюся с высокой скоростью. требуется чакры: 300
		JP 	ナルマキは有り得ないスピードで回っているチャクラのスフィアを作る。チャクラ：300
		*/
								character1Skill2Description [0] = "narmaki creates sphere of chakra spinning in high speed with incredible power. need chakra: 300";
								// Cost 300 appears in each of the six strings, worded per language
								// ("need chakra", "precisa chakra", "требуется чакры", and so on).
								character1Skill2Description [1] = "narmaki cria esfera de giro chakra em alta velocidade com um poder incrível. precisa chakra: 300";
								character1Skill2Description [2] = "narmaki menciptakan lingkup chakra berputar dalam kecepatan tinggi dengan kekuatan luar biasa. perlu chakra: 300";
								character1Skill2Description [3] = "narmaki tạo ra quả cầu chakra quay ở tốc độ cao với sức mạnh khủng khiếp. cần chakra: 300";
								character1Skill2Description [4] = "мощная атака. нармаки создает сферу чакры, вращающуюся с высокой скоростью. требуется чакры: 300";
								character1Skill2Description [5] = "ナルマキは有り得ないスピードで回っているチャクラのスフィアを作る。チャクラ：300";

								/*
		character1Skill3Name
		EN 	sealed monster chakra
		PT 	sealed monster chakra
		IN 	sealed monster chakra
		VN 	sealed monster chakra
		RU 	чакра запечатанного монстра
		JP 	化け物のチャクラ
		*/
								character1Skill3Name [0] = "sealed monster chakra";
								character1Skill3Name [1] = "sealed monster chakra";
								character1Skill3Name [2] = "sealed monster chakra";
								character1Skill3Name [3] = "sealed monster chakra";
								character1Skill3Name [4] = "чакра запечатанного монстра";
								character1Skill3Name [5] = "化け物のチャクラ";

								/*
		character1Skill3Description
		EN 	narmaki releases the chakra he becomes very fast. Strong and invulnerable. Need chakra: 800
		PT 	narmaki libera chakra do ele se torna muito rápido. Forte e invulnerável. Precisa de chakra: 800
		IN 	narmaki melepaskan chakra ini ia menjadi sangat cepat. Kuat dan kebal. Butuh chakra: 800
		VN 	narmaki phóng chakra của ông trở nên rất nhanh. Mạnh mẽ và bất khả xâm phạm. Cần chakra: 800
		RU 	нармаки выпускает чакру запечатанного монстра. он становится очень быстрым, сильным и неуязвимым. Требуется чакры: 800
		JP 	ナルトは化け物のチャクラを開けて、とても速くなる。強くて、不死身になる。チャクラ：800
		*/
								character1Skill3Description [0] = "narmaki releases the chakra he becomes very fast. Strong and invulnerable. Need chakra: 800";
								// Cost 800, repeated in all six strings. The EN slot differs in
								// wording from the RU slot, so a text change should be checked per
								// language rather than copied.
								character1Skill3Description [1] = "narmaki libera chakra do ele se torna muito rápido. Forte e invulnerável. Precisa de chakra: 800";
								character1Skill3Description [2] = "narmaki melepaskan chakra ini ia menjadi sangat cepat. Kuat dan kebal. Butuh chakra: 800";
								character1Skill3Description [3] = "narmaki phóng chakra của ông trở nên rất nhanh. Mạnh mẽ và bất khả xâm phạm. Cần chakra: 800";
								character1Skill3Description [4] = "нармаки выпускает чакру запечатанного монстра. он становится очень быстрым, сильным и неуязвимым. Требуется чакры: 800";
								character1Skill3Description [5] = "ナルトは化け物のチャクラを開けて、とても速くなる。強くて、不死身になる。チャクラ：800";

								// character2
								/*
		character2Skill1Name
		EN 	poisoned shuriken
		PT 	poisoned shuriken
		IN 	poisoned shuriken
		VN 	poisoned shuriken
		RU 	отравленные сюрикены
		JP 	有毒の手裏剣
		*/
								character2Skill1Name [0] = "poisoned shuriken";
								character2Skill1Name [1] = "poisoned shuriken";
								character2Skill1Name [2] = "poisoned shuriken";
								character2Skill1Name [3] = "poisoned shuriken";
								character2Skill1Name [4] = "отравленные сюрикены";
								character2Skill1Name [5] = "有毒の手裏剣";

								/*
		character2Skill1Description
		EN 	saruno lises poisoned shuriken to defeat enemies. Need chakra: 150
		PT 	saruno perde envenenado shuriken para derrotar os inimigos. Precisa de chakra: 150
		IN 	saruno kehilangan diracuni shuriken untuk mengalahkan musuh. Butuh chakra: 150
		VN 	saruno thiệt độc shuriken để đánh bại kẻ thù. Cần chakra: 150
		RU 	саруно кидает отравленные сюрикены во врагов. Требуется чакры: 150
		JP 	サルノは敵に勝つために有毒の手裏剣を投げる。チャクラ：150
		*/
								character2Skill1Description [0] = "saruno lises poisoned shuriken to defeat enemies. Need chakra: 150";
								// Cost 150, repeated in all six strings.
								character2Skill1Description [1] = "saruno perde envenenado shuriken para derrotar os inimigos. Precisa de chakra: 150";
								character2Skill1Description [2] = "saruno kehilangan diracuni shuriken untuk mengalahkan musuh. Butuh chakra: 150";
								character2Skill1Description [3] = "saruno thiệt độc shuriken để đánh bại kẻ thù. Cần chakra: 150";
								character2Skill1Description [4] = "саруно кидает отравленные сюрикены во врагов. Требуется чакры: 150";
								character2Skill1Description [5] = "サルノは敵に勝つために有毒の手裏剣を投げる。チャクラ：150";

								/*
		character2Skill2Name
		EN 	healing
		PT 	healing
		IN 	healing
		VN 	healing
		RU 	исцеление
		JP 	治癒
		*/
								character2Skill2Name [0] = "healing";
								character2Skill2Name [1] = "healing";
								character2Skill2Name [2] = "healing";
								character2Skill2Name [3] = "healing";
								character2Skill2Name [4] = "исцеление";
								character2Skill2Name [5] = "治癒";

								/*
		character2Skill2Description
		EN 	saruno heals her wounds by restoring her health. Need chakra: 400
		PT 	saruno cura suas feridas, restaurando sua saúde. Precisa de chakra: 400
		IN 	saruno menyembuhkan luka-lukanya dengan mengembalikan kesehatannya. Butuh chakra: 400
		VN 	saruno chữa lành vết thương của mình bằng cách phục hồi sức khỏe của mình. Cần chakra: 400
		RU 	саруно лечит себя, полностью восстанавливая свое здоровье. Требуется чакры: 400
		JP 	サルノは自分の怪我を治す。チャクラ：400
		*/
								character2Skill2Description [0] = "saruno heals her wounds by restoring her health. Need chakra: 400";
								// Cost 400, repeated in all six strings.
								character2Skill2Description [1] = "saruno cura suas feridas, restaurando sua saúde. Precisa de chakra: 400";
								character2Skill2Description [2] = "saruno menyembuhkan luka-lukanya dengan mengembalikan kesehatannya. Butuh chakra: 400";
								character2Skill2Description [3] = "saruno chữa lành vết thương của mình bằng cách phục hồi sức khỏe của mình. Cần chakra: 400";
								character2Skill2Description [4] = "саруно лечит себя, полностью восстанавливая свое здоровье. Требуется чакры: 400";
								character2Skill2Description [5] = "サルノは自分の怪我を治す。チャクラ：400";

								/*
		character2Skill3Name
		EN 	strike the earth
		PT 	strike the earth
		IN 	strike the earth
		VN 	strike the earth
		RU 	удар по земле
		JP 	土下ろし
		*/
								character2Skill3Name [0] = "strike the earth";
								character2Skill3Name [1] = "strike the earth";
								character2Skill3Name [2] = "strike the earth";
								character2Skill3Name [3] = "strike the earth";
								character2Skill3Name [4] = "удар по земле";
								character2Skill3Name [5] = "土下ろし";

								/*
		character2Skill3Description
		EN 	saruno concentrates chakra in her hand... tremendous power. Need chakra: 700
		PT 	saruno concentra chakra em sua mão ... um tremendo poder. Precisa de chakra: 700
		IN 	saruno berkonsentrasi chakra di tangan ... kekuatan yang luar biasa nya. Butuh chakra: 700
		VN 	saruno tập trung chakra trong tay ... sức mạnh to lớn của mình. Cần chakra: 700
		RU 	саруно концентрирует чакру в своей руке и уничтожает врагов. Требуется чакры: 700
		JP 	サルノはチャクラを手に入れてすごく強くなる。チャクラ：700
		*/
								character2Skill3Description [0] = "saruno concentrates chakra in her hand... tremendous power. Need chakra: 700";
								// Cost 700, repeated in all six strings.
								character2Skill3Description [1] = "saruno concentra chakra em sua mão ... um tremendo poder. Precisa de chakra: 700";
								character2Skill3Description [2] = "saruno berkonsentrasi chakra di tangan ... kekuatan yang luar biasa nya. Butuh chakra: 700";
								character2Skill3Description [3] = "saruno tập trung chakra trong tay ... sức mạnh to lớn của mình. Cần chakra: 700";
								character2Skill3Description [4] = "саруно концентрирует чакру в своей руке и уничтожает врагов. Требуется чакры: 700";
								character2Skill3Description [5] = "サルノはチャクラを手に入れてすごく強くなる。チャクラ：700";

								// character3
								/*
		character3Skill1Name
		EN 	fire ball
		PT 	fire ball
		IN 	fire ball
		VN 	fire ball
		RU 	огненный шар
		JP 	火の玉
		*/
								character3Skill1Name [0] = "fire ball";
								character3Skill1Name [1] = "fire ball";
								character3Skill1Name [2] = "fire ball";
								character3Skill1Name [3] = "fire ball";
								character3Skill1Name [4] = "огненный шар";
								character3Skill1Name [5] = "火の玉";

								/*
		character3Skill1Description
		EN 	saha utilizes fire chakra adn spews a large fireball from his mouth. Need chakra: 180
		PT 	saha utiliza chakra fogo e vomita uma grande bola de fogo de sua boca. Precisa de chakra: 180
		IN 	saha memanfaatkan chakra api dan spews bola api besar dari mulutnya. Butuh chakra: 180
		VN 	saha chakra sử dụng lửa và phun ra một quả cầu lửa lớn từ miệng của mình. Cần chakra: 180
		RU 	изо рта саха изрыгается чакра, преобразованная в огонь в форме шара.
		JP 	サハは火のチャクラを使って口から大きい火の玉を吹く。チャクラ：180
		*/
								character3Skill1Description [0] = "saha utilizes fire chakra adn spews a large fireball from his mouth. Need chakra: 180";
								character3Skill1Description [1] = "saha utiliza chakra fogo e vomita uma grande bola de fogo de sua boca. Precisa de chakra: 180";
								character3Skill1Description [2] = "saha memanfaatkan chakra api dan spews bola api besar dari mulutnya. Butuh chakra: 180";
								character3Skill1Description [3] = "saha chakra sử dụng lửa và phun ra một quả cầu lửa lớn từ miệng của mình. Cần chakra: 180";
								character3Skill1Description [4] = "изо рта саха изрыгается чакра, преобразованная в огонь в форме шара.";
								character3Skill1Description [5] = "サハは火のチャクラを使って口から大きい火の玉を吹く。チャクラ：180";

								/*
		character3Skill2Name
		EN 	electric chakra
		PT 	electric chakra
		IN 	electric chakra
		VN 	electric chakra
		RU 	электрическая чакра
		JP 	電動のチャクラ
		*/
								character3Skill2Name [0] = "electric chakra";
								character3Skill2Name [1] = "electric chakra";
								character3Skill2Name [2] = "electric chakra";
								character3Skill2Name [3] = "electric chakra";
								character3Skill2Name [4] = "электрическая чакра";
								character3Skill2Name [5] = "電動のチャクラ";

								/*
		character3Skill2Description
		EN 	saha creates an electric discharge. Need chakra: 350
		PT 	saha cria uma descarga elétrica. Precisa de chakra: 350
		IN 	saha menciptakan mengalirkan listrik. Butuh chakra: 350
		VN 	saha tạo ra sự phóng điện. Cần chakra: 350
		RU 	саха создает электрический разряд. Требуется чакры: 350
		JP 	サハは放電を作る。チャクラ：350
		*/
								character3Skill2Description [0] = "saha creates an electric discharge. Need chakra: 350";
								// Cost 350, repeated in all six strings. This equals
								// character4Skill2's cost, and the two are separate literals, so
								// changing one does not change the other.
								character3Skill2Description [1] = "saha cria uma descarga elétrica. Precisa de chakra: 350";
								character3Skill2Description [2] = "saha menciptakan mengalirkan listrik. Butuh chakra: 350";
								character3Skill2Description [3] = "saha tạo ra sự phóng điện. Cần chakra: 350";
								character3Skill2Description [4] = "саха создает электрический разряд. Требуется чакры: 350";
								character3Skill2Description [5] = "サハは放電を作る。チャクラ：350";

								/*
		character3Skill3Name
		EN 	sahi's seal
		PT 	sahi's seal
		IN 	sahi's seal
		VN 	sahi's seal
		RU 	метка сахи
		JP 	サハの印
		*/
								character3Skill3Name [0] = "sahi's seal";
								character3Skill3Name [1] = "sahi's seal";
								character3Skill3Name [2] = "sahi's seal";
								character3Skill3Name [3] = "sahi's seal";
								character3Skill3Name [4] = "метка сахи";
								character3Skill3Name [5] = "サハの印";

								/*
		character3Skill3Description
		EN 	saha activates sahi's seal of ... for a long time. You must attack enemies. Need chakra: 650
		PT 	saha ativa selo amaldiçoado de  ... por um longo tempo. É necessário atacar os inimigos. Precisa de chakra: 650
		IN 	saha mengaktifkan segel terkutuk dari  ... untuk waktu yang lama. Anda harus menyerang musuh. Butuh chakra: 650
		VN 	saha kích hoạt chú ấn của ... trong một thời gian dài. Bạn phải tấn công kẻ thù. Cần chakra: 650
		RU 	саха активирует проклятую печать ... на длительное время. Вы должны сами атаковать. Требуется чакры: 650
		JP 	サハは呪印を使う。敵を攻めるはずだ。チャクラ：650
		*/
								character3Skill3Description [0] = "saha activates sahi's seal of ... for a long time. You must attack enemies. Need chakra: 650";
								// Cost 650, repeated in all six strings.
								character3Skill3Description [1] = "saha ativa selo amaldiçoado de  ... por um longo tempo. É necessário atacar os inimigos. Precisa de chakra: 650";
								character3Skill3Description [2] = "saha mengaktifkan segel terkutuk dari  ... untuk waktu yang lama. Anda harus menyerang musuh. Butuh chakra: 650";
								character3Skill3Description [3] = "saha kích hoạt chú ấn của ... trong một thời gian dài. Bạn phải tấn công kẻ thù. Cần chakra: 650";
								character3Skill3Description [4] = "саха активирует проклятую печать ... на длительное время. Вы должны сами атаковать. Требуется чакры: 650";
								character3Skill3Description [5] = "サハは呪印を使う。敵を攻めるはずだ。チャクラ：650";

								// character4
								/*
		character4Skill1Name
		EN 	charged chakra
		PT 	charged chakra
		IN 	charged chakra
		VN 	charged chakra
		RU 	заряженная чакра
		JP 	電動のチャクラ
		*/
								character4Skill1Name [0] = "charged chakra";
								character4Skill1Name [1] = "charged chakra";
								character4Skill1Name [2] = "charged chakra";
								character4Skill1Name [3] = "charged chakra";
								character4Skill1Name [4] = "заряженная чакра";
								character4Skill1Name [5] = "電動のチャクラ";

								/*
		character4Skill1Description
		EN 	hatashi creates an electric discharge. Need chakra: 200
		PT 	hatashi cria uma descarga elétrica. Precisa de chakra: 200
		IN 	hatashi menciptakan mengalirkan listrik. Butuh chakra: 200
		VN 	hatashi tạo ra sự phóng điện. Cần chakra: 200
		RU 	хаташи создает электрический разряд. Требуется чакры: 200
		JP 	ハタシは放電を作る。チャクラ：200
		*/
								character4Skill1Description [0] = "hatashi creates an electric discharge. Need chakra: 200";
								// Cost 200, repeated in all six strings. Apart from the character
								// name, the wording matches character3Skill2Description slot for
								// slot.
								character4Skill1Description [1] = "hatashi cria uma descarga elétrica. Precisa de chakra: 200";
								character4Skill1Description [2] = "hatashi menciptakan mengalirkan listrik. Butuh chakra: 200";
								character4Skill1Description [3] = "hatashi tạo ra sự phóng điện. Cần chakra: 200";
								character4Skill1Description [4] = "хаташи создает электрический разряд. Требуется чакры: 200";
								character4Skill1Description [5] = "ハタシは放電を作る。チャクラ：200";

								/*
		character4Skill2Name
		EN 	black hole
		PT 	black hole
		IN 	black hole
		VN 	black hole
		RU 	черная дыра
		JP 	神威
		*/
								character4Skill2Name [0] = "black hole";
								character4Skill2Name [1] = "black hole";
								character4Skill2Name [2] = "black hole";
								character4Skill2Name [3] = "black hole";
								character4Skill2Name [4] = "черная дыра";
								character4Skill2Name [5] = "神威";

								/*
		character4Skill2Description
		EN 	the enemies catching the eye are sucked by the black hole. Need chakra: 350
		PT 	os inimigos que travam o olho são sugados pelo buraco negro. Precisa de chakra: 350
		IN 	musuh menangkap mata yang tersedot oleh lubang hitam. Butuh chakra: 350
		VN 	những kẻ thù bắt mắt được hút bởi hố đen. Cần chakra: 350
		RU 	врагов затягивает в черную дыру, которую создает хаташи. Требуется чакры: 350
		JP 	ハタシの目を見る敵はブラックホールに吸い込まれる。チャクラ：350
		*/
								character4Skill2Description [0] = "the enemies catching the eye are sucked by the black hole. Need chakra: 350";
								// Cost 350, repeated in all six strings.
								character4Skill2Description [1] = "os inimigos que travam o olho são sugados pelo buraco negro. Precisa de chakra: 350";
								character4Skill2Description [2] = "musuh menangkap mata yang tersedot oleh lubang hitam. Butuh chakra: 350";
								character4Skill2Description [3] = "những kẻ thù bắt mắt được hút bởi hố đen. Cần chakra: 350";
								character4Skill2Description [4] = "врагов затягивает в черную дыру, которую создает хаташи. Требуется чакры: 350";
								character4Skill2Description [5] = "ハタシの目を見る敵はブラックホールに吸い込まれる。チャクラ：350";

								/*
		character4Skill3Name
		EN 	heavenly punishment
		PT 	heavenly punishment
		IN 	heavenly punishment
		VN 	heavenly punishment
		RU 	небесная кара
		JP 	冥罰
		*/
								character4Skill3Name [0] = "heavenly punishment";
								character4Skill3Name [1] = "heavenly punishment";
								character4Skill3Name [2] = "heavenly punishment";
								character4Skill3Name [3] = "heavenly punishment";
								character4Skill3Name [4] = "небесная кара";
								character4Skill3Name [5] = "冥罰";

								/*
		character4Skill3Description
		EN 	clouds are covering the skies and the severe thunderstorm full of lightnings begins. Need chakra: 750
		PT 	nuvens estão cobrindo o céu ea forte tempestade cheia de relâmpagos começa. Precisa de chakra: 750
		IN 	awan menutupi langit dan badai parah penuh kilat dimulai. Butuh chakra: 750
		VN 	mây đang bao phủ bầu trời và các cơn bão dữ dội đầy chớp nhoáng bắt đầu. Cần chakra: 750
		RU 	облака затягивают небо и врагов поражают молнии. Необходимо чакры: 750
		JP 	空が曇り、嵐が始まる。チャクラ：750
		*/
								character4Skill3Description [0] = "clouds are covering the skies and the severe thunderstorm full of lightnings begins. Need chakra: 750";
								// Cost 750, repeated in all six strings. This is the last group
								// Init fills. A new text appended after it also needs its
								// allocation line above.
								character4Skill3Description [1] = "nuvens estão cobrindo o céu ea forte tempestade cheia de relâmpagos começa. Precisa de chakra: 750";
								character4Skill3Description [2] = "awan menutupi langit dan badai parah penuh kilat dimulai. Butuh chakra: 750";
								character4Skill3Description [3] = "mây đang bao phủ bầu trời và các cơn bão dữ dội đầy chớp nhoáng bắt đầu. Cần chakra: 750";
								character4Skill3Description [4] = "облака затягивают небо и врагов поражают молнии. Необходимо чакры: 750";
								character4Skill3Description [5] = "空が曇り、嵐が始まる。チャクラ：750";
				}

}
