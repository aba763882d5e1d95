using System;
using System.Linq;
using Fungus;
using UnityEngine;
using Xunit;

// Points, the puzzle counter, Time and Input are static, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the engine's part: a fresh frame state, screen and camera before each test, and the
// objects a scene would hold.
public abstract class Host
{
    protected Host()
    {
        Time.time = 0f;
        Input.mousePosition = new Vector3(0f, 0f, 0f);
        Input.keyDownThisFrame = KeyCode.None;
        Input.mouseButtonDownThisFrame = -1;
        Screen.width = 800;
        Screen.height = 600;
        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        Camera.main.transform.position = new Vector3(0f, 0f, -10f);
        EndPuzzle.myElement = 0;
        Send(new GameObject("restart").AddComponent<Restart>().gameObject, "OnMouseDown");
    }

    protected static void Send(GameObject target, params string[] messages)
    {
        foreach (string message in messages)
            target.SendMessage(message);
    }

    // An object whose renderer shows a texture of its own name.
    protected static GameObject Sprite(string name)
    {
        GameObject sprite = new GameObject(name);
        sprite.AddComponent<Renderer>().material.mainTexture = new Texture2D { name = name };
        return sprite;
    }

    protected static Texture Shown(GameObject sprite) => sprite.GetComponent<Renderer>().material.mainTexture;

    protected static Texture2D[] Frames(int count) =>
        Enumerable.Range(0, count).Select(i => new Texture2D { name = "frame" + i }).ToArray();

    // A disabled Clickable2D, as the scene has it, and the count of clicks it hands on.
    protected static Func<int> Listen(GameObject target)
    {
        Clickable2D clickable = target.AddComponent<Clickable2D>();
        clickable.ClickEnabled = false;
        int clicks = 0;
        clickable.Clicked += () => clicks++;
        return () => clicks;
    }

    protected static OnceGif Gif(GameObject target, int frames)
    {
        OnceGif gif = target.AddComponent<OnceGif>();
        gif.gameObject = target;
        gif.frames = Frames(frames);
        gif.framesPerSecond = 10f;
        Send(target, "Awake");
        return gif;
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }
}
