/// <summary>
/// Each level is 0.038 below the one before, from 0.732 down to 0.2. Character compares TimeShot to
/// these by exact float equality, so every value must stay distinct and stored values must match
/// exactly.
/// </summary>
public class ShotTime
{
  // ONE = Character1.defaultTimeShot
  // -0.038f per level
  public const float ONE = 0.732f;

  // ONE + TWO = 1.426
  public const float TWO = 0.694f;

  // ONE + TWO + THREE = 2.082
  public const float THREE = 0.656f;

  // ONE + TWO + THREE + FOUR = 2.7
  public const float FOUR = 0.618f;

  // ONE + ... + FIVE = 3.28
  public const float FIVE = 0.58f;

  // ONE + ... + SIX = 3.822
  public const float SIX = 0.542f;

  // ONE + ... + SEVEN = 4.326
  public const float SEVEN = 0.504f;

  // ONE + ... + EIGHT = 4.792
  public const float EIGHT = 0.466f;

  // ONE + ... + NINE = 5.22
  public const float NINE = 0.428f;

  // ONE + ... + TEN = 5.61
  public const float TEN = 0.39f;

  // ONE + ... + ELEVEN = 5.962
  public const float ELEVEN = 0.352f;

  // ONE + ... + TWELVE = 6.276
  public const float TWELVE = 0.314f;

  // ONE + ... + THIRTEEN = 6.552
  public const float THIRTEEN = 0.276f;

  // ONE + ... + FOURTEEN = 6.79
  public const float FOURTEEN = 0.238f;

  // ONE + ... + FIFTEEN = 6.99
  public const float FIFTEEN = 0.2f;
}
