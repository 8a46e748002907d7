/*
 * Destroys any object tagged "ship" that enters this object's 2D trigger.
 */
using UnityEngine;

public class borderController : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("ship"))
        {
            Destroy(collision.gameObject);
        }
    }
}
