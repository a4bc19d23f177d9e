/// <summary>
/// Сцена (экран) игры
/// </summary>
public enum CurrentScene
{
    BEGIN, MENU, GAME
}
