/*
 * Spawns a random bird prefab at x -8.7 in one of three fixed lanes after waiting generateTime
 * seconds, and destroys each clone 4 seconds later. Each spawn restarts the waiting coroutine, so
 * spawning repeats for as long as the object lives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BirdsGenerator : MonoBehaviour
{
    public GameObject[] prefabs;
    public float generateTime;

    void Start()
    {
        StartCoroutine(generator());
    }

    
    void Update()
    {
        
    }

    IEnumerator generator()
    {
        yield return new WaitForSeconds(generateTime);

        spawn();
    }

    void spawn()
    {
        int bird = Random.Range(0, prefabs.Length);
        float[] y_points = { -3.27f, -2.55f, -1.83f };
        int lane = Random.Range(0, y_points.Length);

        Vector2 position = new Vector2(-8.7f, y_points[lane]);
        GameObject clone = Instantiate(prefabs[bird], position, prefabs[bird].transform.rotation);
        Destroy(clone, 4f);
        // Restarting the coroutine here keeps the spawn loop going; without it only one bird would
        // ever appear.
        StartCoroutine(generator());

    }
}
