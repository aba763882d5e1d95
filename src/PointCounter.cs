/*
 * Each click adds one point to each static total whose flag is set on this instance. The totals
 * are shared by all instances and subclasses; FinalCount reads them and Restart clears them.
 */
using UnityEngine;


public class PointCounter : MonoBehaviour
{
    protected static int ScdPoint;
    protected static int AgressivePoint;
    protected static int HumilityPoint;

    public bool Scd;
    public bool Agressive;
    public bool Humility;

    public void OnMouseDown()
    {
        // Convert.ToInt32 turns true into 1 and false into 0, so an unset flag adds nothing.
        ScdPoint += System.Convert.ToInt32(Scd);
        AgressivePoint += System.Convert.ToInt32(Agressive);
        HumilityPoint += System.Convert.ToInt32(Humility);
        Debug.Log(ScdPoint);
        Debug.Log(AgressivePoint);
        Debug.Log(HumilityPoint);
        Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!");
    }
}
