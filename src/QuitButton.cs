/*
 * Public quitGame closes the running application through Application.Quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class QuitButton : MonoBehaviour
{
    public void quitGame()
    {
        Application.Quit();
    }
}
