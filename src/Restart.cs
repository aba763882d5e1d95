/*
 * A click resets all three shared point totals to zero.
 */
using UnityEngine;

public class Restart : PointCounter
{
    void OnMouseDown()
    {
        ScdPoint = 0;
        AgressivePoint = 0;
        HumilityPoint = 0;
    }
}
