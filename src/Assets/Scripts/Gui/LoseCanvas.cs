/*
 * Runs the end-of-run screen: the player either doubles the run's coins by watching a rewarded
 * video or keeps them, and both paths add the coins to the saved total and swap the doubling panel
 * for the result panel. Action_Home resets the run state from the selected character's stats and
 * reloads the Game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoseCanvas : MonoBehaviour
{
    public Menu menu;
    public GameObject twiseCanvas;
    public GameObject loseCanvas; //Обычный канвас
    public GameObject noInternetCanvas; //Если нет интернет соединения
    public Text textMoney;
    /// <summary>
    /// Нажали удвоить монетки
    /// </summary>
    public void Action_YesTwise()
    {
        // The callback is assigned before the show attempt, so doubling happens only when the
        // video finishes; if the video can't be shown, only the no-internet panel opens.
        AdsController.Instance().onVideoFinished = _YesTwise;
        if (!AdsController.Instance().TryToShowVideoBanner())
        {
            noInternetCanvas.SetActive(true);
        }
    }

    /// <summary>
    /// Удвоение монеток
    /// </summary>
    private void _YesTwise()
    {
        // Doubling comes before saving, so 15 run coins become 30 and the saved total rises by 30.
        GameData.money *= 2;
        DataSaver.Money += GameData.money;
        textMoney.text = GameData.money + string.Empty;
        twiseCanvas.SetActive(false);
        loseCanvas.SetActive(true);
    }

    /// <summary>
    /// Нажали закрыть канвас без интернета
    /// </summary>
    public void Action_CloseInternetConnection()
    {
        noInternetCanvas.SetActive(false);
    }

    /// <summary>
    /// Нажали не удвоить монетки
    /// </summary>
    public void Action_NoTwise()
    {
        DataSaver.Money += GameData.money;
        textMoney.text = GameData.money + string.Empty;
        twiseCanvas.SetActive(false);
        loseCanvas.SetActive(true);
    }

    /// <summary>
    /// Перезапуск игры
    /// </summary>
    public void Action_Home()
    {
        AdsController.Instance().TryToShowLargeBanner();
        GameData.money = 0;
        GameData.scored = 0;
        GameData.killed = 0;
        GameData.isLose = false;
        // HP and chakra are refilled to the maximums of the character stored in
        // DataSaver.SelectedCharacter.
        GameData._maxHP = menu._characters[DataSaver.SelectedCharacter].HP;
        GameData._currentHP = GameData._maxHP;
        GameData._maxChakra = menu._characters[DataSaver.SelectedCharacter].ChakraVolume;
        GameData._currentChakra = GameData._maxChakra;
        SceneManager.LoadScene("Game");
    }
}
