// The example host: builds the scenes that the Unity editor would hold, and plays them.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Game
{
    /// <summary>
    /// Set by Fill when scene 1 is built. Main reads it only after checking that the active scene
    /// is not the menu.
    /// </summary>
    static GameObject player;

    /// <summary>
    /// Each argument is one input step: Space or a click is queued, a button name goes to the
    /// maneger object, or a pair "a/b" fires a collision on both objects. Then a second of frames
    /// runs and a status line is printed.
    /// </summary>
    static void Main(string[] args)
    {
        SceneManager.names = new[] { "Menu", "Game" };
        SceneManager.fill = Fill;
        // Builds the menu, which holds only the maneger object.
        SceneManager.LoadScene(0);
        foreach (var arg in args)
        {
            var names = arg.Split('/');
            if (arg == "space")
                Input.pressed.Add(KeyCode.Space);
            else if (arg == "click")
                Input.pressed.Add(0);
            else if (arg is "StartGame" or "Back" or "Restart" or "Quit")
                Find("maneger").SendMessage(arg);
            else if (names.Length == 2 && Find(names[0]) is GameObject a && Find(names[1]) is GameObject b)
            {
                // Each side gets the other as its collision partner, so the handlers on both
                // objects run.
                a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
                b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
            }
            // Ten frames of 0.1 advance Time.time by 1 per argument. Queued input is cleared after
            // the first of them, so only one round of Update sees it.
            for (int i = 0; i < 10; i++)
                Engine.Frame(0.1f);
            if (SceneManager.GetActiveScene().name == "Menu")
            {
                Console.WriteLine("Menu");
                continue;
            }
            var p = player.GetComponent<Player>();
            var rb = player.GetComponent<Rigidbody2D>();
            var birds = Engine.objects.Where(o => o.tag == "birds").Select(o => $" ({o.transform.position.x:0.0}, {o.transform.position.y})");
            Console.WriteLine($"Game: birds{string.Concat(birds)}, score {p.scoreText.text} {p.scoreSlider.value}, velocity {rb.velocity.y}, "
                + $"gravity {rb.gravityScale}, sound {p.GetComponent<AudioSource>().clip.name}, game over {p.GameOver.activeSelf}, player {Engine.objects.Contains(player)}");
        }
    }

    static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

    /// <summary>
    /// Makes an object named after T that holds a single new T.
    /// </summary>
    static T Add<T>() where T : Component => new GameObject(typeof(T).Name, typeof(T)).GetComponent<T>();

    /// <summary>
    /// SceneManager.LoadScene calls this after emptying the engine's lists, so it rebuilds the
    /// whole scene; scene 0 stops after the maneger.
    /// </summary>
    static void Fill(int scene)
    {
        new GameObject("maneger", typeof(maneger));
        if (scene == 0)
            return;
        var generator = Add<BirdsGenerator>();
        generator.generateTime = 2;
        // The bird and particle objects are taken out of Engine.objects below, so frames never run
        // them.
        generator.prefabs = new[] { new GameObject("bird", typeof(Rigidbody2D), typeof(Bird)) { tag = "birds" } };
        player = new GameObject("player", typeof(Rigidbody2D), typeof(AudioSource), typeof(Renderer), typeof(Player)) { tag = "player" };
        var p = player.GetComponent<Player>();
        p.particle = new GameObject("particle");
        p.winSound = new AudioClip { name = "win" };
        p.failedSound = new AudioClip { name = "failed" };
        p.hitSound = new AudioClip { name = "hit" };
        p.scoreSlider = Add<Slider>();
        p.scoreSlider.value = 1;
        p.scoreText = Add<Text>();
        p.scoreText.text = "0";
        p.GameOver = new GameObject("GameOver");
        new GameObject("lower", typeof(loverCollider)) { tag = "lower" };
        new GameObject("upcollider") { tag = "upcollider" };
        new GameObject("kill", typeof(kill));
        // Prefabs are not objects in the scene.
        Engine.objects.RemoveAll(o => o.name is "bird" or "particle");
    }
}
