/// <summary>
/// Builds a Character from its own DataSaver entries and Localizer texts, with fixed prices and
/// chakra costs. Its setters keep each field and its saved entry equal by assigning one and then
/// writing the other, so every change made through the base class is stored. Skill flags are
/// indexed 0 to 2, as in the base class.
/// </summary>
public class Character3 : Character
{
  public const float defaultTimeShot = ShotTime.THREE;
  public const float defaultHP = 40f;
  /// <summary>
  /// Evaluates to 250, a quarter of MAX_CHAKRA_VOLUME.
  /// </summary>
  public const float defaultChakraVolume = MAX_CHAKRA_VOLUME / 4f;
  public const int defaultChakraSpeed = 2;

  public Character3()
    : base()
  {
    _isAllow = DataSaver.IsAllowSasuke;
    _timeShot = DataSaver.SasukeTimeShot;
    _HP = DataSaver.SasukeHP;
    _chakraVolume = DataSaver.SasukeChakraVolume;
    _chakraSpeed = DataSaver.SasukeChakraSpeed;
    // Only chakra speed has a fallback: a saved 0 becomes 2 here, while DataSaver still holds 0
    // until a setter stores a value.
    if (_chakraSpeed == 0)
    {
      _chakraSpeed = defaultChakraSpeed;
    }
    _isSkill1Allow = DataSaver.IsAllowSasukeSkill1;
    _isSkill2Allow = DataSaver.IsAllowSasukeSkill2;
    _isSkill3Allow = DataSaver.IsAllowSasukeSkill3;

    _skill1Name = Localizer.Character3Skill1Name;
    _skill1Description = Localizer.Character3Skill1Description;

    _skill2Name = Localizer.Character3Skill2Name;
    _skill2Description = Localizer.Character3Skill2Description;

    _skill3Name = Localizer.Character3Skill3Name;
    _skill3Description = Localizer.Character3Skill3Description;

    // The character price of 50000 is returned by CharacterPrice; the skill prices are read
    // through GetSkillPrice(0..2).
    _characterPrice = 50000;
    _skillPrice1 = 30000;
    _skillPrice2 = 100000;
    _skillPrice3 = 200000;

    // Change in Localizer too
    skill1NeedChakra = 180;
    skill2NeedChakra = 350;
    skill3NeedChakra = 650;
  }

  public override void SetIsAllow(bool isAllow)
  {
    _isAllow = isAllow;
    DataSaver.IsAllowSasuke = _isAllow;
  }

  public override void SetTimeShot(float timeShot)
  {
    _timeShot = timeShot;
    DataSaver.SasukeTimeShot = _timeShot;
  }

  public override void SetHP(float HP)
  {
    _HP = HP;
    DataSaver.SasukeHP = _HP;
  }

  public override void SetChakraVolume(float chakraVolume)
  {
    _chakraVolume = chakraVolume;
    DataSaver.SasukeChakraVolume = _chakraVolume;
  }

  public override void SetChakraSpeed(int chakraSpeed)
  {
    _chakraSpeed = chakraSpeed;
    DataSaver.SasukeChakraSpeed = _chakraSpeed;
  }

  public override void SetIsSkillAllow(int skillNumber, bool value)
  {
    switch (skillNumber)
    {
      case 0:
        _isSkill1Allow = value;
        DataSaver.IsAllowSasukeSkill1 = _isSkill1Allow;
        break;

      case 1:
        _isSkill2Allow = value;
        DataSaver.IsAllowSasukeSkill2 = _isSkill2Allow;
        break;

      case 2:
        _isSkill3Allow = value;
        DataSaver.IsAllowSasukeSkill3 = _isSkill3Allow;
        break;
    }
  }
}
