using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Кнопки в игре
/// </summary>
public class UserInterface : MonoBehaviour
{
    public static bool isRestart; //Перезапуск сразу в игру

    public CharacterController characterController;

    /// <summary>
    /// Нажали прыжок: на земле прыжок, в воздухе сальто
    /// </summary>
    public void Action_JumpDown()
    {
        if (characterController.isGrounded)
            characterController.API_Jump(true);
        else
            characterController.API_JumpSalto();
    }

    /// <summary>
    /// Отпустили прыжок
    /// </summary>
    public void Action_JumpUp()
    {
        characterController.API_Jump(false);
    }

    public void Action_Shot()
    {
        characterController.API_Shot();
    }

    /// <summary>
    /// Удар Сакуры (третий скилл): начатый удар убивает всех видимых живых врагов
    /// </summary>
    public void Action_ShotSakura()
    {
        bool isShot = characterController.isSakuraSkill3Shot;
        characterController.API_Shot();
        if (isShot || !characterController.isSakuraSkill3Shot)
            return;
        foreach (Enemy enemy in FindObjectsOfType<Enemy>())
            if (enemy.isVisible && !enemy.isDie)
                enemy.API_DieSakura();
    }

    /// <summary>
    /// Заново
    /// </summary>
    public void Action_Retry()
    {
        isRestart = true;
        StaticReseter.ResetAll();
        SceneManager.LoadScene("Game");
    }
}
