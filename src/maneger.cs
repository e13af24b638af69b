/*
 * Loads scene index 0 through Back or index 1 through StartGame, reloads the active scene by name
 * through Restart, or quits the application through Quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class maneger : MonoBehaviour
{
   
    public void Start()
    {
    }

    public void Back()
    {
        SceneManager.LoadScene(0);
    }

    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Quit()
    {
        Application.Quit();
    }


    public void StartGame()
    {
        SceneManager.LoadScene(1);
    }
}
