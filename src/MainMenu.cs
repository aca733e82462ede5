/*
 * Button handlers for the main menu: one loads the scene named Garage, one opens a fixed web page,
 * and one quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{

    public void StartGame()
    {
        Application.LoadLevel("Garage");
    }

    public void RateGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.cyneno.onlinemodifiyedrift");
    }
    public void QuitGame()
    {
        Application.Quit();
    }

}
