/// <summary>
/// options: TimeShot, HP, ChakraVolume, ChakraSpeed
/// </summary>
public abstract class Character
{
  /// <summary>
  /// Read through IsAllow; only subclasses write it, through SetIsAllow.
  /// </summary>
  protected bool _isAllow;

  /// <summary>
  /// Holds one of the ShotTime constants. The time-speed price and upgrade match it by exact float
  /// equality, so a value equal to none of them has no price and no upgrade.
  /// </summary>
  protected float _timeShot;
  protected float _HP;
  protected float _chakraVolume;
  protected int _chakraSpeed;

  protected bool _isSkill1Allow;
  protected bool _isSkill2Allow;
  protected bool _isSkill3Allow;

  /// <summary>
  /// HP and chakra volume are measured in twentieths of these caps: level = (int)(value / cap *
  /// 20). Upgrades therefore move HP in steps of 10 and chakra volume in steps of 50.
  /// </summary>
  public const float MAX_HP = 200f;
  public const float MAX_CHAKRA_VOLUME = 1000f;
  public const int MAX_CHAKRA_SPEED = 10;
  /// <summary>
  /// Chakra cost of each skill; set in the subclass constructors.
  /// </summary>
  public int skill1NeedChakra;
  public int skill2NeedChakra;
  public int skill3NeedChakra;

  protected string _skill1Name;
  protected string _skill1Description;

  protected string _skill2Name;
  protected string _skill2Description;

  protected string _skill3Name;
  protected string _skill3Description;

  protected int _characterPrice;
  protected int _skillPrice1;
  protected int _skillPrice2;
  protected int _skillPrice3;

  public bool IsAllow
  {
    get
    { return _isAllow; }
  }

  public float TimeShot
  {
    get
    { return _timeShot; }
  }

  public float HP
  {
    get
    { return _HP; }
  }

  public float ChakraVolume
  {
    get
    { return _chakraVolume; }
  }

  public int ChakraSpeed
  {
    get
    { return _chakraSpeed; }
  }

  public int CharacterPrice
  {
    get
    { return _characterPrice; }
  }

  /// <summary>
  /// skill1, skill2, skill3
  /// </summary>
  /// <param name="skillNumber">0 1 2</param>
  public bool IsSkillAllow(int skillNumber)
  {
    // Skill numbers are zero-based. Any number outside 0..2 returns false here, an empty string
    // from GetSkillName and GetSkillDescription, and 0 from GetSkillPrice.
    switch (skillNumber)
    {
      case 0:
        return _isSkill1Allow;

      case 1:
        return _isSkill2Allow;

      case 2:
        return _isSkill3Allow;
    }

    return false;
  }

  /// <summary>
  /// Each shown subclass implements these setters by assigning the field and writing the same value
  /// to DataSaver. The Improve methods call them, so upgrades are saved.
  /// </summary>
  public abstract void SetIsAllow(bool isAllow);

  public abstract void SetTimeShot(float timeShot);

  public abstract void SetHP(float HP);

  public abstract void SetChakraVolume(float chakraVolume);

  public abstract void SetChakraSpeed(int chakraSpeed);

  public abstract void SetIsSkillAllow(int skillNumber, bool value);

  public string GetSkillName(int skillNumber)
  {
    switch (skillNumber)
    {
      case 0:
        return _skill1Name;

      case 1:
        return _skill2Name;

      case 2:
        return _skill3Name;
    }

    return string.Empty;
  }

  public string GetSkillDescription(int skillNumber)
  {
    switch (skillNumber)
    {
      case 0:
        return _skill1Description;

      case 1:
        return _skill2Description;

      case 2:
        return _skill3Description;
    }

    return string.Empty;
  }

  public int GetSkillPrice(int skillNumber)
  {
    switch (skillNumber)
    {
      case 0:
        return _skillPrice1;

      case 1:
        return _skillPrice2;

      case 2:
        return _skillPrice3;
    }

    return 0;
  }

  //'Time speed' prices
  public int GetTimeSpeedPrice()
  {
    // Returns the cost of moving from the current ShotTime constant to the next one, from 200 at
    // ONE up to 250000 at FOURTEEN. FIFTEEN, the last constant, and any unmatched value fall
    // through to -1.
    if (TimeShot == ShotTime.ONE)
    {
      return 200;
    }
    else if (TimeShot == ShotTime.TWO)
    {
      return 400;
    }
    else if (TimeShot == ShotTime.THREE)
    {
      return 800;
    }
    else if (TimeShot == ShotTime.FOUR)
    {
      return 1600;
    }
    else if (TimeShot == ShotTime.FIVE)
    {
      return 3200;
    }
    else if (TimeShot == ShotTime.SIX)
    {
      return 6400;
    }
    else if (TimeShot == ShotTime.SEVEN)
    {
      return 12800;
    }
    else if (TimeShot == ShotTime.EIGHT)
    {
      return 25000;
    }
    else if (TimeShot == ShotTime.NINE)
    {
      return 50000;
    }
    else if (TimeShot == ShotTime.TEN)
    {
      return 80000;
    }
    else if (TimeShot == ShotTime.ELEVEN)
    {
      return 115000;
    }
    else if (TimeShot == ShotTime.TWELVE)
    {
      return 155000;
    }
    else if (TimeShot == ShotTime.THIRTEEN)
    {
      return 200000;
    }
    else if (TimeShot == ShotTime.FOURTEEN)
    {
      return 250000;
    }

    return -1;
  }

  // 'HP' prices
  public int GetHPPrice()
  {
    // The level is HP in twentieths of MAX_HP, truncated. For example, HP 100 gives (int)(100 /
    // 200 * 20) = 10 and a price of 47500. Level 0 and level 20 (HP 200) have no case and return
    // -1.
    switch ((int)(HP / MAX_HP * 20f))
    {
      case 1:
        return 120;

      case 2:
        return 240;

      case 3:
        return 480;

      case 4:
        return 960;

      case 5:
        return 2000;

      case 6:
        return 4000;

      case 7:
        return 8000;

      case 8:
        return 15000;

      case 9:
        return 30000;

      case 10:
        return 47500;

      case 11:
        return 67500;

      case 12:
        return 90000;

      case 13:
        return 115000;

      case 14:
        return 142500;

      case 15:
        return 172500;

      case 16:
        return 205000;

      case 17:
        return 240000;

      case 18:
        return 280000;

      case 19:
        return 350000;
    }

    return -1;
  }

  // 'Chakra volume' prices
  public int GetChakraVolumePrice()
  {
    // Uses the same level scheme and price table as HP, over MAX_CHAKRA_VOLUME. Volume 500 gives
    // level 10 and 47500; volume 1000 gives level 20 and -1.
    switch ((int)(_chakraVolume / MAX_CHAKRA_VOLUME * 20f))
    {
      case 1:
        return 120;

      case 2:
        return 240;

      case 3:
        return 480;

      case 4:
        return 960;

      case 5:
        return 2000;

      case 6:
        return 4000;

      case 7:
        return 8000;

      case 8:
        return 15000;

      case 9:
        return 30000;

      case 10:
        return 47500;

      case 11:
        return 67500;

      case 12:
        return 90000;

      case 13:
        return 115000;

      case 14:
        return 142500;

      case 15:
        return 172500;

      case 16:
        return 205000;

      case 17:
        return 240000;

      case 18:
        return 280000;

      case 19:
        return 350000;
    }

    return -1;
  }

  // 'Chakra Speed' price
  public int GetChakraSpeedPrice()
  {
    // Priced for speeds 1 through 9 only. At MAX_CHAKRA_SPEED (10), or any other value, the result
    // is -1.
    switch (_chakraSpeed)
    {
      case 1:
        return 10000;

      case 2:
        return 20000;

      case 3:
        return 40000;

      case 4:
        return 70000;

      case 5:
        return 100000;

      case 6:
        return 140000;

      case 7:
        return 170000;

      case 8:
        return 200000;

      case 9:
        return 250000;
    }

    return -1;
  }

  public void ImproveTimeSpeed()
  {
    // Moves TimeShot to the next, smaller ShotTime constant (0.038 lower) and saves it through
    // SetTimeShot. At FIFTEEN, or on a value matching no constant, nothing changes.
    if (TimeShot == ShotTime.FIFTEEN)
    {
      return;
    }
    else if (TimeShot == ShotTime.ONE)
    {
      SetTimeShot(ShotTime.TWO);
    }
    else if (TimeShot == ShotTime.TWO)
    {
      SetTimeShot(ShotTime.THREE);
    }
    else if (TimeShot == ShotTime.THREE)
    {
      SetTimeShot(ShotTime.FOUR);
    }
    else if (TimeShot == ShotTime.FOUR)
    {
      SetTimeShot(ShotTime.FIVE);
    }
    else if (TimeShot == ShotTime.FIVE)
    {
      SetTimeShot(ShotTime.SIX);
    }
    else if (TimeShot == ShotTime.SIX)
    {
      SetTimeShot(ShotTime.SEVEN);
    }
    else if (TimeShot == ShotTime.SEVEN)
    {
      SetTimeShot(ShotTime.EIGHT);
    }
    else if (TimeShot == ShotTime.EIGHT)
    {
      SetTimeShot(ShotTime.NINE);
    }
    else if (TimeShot == ShotTime.NINE)
    {
      SetTimeShot(ShotTime.TEN);
    }
    else if (TimeShot == ShotTime.TEN)
    {
      SetTimeShot(ShotTime.ELEVEN);
    }
    else if (TimeShot == ShotTime.ELEVEN)
    {
      SetTimeShot(ShotTime.TWELVE);
    }
    else if (TimeShot == ShotTime.TWELVE)
    {
      SetTimeShot(ShotTime.THIRTEEN);
    }
    else if (TimeShot == ShotTime.THIRTEEN)
    {
      SetTimeShot(ShotTime.FOURTEEN);
    }
    else if (TimeShot == ShotTime.FOURTEEN)
    {
      SetTimeShot(ShotTime.FIFTEEN);
    }
  }

  public void ImproveHP()
  {
    // The level is recomputed from HP rather than adding 10 to it, so an off-step value snaps to
    // the next multiple of 10. For example, HP 105 is level 10 and becomes 11 * 10 = 110. The
    // multiplier is MAX_CHAKRA_SPEED, which at 10 equals MAX_HP / 20.
    int value = (int)(HP / MAX_HP * 20f);
    // Only a level of exactly 20 (HP 200) stops here; any other level, including one above 20,
    // still gets +1.
    if (value == 20)
    {
      return;
    }
    SetHP((value + 1) * MAX_CHAKRA_SPEED);
  }

  public void ImproveChakraVolume()
  {
    // Steps of 50, which is MAX_CHAKRA_VOLUME / 20. For example, volume 200 is level 4 and becomes
    // 250; level 20 (volume 1000) returns unchanged.
    int value = (int)(_chakraVolume / MAX_CHAKRA_VOLUME * 20f);
    if (value == 20)
    {
      return;
    }
    SetChakraVolume((value + 1) * 50);
  }

  public void ImproveChakraSpeed()
  {
    if (_chakraSpeed == MAX_CHAKRA_SPEED)
    {
      return;
    }
    // The field is incremented before the call, so SetChakraSpeed receives and saves the new
    // value. For example, 9 becomes 10, and the next call returns at the cap.
    _chakraSpeed++;
    SetChakraSpeed(_chakraSpeed);
  }
}
