/*
 * Picks an ending from the shared point totals. Exactly three Scd points trigger scdClick's
 * Clickable2D. Otherwise, more aggressive than humility points trigger agressiveClick. Anything
 * else starts the humilityClick animation.
 */
using UnityEngine;

namespace Fungus
{
    public class FinalCount : PointCounter
    {
        public GameObject scdClick;
        public GameObject agressiveClick;
        public GameObject humilityClick;

        void Count()
        {
            if (ScdPoint == 3)
            {
                scdClick.GetComponent<Clickable2D>().ClickEnabled = true;
                scdClick.GetComponent<Clickable2D>().DoPointerClick();
                return;
            }

            if (AgressivePoint > HumilityPoint)
            {
                agressiveClick.GetComponent<Clickable2D>().ClickEnabled = true;
                agressiveClick.GetComponent<Clickable2D>().DoPointerClick();
                return;
            }

            // Ties, including both totals at zero, fall through to this branch.
            humilityClick.GetComponent<OnceGif>().OnMouseDown();
        }
    }
}
