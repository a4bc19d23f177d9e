/*
 * Runs the start screen: a normal load shows the begin canvas, fades in an image after half a
 * second and then activates the UI elements. A restart skips this and sends the menu straight into
 * play. Buttons toggle a quit prompt and switch to or from the menu, updating the shared
 * current-scene value.
 */
using UnityEngine;
using UnityEngine.UI;

public class Begin : MonoBehaviour {

	public GameObject beginCanvas, quitCanvas;
	public Menu menu;
	public GameObject[] uiComponents;
	public Image spriteCanvas;

	bool _isShowInterface;

	void Awake () {
		if (UserInterface.isRestart) {
			GameData.currentScene = CurrentScene.GAME;
			// Cleared so the next load shows the start screen again.
			UserInterface.isRestart = false;
			beginCanvas.SetActive(false);
			enabled = false;
			menu.enabled = true;
			menu.MyRestartAwake ();
			menu.Action_Play();
		}
		else {
			GameData.currentScene = CurrentScene.BEGIN;
			beginCanvas.SetActive(true);
			_isShowInterface = false;
			Invoke ("_SwitchShowInterface", 0.5f);
		}
	}
	void Update () {
		_ShowInterface ();
	}

	void _ShowInterface() {
		if (!_isShowInterface) {
			return;
		}
		if (spriteCanvas.color.a < 1f) {
			// Alpha rises half a unit per second, so from zero full opacity takes about two
			// seconds.
			spriteCanvas.color = new Color(spriteCanvas.color.r, spriteCanvas.color.g,spriteCanvas.color.b, spriteCanvas.color.a + Time.deltaTime/2f);
		}
		else {
			foreach (GameObject uiComponent in uiComponents) {
				uiComponent.SetActive(true);
			}
			// Clearing the flag makes the activation run once.
			_isShowInterface = false;
		}
	}

	void _SwitchShowInterface () {
		_isShowInterface = true;
	}

	public void Action_Quit () {
		quitCanvas.SetActive(true);
	}
	public void Action_YesQuit () {
		Application.Quit ();
	}
	public void Action_NoQuit () {
		quitCanvas.SetActive (false);
	}

	public void Action_DePlay () {
		beginCanvas.SetActive(true);
		enabled = true;
		GameData.currentScene = CurrentScene.BEGIN;
	}
	public void Action_Play () {
		beginCanvas.SetActive(false);
		menu.enabled = true;
		menu.MyAwake ();
		// Disabling stops Update, so the fade logic no longer runs.
		enabled = false;
		GameData.currentScene = CurrentScene.MENU;
	}
}
