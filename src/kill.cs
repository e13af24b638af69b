/*
 * Destroys any colliding object that is tagged "player".
 */
using UnityEngine;

public class kill : MonoBehaviour
{
    
    void OnCollisionEnter2D(Collision2D col)
    {
        if(col.gameObject.tag == "player")
        {
            Destroy(col.gameObject);
        }
    }
}
