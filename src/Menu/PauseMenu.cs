/*
 * Toggles pause with the Escape key. Pausing freezes game time and shows the assigned menu object,
 * and resuming restores normal time and hides it. A shared static flag records the state, and
 * returning to the start scene works only while paused.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
namespace Menu
    {
    public class PauseMenu : MonoBehaviour
    {
        public GameObject pauseMenu;
        /// <summary>
        /// Static, so every instance shares it and it keeps its value across scene loads.
        /// </summary>
        public static bool isPaused;

        private void Pause()
        {
            Time.timeScale = 0f;
            pauseMenu.SetActive(true);
            isPaused = true;
        }
        private void Resume()
        {
            Time.timeScale = 1f;
            pauseMenu.SetActive(false);
            isPaused = false;
        }
        public void returnToMainMenu()
        {
            if(isPaused)
            {
                SceneManager.LoadScene("Start Menu");
            }
        }
        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Debug.Log(isPaused);
                if (!isPaused)
                {
                    Pause();
                }
                else
                {
                    Resume();
                }
            }
        }
        void Start()
        {
            // Starts hidden and unpaused, which also clears a paused value left over from an
            // earlier scene, since the flag is static.
            pauseMenu.SetActive(false);
            isPaused = false;
        }
        void Awake()
        {
        }
    }
}
