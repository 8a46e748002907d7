/*
 * Turns the assigned ship around its z axis at one degree per second of game time while the active
 * scene is named "Map". The loop ends once the scene changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class rotateShip : MonoBehaviour
{
    public GameObject ship;
    private IEnumerator rotateObject()
    {
        while (SceneManager.GetActiveScene().name == "Map")
        {
            yield return new WaitForEndOfFrame();
            // While time scale is zero, deltaTime is zero, so the ship stops turning.
            ship.transform.Rotate(new Vector3(0f, 0f, 1f) * Time.deltaTime);
        }
    }
    void Start()
    {
        StartCoroutine(rotateObject());
    }
}
