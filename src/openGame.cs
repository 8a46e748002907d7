/*
 * Loads the scene named "Map" in place of the current one when OpenGame is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class openGame : MonoBehaviour
{
    public void OpenGame()
    {
        SceneManager.LoadScene("Map");
    }
}
