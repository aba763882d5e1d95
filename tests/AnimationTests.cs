using System;
using Fungus;
using UnityEngine;
using Xunit;

public class AnimationTests : Host
{
    [Fact]
    public void CameraShakesInThreeFrameCyclesUntilStopped()
    {
        Camera.main.transform.position = new Vector3(1f, 2f, -10f);
        GameObject shaker = new GameObject("shaker");
        shaker.AddComponent<CameraShake>();
        Send(shaker, "Start", "StartShaking", "Update");
        Near(new Vector3(1.05f, 2.05f, -10f), Camera.main.transform.position);
        Send(shaker, "Update");
        Near(new Vector3(0.95f, 1.95f, -10f), Camera.main.transform.position);
        Send(shaker, "Update");
        Near(new Vector3(1f, 2f, -10f), Camera.main.transform.position);

        Send(shaker, "StopShaking", "Update");
        Near(new Vector3(1f, 2f, -10f), Camera.main.transform.position);
    }

    [Fact]
    public void EndlessGifLoopsFromAwake()
    {
        GameObject sprite = Sprite("water");
        EndlessGif gif = sprite.AddComponent<EndlessGif>();
        gif.frames = Frames(4);
        gif.framesPerSecond = 10f;
        Time.time = 1f;
        Send(sprite, "Awake");

        Time.time = 1.25f;
        Send(sprite, "Update");
        Assert.Same(gif.frames[2], Shown(sprite));
        Time.time = 1.55f;
        Send(sprite, "Update");
        Assert.Same(gif.frames[1], Shown(sprite));
    }

    [Fact]
    public void OnceGifPlaysOnceThenHandsOnTheClick()
    {
        GameObject door = Sprite("door");
        Func<int> clicks = Listen(door);
        OnceGif gif = Gif(door, 3);
        gif.transition = true;

        Send(door, "OnMouseDown");
        Time.time = 0.15f;
        Send(door, "Update");
        Assert.Same(gif.frames[1], Shown(door));
        Assert.Equal(0, clicks());

        Time.time = 0.25f;
        Send(door, "Update");
        Assert.Same(gif.frames[2], Shown(door));
        Assert.Equal(1, clicks());

        Time.time = 0.35f;
        Send(door, "Update");
        Assert.Same(gif.frames[2], Shown(door));
    }

    [Fact]
    public void OnceGifReleasedEarlyGoesBackToFrameZeroAndStops()
    {
        GameObject lever = Sprite("lever");
        OnceGif gif = Gif(lever, 3);
        gif.returned = true;

        Send(lever, "OnMouseDown");
        Time.time = 0.15f;
        Send(lever, "Update", "OnMouseUp");
        Assert.Same(gif.frames[0], Shown(lever));
        Time.time = 0.25f;
        Send(lever, "Update");
        Assert.Same(gif.frames[0], Shown(lever));
    }

    [Fact]
    public void ExitQuitsOnceTheButtonReachesItsLastFrame()
    {
        GameObject button = Sprite("button");
        Gif(button, 3);
        GameObject exit = new GameObject("exit");
        exit.AddComponent<Exit>().button = button;
        Send(exit, "Awake");
        int quits = 0;
        Action quit = () => quits++;
        Application.quitting += quit;
        try
        {
            Send(exit, "Update", "OnMouseDown");
            Time.time = 0.15f;
            Send(button, "Update");
            Send(exit, "Update");
            Assert.Equal(0, quits);

            Time.time = 0.25f;
            Send(button, "Update");
            Send(exit, "Update");
            Assert.Equal(1, quits);
        }
        finally
        {
            Application.quitting -= quit;
        }
    }
}
