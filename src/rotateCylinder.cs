/*
 * Spins the assigned object around its z axis every frame while the active scene is named "Start
 * Menu". It also resets time scale to normal at startup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;

public class rotateCylinder : MonoBehaviour
{
    public GameObject obj;

    private IEnumerator Rotate()
    {
        while (SceneManager.GetActiveScene().name == "Start Menu")
        {
            Debug.Log(Time.deltaTime);
            // Waits for the frame to finish rendering, then turns the object by one degree per
            // second of game time.
            yield return new WaitForEndOfFrame();
            obj.transform.Rotate(new Vector3(0f, 0f, 1f) * Time.deltaTime);
        }
    }

    void Start()
    {
        StartCoroutine(Rotate());
        // Returning here from the pause menu leaves time scale at zero, which would make deltaTime
        // zero and stop the rotation.
        Time.timeScale = 1f;
    }


}
