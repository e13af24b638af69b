/*
 * Moves its object rightward every frame, frame-rate independent, at speed units per second, or 10
 * when left at zero.
 */
using UnityEngine;

public class Bird : MonoBehaviour
{
    public float speed;
    void Start()
    {
        if(speed ==0)
        {
            speed = 10f;
        }
    }

    
    void Update()
    {
        transform.Translate(new Vector2(1f * Time.deltaTime * speed, 0f));
    }
}
