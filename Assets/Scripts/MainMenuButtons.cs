/*
 * Button handlers that load scenes by name or quit the application.
 */
using UnityEngine;

public class MainMenuButtons : MonoBehaviour
{
    public virtual void StartGame()
    {
        // Time scale persists across scene loads, so it is reset here.
        Time.timeScale = 1f;
        Application.LoadLevel("gameScreen");
    }

    public virtual void ExitGame()
    {
        Debug.Log("Exiting game!!!");
        Application.Quit();
    }

    public virtual void BackToMenu()
    {
        Application.LoadLevel("menu");
    }

    public virtual void ViewHighscore()
    {
        Application.LoadLevel("highscore");
    }

    public virtual void Update()
    {
    }
}
