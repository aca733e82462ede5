/*
 * Runs the menu screen. Start looks up four Canvas children and hides all but the main menu. The
 * button handlers switch panels, open a store page, or quit. The play handlers show the loading
 * text and load the game scene.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
    public GameObject modifiyeMenu;
    public GameObject mainMenu;
    public GameObject gameMode;
    public GameObject loadText;
    void Start () {
        // GameObject.Find skips inactive objects, so these four must be active when the scene
        // opens.
        loadText =GameObject.Find("Canvas/loading");
        mainMenu = GameObject.Find("Canvas/mainmenu");
        modifiyeMenu = GameObject.Find("Canvas/modifiyemenu");
        gameMode = GameObject.Find("Canvas/gamemode");
        modifiyeMenu.SetActive(false);
        gameMode.SetActive(false);
        loadText.SetActive(false);
	}
   public void StartGame()
    {
        mainMenu.SetActive(false);
        modifiyeMenu.SetActive(true);
       

    }
   public void RateGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.cyneno.arabamodifiye");
    }
    public void QuitGame()
    {
        Application.Quit();
    }
    public void PlayGame()
    {
        loadText.SetActive(true);
        Application.LoadLevel("game");
    }
    public void PlayOnline()
    {
        // PlayOnline and PlayDrift do exactly what PlayGame does.
        loadText.SetActive(true);
        Application.LoadLevel("game");
    }
    public void PlayDrift()
    {
        loadText.SetActive(true);
        Application.LoadLevel("game");
    }
}
