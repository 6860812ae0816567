/*
 * Public Retry loads the scene named lobby through SceneManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RetryGame : MonoBehaviour
{
    public void Retry()
    {
        SceneManager.LoadScene("lobby");
    }
}
