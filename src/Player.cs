/*
 * Drives the player from input and collisions. Space or a left click sets a downward velocity.
 * Hitting a "birds" object plays a sound, spawns a short-lived particle, flips the player's
 * gravity upward, lets the bird fall and advances the score slider. Touching "lower" shows the
 * game-over panel, hides the player and plays the fail sound. Touching "upcollider" stops gravity.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Player : MonoBehaviour
{
    private Rigidbody2D rb;
    private AudioSource audio;
    public float jumpVelocity;
    public GameObject particle;

    public AudioClip winSound;
    public AudioClip failedSound;
    public AudioClip hitSound;

    public Slider scoreSlider;
    public Text scoreText;
    public GameObject GameOver;

    void Start()
    {
        GameOver.SetActive(false);
        // Values below 1 fall back to 50.
        if(jumpVelocity <1f)
        {
            jumpVelocity = 50f;

        }
        rb = GetComponent<Rigidbody2D>();
        audio = GetComponent<AudioSource>();
        audio.clip = winSound;
        audio.Play();


    }

    
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
        {
            jump();
        }
    }

    void jump()
    {
        // The minus sign makes the jump push the body downward, not up.
        rb.velocity =-Vector2.up * jumpVelocity;
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if(col.gameObject.tag=="lower")
        {
            death();
        }
        if (col.gameObject.tag == "birds")
        {
            audio.clip = hitSound;
            audio.Play();
            GameObject clone = Instantiate(particle, col.transform.position, particle.transform.rotation);
            Destroy(clone, 1f);
            rb.velocity = Vector2.zero;
            // Negative gravity pulls the player upward after a hit until the "upcollider" case
            // sets it to zero.
            rb.gravityScale = -1;
            col.gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;

           rb.AddForce(Vector2.up * 20f,ForceMode2D.Impulse);
            // The slider counts hits. At 10 or more it resets to 1 and adds one to the score text,
            // so with a slider value of 10 the text goes from 3 to 4.
            if(scoreSlider.value >= 10)
            {
                scoreSlider.value = 1;
                scoreText.text = ((int.Parse(scoreText.text) +1 ).ToString());
            }
            else 
                scoreSlider.value++;
        }
        if (col.gameObject.tag == "upcollider")
        {
            rb.gravityScale = 0;
        }
    }

    void death()
    {
        GameOver.SetActive(true);
        gameObject.GetComponent<Renderer>().enabled = false;
        audio.clip = failedSound;
        audio.Play();

        StartCoroutine(Deathsound());
        
    }

    IEnumerator Deathsound()
    {
        yield return new WaitForSeconds(1f);
    }
}
