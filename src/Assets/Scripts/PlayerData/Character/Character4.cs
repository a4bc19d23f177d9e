/// <summary>
/// A Character loaded from its own DataSaver entries and Localizer texts, with a character price of
/// 250000. Each setter assigns the base field and then saves the value, so the base upgrade methods
/// persist through these overrides. Only the shown skill numbers 0, 1 and 2 are mapped.
/// </summary>
public class Character4 : Character
{
  /// <summary>
  /// TEN is 0.39, the tenth ShotTime constant. GetTimeSpeedPrice prices each step after it up to
  /// FOURTEEN, and ImproveTimeSpeed moves it one constant per call up to FIFTEEN.
  /// </summary>
  public const float defaultTimeShot = ShotTime.TEN;
  public const float defaultHP = 150f;
  public const float defaultChakraVolume = 700f;
  public const int defaultChakraSpeed = 6;

  public Character4()
    : base()
  {
    _isAllow = DataSaver.IsAllowKakashi;
    _timeShot = DataSaver.KakashiTimeShot;
    _HP = DataSaver.KakashiHP;
    _chakraVolume = DataSaver.KakashiChakraVolume;
    _chakraSpeed = DataSaver.KakashiChakraSpeed;
    // A saved chakra speed of 0 becomes 6 in memory. GetChakraSpeedPrice then gives 140000, and
    // ImproveChakraSpeed can raise it four more times before the cap of 10.
    if (_chakraSpeed == 0)
    {
      _chakraSpeed = defaultChakraSpeed;
    }
    _isSkill1Allow = DataSaver.IsAllowKakashiSkill1;
    _isSkill2Allow = DataSaver.IsAllowKakashiSkill2;
    _isSkill3Allow = DataSaver.IsAllowKakashiSkill3;

    _skill1Name = Localizer.Character4Skill1Name;
    _skill1Description = Localizer.Character4Skill1Description;

    _skill2Name = Localizer.Character4Skill2Name;
    _skill2Description = Localizer.Character4Skill2Description;

    _skill3Name = Localizer.Character4Skill3Name;
    _skill3Description = Localizer.Character4Skill3Description;

    _characterPrice = 250000;
    _skillPrice1 = 200000;
    _skillPrice2 = 100000;
    _skillPrice3 = 500000;

    // Change in Localizer too
    skill1NeedChakra = 200;
    skill2NeedChakra = 350;
    skill3NeedChakra = 750;
  }

  public override void SetIsAllow(bool isAllow)
  {
    _isAllow = isAllow;
    DataSaver.IsAllowKakashi = _isAllow;
  }

  public override void SetTimeShot(float timeShot)
  {
    _timeShot = timeShot;
    DataSaver.KakashiTimeShot = _timeShot;
  }

  public override void SetHP(float HP)
  {
    _HP = HP;
    DataSaver.KakashiHP = _HP;
  }

  public override void SetChakraVolume(float chakraVolume)
  {
    _chakraVolume = chakraVolume;
    DataSaver.KakashiChakraVolume = _chakraVolume;
  }

  public override void SetChakraSpeed(int chakraSpeed)
  {
    _chakraSpeed = chakraSpeed;
    DataSaver.KakashiChakraSpeed = _chakraSpeed;
  }

  public override void SetIsSkillAllow(int skillNumber, bool value)
  {
    switch (skillNumber)
    {
      case 0:
        _isSkill1Allow = value;
        DataSaver.IsAllowKakashiSkill1 = _isSkill1Allow;
        break;

      case 1:
        _isSkill2Allow = value;
        DataSaver.IsAllowKakashiSkill2 = _isSkill2Allow;
        break;

      case 2:
        _isSkill3Allow = value;
        DataSaver.IsAllowKakashiSkill3 = _isSkill3Allow;
        break;
    }
  }
}
