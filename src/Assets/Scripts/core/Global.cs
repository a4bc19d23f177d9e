/// <summary>
/// Holds the Characters enum, whose values 0 to 3 are Naruto, Sakura, Sasuke and Kakashi.
/// </summary>
public static class Global
{
  // DataSaver.SelectedCharacter
  public enum Characters
  {
    Naruto, Sakura, Sasuke, Kakashi
  }
}
