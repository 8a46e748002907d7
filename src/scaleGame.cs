/*
 * Zooms the main orthographic camera with the mouse wheel, clamping its size to the configured
 * limits. When the wheel moves, it also glides the camera toward the cursor while keeping the view
 * inside the background sprite's bounds.
 */
using UnityEngine;

public class scaleGame : MonoBehaviour
{
    public SpriteRenderer background;
    public float zoomSpeed = 0.1f;//jak szybko sie przyblizac
    public float cameraMinSize = 0.01f;
    public float cameraMaxSize = 5f;
    public float scrollSpeed = 6f;
    private void ScaleByMouseScroll()
    {
        float zoomInput = Input.GetAxis("Mouse ScrollWheel");

        // Scrolling up zooms in. For example, size 3 with input 0.1 and speed 6 gives a new size
        // of 2.4.
        float newSize = Camera.main.orthographicSize - zoomInput * scrollSpeed;
        newSize = Mathf.Clamp(newSize, cameraMinSize, cameraMaxSize);
        Camera.main.orthographicSize = newSize;


        if (zoomInput != 0)
        {
            Vector3 targetPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            targetPosition.z = -10f;

            Vector3 currentPosition = Camera.main.transform.position;

            Bounds bounds = background.bounds;

            float cameraHeight = Camera.main.orthographicSize;
            // This is the half-width of the view. For example, size 2 on a 1920×1080 screen gives
            // about 3.56.
            float cameraWidth = cameraHeight * Screen.width / Screen.height;

            float maxX = bounds.max.x - cameraWidth;
            float minX = bounds.min.x + cameraWidth;
            float maxY = bounds.max.y - cameraHeight;
            float minY = bounds.min.y + cameraHeight;

            targetPosition.x = Mathf.Clamp(targetPosition.x, minX, maxX);
            targetPosition.y = Mathf.Clamp(targetPosition.y, minY, maxY);


            // Each scrolling frame covers only a zoomSpeed fraction (0.1 by default) of the
            // distance, so the pan is gradual.
            Vector3 newCameraPosition = Vector3.Lerp(currentPosition, targetPosition, zoomSpeed);
            Camera.main.transform.position = newCameraPosition;
        }
    }

    // Update is called once per frame
    void Update()
    {
        ScaleByMouseScroll();
    }
}
