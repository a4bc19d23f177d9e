/*
 * Serves saved settings and per-character progress as static properties, each backed by a nullable
 * static field and a fixed string key. A getter passes its key, the current field and a default to
 * the inherited _LoadValue. It stores the result back in the field and returns its Value. A setter
 * passes its key, the field and the new value to _UpdateValue, which must assign the field because
 * the field is passed as out. The fields are static, so every caller in the process reads and
 * writes the same values.
 */
using UnityEngine;

/// <summary>
/// The static accessors call _UpdateValue and _LoadValue without qualification, so both resolve to
/// static members inherited from DataSaverHelper.
/// </summary>
public class DataSaver : DataSaverHelper
{
    /// <summary>
    /// Every field starts null and is touched only by its own property's getter and setter. That
    /// property pair is the single place to read or change each value.
    /// </summary>
    private static int? _record = null;
    private static int? _selectedCharacter= null;
    private static int? _money = null;
    private static bool? _isSound = null;
    private static int? _language = null;
    private static int? _lastRatingShow = null;
    private static int? _lastAdsShow = null;
    private static bool? _isTutorialShowed = null;
    private static bool? _isFirstLaunch = null;
    /// <summary>
    /// Naruto, Sakura, Sasuke and Kakashi each get the same eight fields: an unlock flag, TimeShot,
    /// HP and ChakraVolume as float, ChakraSpeed as int, and three skill flags.
    /// </summary>
    private static bool? _isAllowNaruto = null;
    private static float? _narutoTimeShot = null;
    private static float? _narutoHP = null;
    private static float? _narutoChakraVolume = null;
    private static int? _narutoChakraSpeed = null;
    private static bool? _isAllowNarutoSkill1 = null;
    private static bool? _isAllowNarutoSkill2 = null;
    private static bool? _isAllowNarutoSkill3 = null;
    private static bool? _isAllowSakura = null;
    private static float? _sakuraTimeShot = null;
    private static float? _sakuraHP = null;
    private static float? _sakuraChakraVolume = null;
    private static int? _sakuraChakraSpeed = null;
    private static bool? _isAllowSakuraSkill1 = null;
    private static bool? _isAllowSakuraSkill2 = null;
    private static bool? _isAllowSakuraSkill3 = null;
    private static bool? _isAllowSasuke = null;
    private static float? _sasukeTimeShot = null;
    private static float? _sasukeHP = null;
    private static float? _sasukeChakraVolume = null;
    private static int? _sasukeChakraSpeed = null;
    private static bool? _isAllowSasukeSkill1 = null;
    private static bool? _isAllowSasukeSkill2 = null;
    private static bool? _isAllowSasukeSkill3 = null;
    private static bool? _isAllowKakashi = null;
    private static float? _kakashiTimeShot = null;
    private static float? _kakashiHP = null;
    private static float? _kakashiChakraVolume = null;
    private static int? _kakashiChakraSpeed = null;
    private static bool? _isAllowKakashiSkill1 = null;
    private static bool? _isAllowKakashiSkill2 = null;
    private static bool? _isAllowKakashiSkill3 = null;

    /// <summary>
    /// The getters below end with .Value, which throws InvalidOperationException if _LoadValue
    /// hands back null. Each property therefore relies on _LoadValue producing a value, using the
    /// supplied default, here 0, when needed.
    /// </summary>
    public static int Record
    {
        set { _UpdateValue("_record", out _record, value); }
        // Writing the result back into _record means later reads pass the loaded value, rather
        // than null, into _LoadValue.
        get { _record = _LoadValue("_record", _record, 0); return _record.Value; }
    }
	
	public static int SelectedCharacter
    {
        // Both accessors share the key "_selectedCharacter". Renaming it in one accessor only
        // would make reads and writes use different entries.
        set { _UpdateValue("_selectedCharacter", out _selectedCharacter, value); }
        get { _selectedCharacter = _LoadValue("_selectedCharacter", _selectedCharacter, 0); return _selectedCharacter.Value; }
    }
	
	public static int Money
    {
        // The key "Money2" differs from the field and property names. Both accessors use it, so
        // any change must be made in both, and a new key would no longer match values stored under
        // "Money2".
        set { _UpdateValue("Money2", out _money, value); }
        get { _money = _LoadValue("Money2", _money, 0); return _money.Value; }
    }
	
	public static int LastRatingShow
	{
	    // LastRatingShow and LastAdsShow are plain int values that fall back to 0. Nothing in this
	    // class limits what may be stored in them.
	    set { _UpdateValue("_lastRatingShow", out _lastRatingShow, value); }
	    get { _lastRatingShow = _LoadValue("_lastRatingShow", _lastRatingShow, 0); return _lastRatingShow.Value; }
	}
	
	public static int LastAdsShow
	{
	    set { _UpdateValue("_lastAdsShow", out _lastAdsShow, value); }
	    get { _lastAdsShow = _LoadValue("_lastAdsShow", _lastAdsShow, 0); return _lastAdsShow.Value; }
	}

    public static bool IsSound
    {
        set { _UpdateValue("_isSound", out _isSound, value); }
        // Sound falls back to true, so it reads as on until something sets it to false.
        get { _isSound = _LoadValue("_isSound", _isSound, true); return _isSound.Value; }
    }
	public static int Language
	{
        set{_UpdateValue ("_language", out _language, value);}
		// Language falls back to -1, unlike the other int properties, which fall back to 0 or to a
		// character default.
		get{_language = _LoadValue ("_language", _language, -1);return _language.Value;}
	}
    public static bool IsTutorialShowed
    {
        set{_UpdateValue ("_isTutorialShowed", out _isTutorialShowed, value);}
        // The tutorial flag falls back to false, so the getter reports false until a setter call
        // stores true.
        get{_isTutorialShowed = _LoadValue ("_isTutorialShowed", _isTutorialShowed, false);return _isTutorialShowed.Value;}
    }
	public static bool IsFirstLaunch
    {
        // The key "_isFirstLaungh" is spelled differently from the property name. Both accessors
        // share this exact string, so keep them identical.
        set { _UpdateValue("_isFirstLaungh", out _isFirstLaunch, value); }
        // The default is true, so every read returns true until the setter stores false.
        get { _isFirstLaunch = _LoadValue("_isFirstLaungh", _isFirstLaunch, true); return _isFirstLaunch.Value; }
    }
	public static bool IsAllowNaruto
    {
        set { _UpdateValue("_isAllowNaruto", out _isAllowNaruto, value); }
        // Naruto is the only character whose unlock flag falls back to true. Sakura, Sasuke and
        // Kakashi fall back to false.
        get { _isAllowNaruto = _LoadValue("_isAllowNaruto", _isAllowNaruto, true); return _isAllowNaruto.Value; }
    }
	public static float NarutoTimeShot
    {
        set { _UpdateValue("_narutoTimeShot", out _narutoTimeShot, value); }
        // Naruto's stats fall back to static defaults on Character1. Sakura's use Character2,
        // Sasuke's use Character3 and Kakashi's use Character4.
        get { _narutoTimeShot = _LoadValue("_narutoTimeShot", _narutoTimeShot, Character1.defaultTimeShot); return _narutoTimeShot.Value; }
    }
	public static float NarutoHP
    {
        set { _UpdateValue("_narutoHP", out _narutoHP, value); }
        // HP falls back to Character1.defaultHP. Once a value is stored or loaded, that default is
        // no longer consulted through the field.
        get { _narutoHP = _LoadValue("_narutoHP", _narutoHP, Character1.defaultHP); return _narutoHP.Value; }
    }
	public static float NarutoChakraVolume
    {
        set { _UpdateValue("_narutoChakraVolume", out _narutoChakraVolume, value); }
        get { _narutoChakraVolume = _LoadValue("_narutoChakraVolume", _narutoChakraVolume, Character1.defaultChakraVolume); return _narutoChakraVolume.Value; }
    }
	public static int NarutoChakraSpeed
    {
        set { _UpdateValue("_narutoChakraSpeed", out _narutoChakraSpeed, value); }
        // ChakraSpeed is int for every character, so Character1.defaultChakraSpeed has to serve as
        // the int default here, while the other three stats take float defaults.
        get { _narutoChakraSpeed = _LoadValue("_narutoChakraSpeed", _narutoChakraSpeed, Character1.defaultChakraSpeed); return _narutoChakraSpeed.Value; }
    }
	public static bool IsAllowNarutoSkill1
    {
        set { _UpdateValue("_isAllowNarutoSkill1", out _isAllowNarutoSkill1, value); }
        // Skill1 falls back to true for all four characters.
        get { _isAllowNarutoSkill1 = _LoadValue("_isAllowNarutoSkill1", _isAllowNarutoSkill1, true); return _isAllowNarutoSkill1.Value; }
    }
	public static bool IsAllowNarutoSkill2
    {
        set { _UpdateValue("_isAllowNarutoSkill2", out _isAllowNarutoSkill2, value); }
        // Skill2 falls back to false for Naruto, Sakura and Sasuke, but to true for Kakashi.
        get { _isAllowNarutoSkill2 = _LoadValue("_isAllowNarutoSkill2", _isAllowNarutoSkill2, false); return _isAllowNarutoSkill2.Value; }
    }
	public static bool IsAllowNarutoSkill3
    {
        set { _UpdateValue("_isAllowNarutoSkill3", out _isAllowNarutoSkill3, value); }
        // Skill3 falls back to false for every character.
        get { _isAllowNarutoSkill3 = _LoadValue("_isAllowNarutoSkill3", _isAllowNarutoSkill3, false); return _isAllowNarutoSkill3.Value; }
    }
	public static bool IsAllowSakura
    {
        set { _UpdateValue("_isAllowSakura", out _isAllowSakura, value); }
        // Sakura's unlock flag falls back to false, so she reads as locked until a setter call
        // stores true.
        get { _isAllowSakura = _LoadValue("_isAllowSakura", _isAllowSakura, false); return _isAllowSakura.Value; }
    }
	public static float SakuraTimeShot
    {
        set { _UpdateValue("_sakuraTimeShot", out _sakuraTimeShot, value); }
        // Sakura's stat properties mirror Naruto's, with keys prefixed "_sakura" and defaults
        // taken from Character2.
        get { _sakuraTimeShot = _LoadValue("_sakuraTimeShot", _sakuraTimeShot, Character2.defaultTimeShot); return _sakuraTimeShot.Value; }
    }
	public static float SakuraHP
    {
        set { _UpdateValue("_sakuraHP", out _sakuraHP, value); }
        get { _sakuraHP = _LoadValue("_sakuraHP", _sakuraHP, Character2.defaultHP); return _sakuraHP.Value; }
    }
	public static float SakuraChakraVolume
    {
        set { _UpdateValue("_sakuraChakraVolume", out _sakuraChakraVolume, value); }
        get { _sakuraChakraVolume = _LoadValue("_sakuraChakraVolume", _sakuraChakraVolume, Character2.defaultChakraVolume); return _sakuraChakraVolume.Value; }
    }
	public static int SakuraChakraSpeed
    {
        set { _UpdateValue("_sakuraChakraSpeed", out _sakuraChakraSpeed, value); }
        get { _sakuraChakraSpeed = _LoadValue("_sakuraChakraSpeed", _sakuraChakraSpeed, Character2.defaultChakraSpeed); return _sakuraChakraSpeed.Value; }
    }
	public static bool IsAllowSakuraSkill1 
    {
        set { _UpdateValue("_isAllowSakuraSkill1", out _isAllowSakuraSkill1, value); }
        // Like Naruto's, Sakura's first skill reads as allowed even while IsAllowSakura is false.
        // The two flags are stored independently.
        get { _isAllowSakuraSkill1 = _LoadValue("_isAllowSakuraSkill1", _isAllowSakuraSkill1, true); return _isAllowSakuraSkill1.Value; }
    }
	public static bool IsAllowSakuraSkill2
    {
        set { _UpdateValue("_isAllowSakuraSkill2", out _isAllowSakuraSkill2, value); }
        get { _isAllowSakuraSkill2 = _LoadValue("_isAllowSakuraSkill2", _isAllowSakuraSkill2, false); return _isAllowSakuraSkill2.Value; }
    }
	public static bool IsAllowSakuraSkill3
    {
        set { _UpdateValue("_isAllowSakuraSkill3", out _isAllowSakuraSkill3, value); }
        get { _isAllowSakuraSkill3 = _LoadValue("_isAllowSakuraSkill3", _isAllowSakuraSkill3, false); return _isAllowSakuraSkill3.Value; }
    }
	public static bool IsAllowSasuke
    {
        set { _UpdateValue("_isAllowSasuke", out _isAllowSasuke, value); }
        // Sasuke's unlock flag falls back to false, the same as Sakura's.
        get { _isAllowSasuke = _LoadValue("_isAllowSasuke", _isAllowSasuke, false); return _isAllowSasuke.Value; }
    }
	public static float SasukeTimeShot
    {
        set { _UpdateValue("_sasukeTimeShot", out _sasukeTimeShot, value); }
        // Sasuke's stat properties follow the same pattern, with keys prefixed "_sasuke" and
        // defaults from Character3.
        get { _sasukeTimeShot = _LoadValue("_sasukeTimeShot", _sasukeTimeShot, Character3.defaultTimeShot); return _sasukeTimeShot.Value; }
    }
	public static float SasukeHP
    {
        set { _UpdateValue("_sasukeHP", out _sasukeHP, value); }
        get { _sasukeHP = _LoadValue("_sasukeHP", _sasukeHP, Character3.defaultHP); return _sasukeHP.Value; }
    }
	public static float SasukeChakraVolume
    {
        set { _UpdateValue("_sasukeChakraVolume", out _sasukeChakraVolume, value); }
        get { _sasukeChakraVolume = _LoadValue("_sasukeChakraVolume", _sasukeChakraVolume, Character3.defaultChakraVolume); return _sasukeChakraVolume.Value; }
    }
	public static int SasukeChakraSpeed
    {
        set { _UpdateValue("_sasukeChakraSpeed", out _sasukeChakraSpeed, value); }
        // As with the other characters, SasukeChakraSpeed stays int while its sibling stats are
        // float.
        get { _sasukeChakraSpeed = _LoadValue("_sasukeChakraSpeed", _sasukeChakraSpeed, Character3.defaultChakraSpeed); return _sasukeChakraSpeed.Value; }
    }
	public static bool IsAllowSasukeSkill1 
    {
        set { _UpdateValue("_isAllowSasukeSkill1", out _isAllowSasukeSkill1, value); }
        get { _isAllowSasukeSkill1 = _LoadValue("_isAllowSasukeSkill1", _isAllowSasukeSkill1, true); return _isAllowSasukeSkill1.Value; }
    }
	public static bool IsAllowSasukeSkill2
    {
        set { _UpdateValue("_isAllowSasukeSkill2", out _isAllowSasukeSkill2, value); }
        get { _isAllowSasukeSkill2 = _LoadValue("_isAllowSasukeSkill2", _isAllowSasukeSkill2, false); return _isAllowSasukeSkill2.Value; }
    }
	public static bool IsAllowSasukeSkill3
    {
        set { _UpdateValue("_isAllowSasukeSkill3", out _isAllowSasukeSkill3, value); }
        get { _isAllowSasukeSkill3 = _LoadValue("_isAllowSasukeSkill3", _isAllowSasukeSkill3, false); return _isAllowSasukeSkill3.Value; }
    }
	public static bool IsAllowKakashi
    {
        set { _UpdateValue("_isAllowKakashi", out _isAllowKakashi, value); }
        // Kakashi's unlock flag falls back to false.
        get { _isAllowKakashi = _LoadValue("_isAllowKakashi", _isAllowKakashi, false); return _isAllowKakashi.Value; }
    }
	public static float KakashiTimeShot
    {
        set { _UpdateValue("_kakashiTimeShot", out _kakashiTimeShot, value); }
        // Kakashi's stats take their defaults from Character4, under keys prefixed "_kakashi".
        get { _kakashiTimeShot = _LoadValue("_kakashiTimeShot", _kakashiTimeShot, Character4.defaultTimeShot); return _kakashiTimeShot.Value; }
    }
	public static float KakashiHP
    {
        set { _UpdateValue("_kakashiHP", out _kakashiHP, value); }
        get { _kakashiHP = _LoadValue("_kakashiHP", _kakashiHP, Character4.defaultHP); return _kakashiHP.Value; }
    }
	public static float KakashiChakraVolume
    {
        set { _UpdateValue("_kakashiChakraVolume", out _kakashiChakraVolume, value); }
        get { _kakashiChakraVolume = _LoadValue("_kakashiChakraVolume", _kakashiChakraVolume, Character4.defaultChakraVolume); return _kakashiChakraVolume.Value; }
    }
	public static int KakashiChakraSpeed
    {
        set { _UpdateValue("_kakashiChakraSpeed", out _kakashiChakraSpeed, value); }
        get { _kakashiChakraSpeed = _LoadValue("_kakashiChakraSpeed", _kakashiChakraSpeed, Character4.defaultChakraSpeed); return _kakashiChakraSpeed.Value; }
    }
	public static bool IsAllowKakashiSkill1 
    {
        set { _UpdateValue("_isAllowKakashiSkill1", out _isAllowKakashiSkill1, value); }
        get { _isAllowKakashiSkill1 = _LoadValue("_isAllowKakashiSkill1", _isAllowKakashiSkill1, true); return _isAllowKakashiSkill1.Value; }
    }
	public static bool IsAllowKakashiSkill2
    {
        set { _UpdateValue("_isAllowKakashiSkill2", out _isAllowKakashiSkill2, value); }
        // This is the only Skill2 flag whose fallback is true. Changing it alters what players see
        // before anything has been stored.
        get { _isAllowKakashiSkill2 = _LoadValue("_isAllowKakashiSkill2", _isAllowKakashiSkill2, true); return _isAllowKakashiSkill2.Value; }
    }
	public static bool IsAllowKakashiSkill3
    {
        set { _UpdateValue("_isAllowKakashiSkill3", out _isAllowKakashiSkill3, value); }
        // Kakashi's Skill3 falls back to false, matching every other character's third skill.
        get { _isAllowKakashiSkill3 = _LoadValue("_isAllowKakashiSkill3", _isAllowKakashiSkill3, false); return _isAllowKakashiSkill3.Value; }
    }
}
