/*
 * Closes the running application when Quit is called, for example from a button.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour
{
    public void Quit()
    {
        Application.Quit();
    }
}
