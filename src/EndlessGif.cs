/*
 * Loops a texture sequence on this renderer endlessly, choosing the frame from the time since
 * Awake. For example, at 10 fps with 4 frames, 1.5 s gives 15, which wraps to frame 3.
 */
using UnityEngine;

public class EndlessGif : MonoBehaviour
{
    public Texture2D[] frames;
    public float framesPerSecond;
    private Renderer rend;

    private float time;

    void Awake()
    {
        rend = GetComponent<Renderer>();
        time = Time.time;
    }

    void Update()
    {
        float ind = (Time.time - time) * framesPerSecond;
        ind %= frames.Length;
        if (ind < frames.Length && rend != null)
        {
            rend.material.mainTexture = frames[(int) ind];
        }
    }
}
