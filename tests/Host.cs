using UnityEngine;
using Xunit;

// Points, the puzzle counter, Time and Input are static, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the engine's part: a fresh frame state, screen and camera before each test.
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
    }
}
