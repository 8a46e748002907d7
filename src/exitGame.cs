/*
 * Toggles pause with the Escape key. Pausing sets time scale to zero and shows the assigned panel,
 * and resuming sets it back to one and hides the panel. The isActive flag holds the current state
 * and decides which branch each key press takes.
 */
using UnityEngine;

public class exitGame : MonoBehaviour
{
    [SerializeField]
    GameObject pausePanel;
    [SerializeField]
    public bool isActive;
    // Start is called before the first frame update
    void Start()
    {
        // Starts with the panel hidden and the game unpaused, whatever values were set in the
        // Inspector.
        pausePanel.SetActive(false);
        isActive = false;   
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!isActive)
            {
                PauseGame();
            }
            else
            {
                ContinueGame();
            }
        }
    }
    void PauseGame()
    {

        Time.timeScale = 0f;
        pausePanel.SetActive(true);
        isActive = true;
    }
    void ContinueGame()
    {
        Time.timeScale = 1f;
        pausePanel.SetActive(false);

        isActive = false;
    }
}
