/*
 * Shakes the main camera every frame between StartShaking and StopShaking. The shake cycles
 * through three steps on both x and y: +0.05, -0.1, then +0.05. This gives offsets of +0.05, -0.05
 * and 0, so every third frame returns to the captured start point. StopShaking only clears the
 * flag, so the camera stays at whatever offset the last frame left.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    private Transform camera;
    private bool able;
    private Vector3 position;
    private int state;

    void Start()
    {
        camera = Camera.main.transform;
    }

    void StartShaking()
    {
        // The base is captured once per start, so the shake oscillates around where the camera was
        // at that moment.
        position.z = camera.position.z;
        position.y = camera.position.y;
        position.x = camera.position.x;
        able = true;
        state = 1;
    }

    void Update()
    {
        if (able)
        {
            if (state == 1)
            {
                position.x += 0.05f;
                camera.position = position;
                position.y += 0.05f;
                camera.position = position;
                state++;
                return;
            }

            if (state == 2)
            {
                position.x -= 0.1f;
                camera.position = position;
                position.y -= 0.1f;
                camera.position = position;
                state++;
                return;
            }

            // Third step: move back to the captured position and restart the cycle.
            position.x += 0.05f;
            camera.position = position;
            position.y += 0.05f;
            camera.position = position;
            state = 1;
        }
    }

    void StopShaking()
    {
       able = false;
    }
}
