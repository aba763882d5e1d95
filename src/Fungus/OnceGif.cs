/*
 * Plays a frame sequence once on the target object's renderer, starting when OnMouseDown runs;
 * other scripts also call it directly. Update picks the frame from the time since that call. On
 * the last frame, playback stops and, if transition is set, the target's Clickable2D gets a
 * simulated click. With returned set, releasing the mouse during playback shows the first frame
 * and stops. The ind field is public so that callers such as Exit can watch the progress.
 */
using UnityEngine;

namespace Fungus
{
    public class OnceGif : MonoBehaviour
    {
        public Texture2D[] frames;
        public float framesPerSecond;
        private bool firstTime;
        private Renderer rend;
        public GameObject gameObject;

        private float time;
        public float ind;
        public bool transition;
        public bool returned;

        void Awake()
        {
            rend = gameObject.GetComponent<Renderer>();
        }

        void Update()
        {
            if (firstTime)
            {
                ind = (Time.time - time) * framesPerSecond;
                ind %= frames.Length;
                if (ind < frames.Length && firstTime && rend != null)
                {
                    rend.material.mainTexture = frames[(int) ind];
                    // Stopping on the last frame leaves the animation held there instead of
                    // looping.
                    if ((int) ind == frames.Length - 1)
                    {
                        firstTime = false;
                        if (transition)
                        {
                            // The target's clicks are enabled before the simulated click is sent.
                            gameObject.GetComponent<Clickable2D>().ClickEnabled = true;
                            gameObject.GetComponent<Clickable2D>().DoPointerClick();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resetting the start time means a repeated call replays the sequence from frame 0.
        /// </summary>
        public void OnMouseDown()
        {
            firstTime = true;
            time = Time.time;
        }

        void OnMouseUp()
        {
            if (firstTime && rend != null && returned)
            {
                rend.material.mainTexture = frames[0];
                firstTime = false;
            }
        }
    }
}
