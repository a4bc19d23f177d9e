/// <summary>
/// A Character backed by its own set of DataSaver entries. The constructor copies the saved flag,
/// stats and skill flags into the base fields, takes skill names and descriptions from Localizer,
/// and fixes prices and chakra costs. Each setter assigns its field and writes the same value back,
/// so base upgrades such as ImproveHP persist. Skill numbers outside 0..2 change nothing.
/// </summary>
public class Character1 : Character
{
  public const float defaultTimeShot = ShotTime.ONE;
  public const float defaultHP = 30f;
  public const float defaultChakraVolume = MAX_CHAKRA_VOLUME / 5f;
  public const int defaultChakraSpeed = 1;

  public Character1()
    : base()
  {
    _isAllow = DataSaver.IsAllowNaruto;
    _timeShot = DataSaver.NarutoTimeShot;
    _HP = DataSaver.NarutoHP;
    _chakraVolume = DataSaver.NarutoChakraVolume;
    _chakraSpeed = DataSaver.NarutoChakraSpeed;
    // A saved chakra speed of 0 counts as unset and becomes defaultChakraSpeed (1) in memory only;
    // DataSaver keeps 0 until SetChakraSpeed runs. Other saved values have no such fallback.
    if (_chakraSpeed == 0)
    {
      _chakraSpeed = defaultChakraSpeed;
    }
    _isSkill1Allow = DataSaver.IsAllowNarutoSkill1;
    _isSkill2Allow = DataSaver.IsAllowNarutoSkill2;
    _isSkill3Allow = DataSaver.IsAllowNarutoSkill3;

    _skill1Name = Localizer.Character1Skill1Name;
    _skill1Description = Localizer.Character1Skill1Description;

    _skill2Name = Localizer.Character1Skill2Name;
    _skill2Description = Localizer.Character1Skill2Description;

    _skill3Name = Localizer.Character1Skill3Name;
    _skill3Description = Localizer.Character1Skill3Description;

    // GetSkillPrice returns these three prices for skill numbers 0, 1 and 2.
    _characterPrice = 0;
    _skillPrice1 = 10000;
    _skillPrice2 = 250000;
    _skillPrice3 = 500000;

    // Change in Localizer too
    skill1NeedChakra = 100;
    skill2NeedChakra = 300;
    skill3NeedChakra = 800;
  }

  public override void SetIsAllow(bool isAllow)
  {
    _isAllow = isAllow;
    DataSaver.IsAllowNaruto = _isAllow;
  }

  public override void SetTimeShot(float timeShot)
  {
    _timeShot = timeShot;
    DataSaver.NarutoTimeShot = _timeShot;
  }

  public override void SetHP(float HP)
  {
    _HP = HP;
    DataSaver.NarutoHP = _HP;
  }

  public override void SetChakraVolume(float chakraVolume)
  {
    _chakraVolume = chakraVolume;
    DataSaver.NarutoChakraVolume = _chakraVolume;
  }

  public override void SetChakraSpeed(int chakraSpeed)
  {
    _chakraSpeed = chakraSpeed;
    DataSaver.NarutoChakraSpeed = _chakraSpeed;
  }

  public override void SetIsSkillAllow(int skillNumber, bool value)
  {
    switch (skillNumber)
    {
      case 0:
        _isSkill1Allow = value;
        DataSaver.IsAllowNarutoSkill1 = _isSkill1Allow;
        break;

      case 1:
        _isSkill2Allow = value;
        DataSaver.IsAllowNarutoSkill2 = _isSkill2Allow;
        break;

      case 2:
        _isSkill3Allow = value;
        DataSaver.IsAllowNarutoSkill3 = _isSkill3Allow;
        break;
    }
  }
}
