/*
 * A click starts the button's OnceGif animation, and the application quits on the first frame in
 * which that animation's index reaches its last frame.
 */
using UnityEngine;

namespace Fungus
{
    public class Exit : MonoBehaviour
    {
        public GameObject button;
        private OnceGif gif;

        void Awake()
        {
            gif = button.GetComponent<OnceGif>();
        }

        void OnMouseDown()
        {
            gif.OnMouseDown();
        }

        void Update()
        {
            if (gif.frames.Length - 1 == (int) gif.ind)
            {
                Application.Quit();
            }
        }
    }
}
