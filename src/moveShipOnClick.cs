/*
 * On each left mouse press, moves this object toward the clicked point in world space, flattened
 * onto the z = 0 plane.
 */
using UnityEngine;

public class moveShipOnClick : MonoBehaviour
{
    private void ChangePositionOnClick() //do mapy
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            touchPosition.z = 0f;
            // The interpolation factor is 55 times frame time. At 60 fps that is about 0.92, and
            // Lerp clamps factors above 1 to the target.
            transform.position = Vector3.Lerp(transform.position, touchPosition, 55 * Time.deltaTime);
        }
    }
    // Update is called once per frame
    void Update()
    {
        ChangePositionOnClick();
    }
}
