/*
 * Destroys any colliding object tagged "birds" or "player" and leaves every other object alone.
 */
using UnityEngine;

public class loverCollider : MonoBehaviour
{

    
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "birds")
        {
            Destroy(col.gameObject);
        }

        if (col.gameObject.tag == "player")
        {
            Destroy(col.gameObject);
        }
    }
}
