/// <summary>
/// A Character whose constructor loads flag, stats and skill flags from its own DataSaver entries,
/// and names and descriptions from Localizer. It then sets a character price of 20000, skill prices
/// and chakra costs. The overridden setters update the field and save the same value to DataSaver,
/// which is how the base Improve methods make upgrades last.
/// </summary>
public class Character2 : Character
{
  public const float defaultTimeShot = ShotTime.TWO;
  public const float defaultHP = 40f;
  public const float defaultChakraVolume = MAX_CHAKRA_VOLUME / 5f;
  public const int defaultChakraSpeed = 2;

  public Character2()
    : base()
  {
    _isAllow = DataSaver.IsAllowSakura;
    _timeShot = DataSaver.SakuraTimeShot;
    _HP = DataSaver.SakuraHP;
    _chakraVolume = DataSaver.SakuraChakraVolume;
    _chakraSpeed = DataSaver.SakuraChakraSpeed;
    // A saved 0 falls back to defaultChakraSpeed (2) without being written back. TimeShot, HP and
    // chakra volume are used exactly as saved.
    if (_chakraSpeed == 0)
    {
      _chakraSpeed = defaultChakraSpeed;
    }
    _isSkill1Allow = DataSaver.IsAllowSakuraSkill1;
    _isSkill2Allow = DataSaver.IsAllowSakuraSkill2;
    _isSkill3Allow = DataSaver.IsAllowSakuraSkill3;

    _skill1Name = Localizer.Character2Skill1Name;
    _skill1Description = Localizer.Character2Skill1Description;

    _skill2Name = Localizer.Character2Skill2Name;
    _skill2Description = Localizer.Character2Skill2Description;

    _skill3Name = Localizer.Character2Skill3Name;
    _skill3Description = Localizer.Character2Skill3Description;

    _characterPrice = 20000;
    _skillPrice1 = 30000;
    _skillPrice2 = 90000;
    _skillPrice3 = 300000;

    // Change in Localizer too
    skill1NeedChakra = 150;
    skill2NeedChakra = 400;
    skill3NeedChakra = 700;
  }

  public override void SetIsAllow(bool isAllow)
  {
    _isAllow = isAllow;
    DataSaver.IsAllowSakura = _isAllow;
  }

  public override void SetTimeShot(float timeShot)
  {
    _timeShot = timeShot;
    DataSaver.SakuraTimeShot = _timeShot;
  }

  public override void SetHP(float HP)
  {
    _HP = HP;
    DataSaver.SakuraHP = _HP;
  }

  public override void SetChakraVolume(float chakraVolume)
  {
    _chakraVolume = chakraVolume;
    DataSaver.SakuraChakraVolume = _chakraVolume;
  }

  public override void SetChakraSpeed(int chakraSpeed)
  {
    _chakraSpeed = chakraSpeed;
    DataSaver.SakuraChakraSpeed = _chakraSpeed;
  }

  /// <summary>
  /// Numbers 0, 1 and 2 select the first, second and third skill flag; any other number leaves
  /// every field and saved entry untouched.
  /// </summary>
  public override void SetIsSkillAllow(int skillNumber, bool value)
  {
    switch (skillNumber)
    {
      case 0:
        _isSkill1Allow = value;
        DataSaver.IsAllowSakuraSkill1 = _isSkill1Allow;
        break;

      case 1:
        _isSkill2Allow = value;
        DataSaver.IsAllowSakuraSkill2 = _isSkill2Allow;
        break;

      case 2:
        _isSkill3Allow = value;
        DataSaver.IsAllowSakuraSkill3 = _isSkill3Allow;
        break;
    }
  }
}
