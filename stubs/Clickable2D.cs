// Stand-in for Fungus's Clickable2D: in the game a flowchart's Object Clicked handler listens for
// the click; here whoever listens subscribes to Clicked.
using System;
using UnityEngine;

namespace Fungus
{
    public class Clickable2D : MonoBehaviour
    {
        public bool ClickEnabled = true;
        public event Action Clicked;

        public void DoPointerClick()
        {
            if (ClickEnabled)
                Clicked?.Invoke();
        }
    }
}
