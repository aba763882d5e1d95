/*
 * Plays a texture sequence on this renderer while an object with the same tag as SelfGameObject
 * stays in contact. A new contact restarts the animation clock. When the last frame shows, the
 * touching item is taken out of the bag through OutOfBag if present. Then this object, the
 * touching object and an optional extra object are set active or inactive according to the flags.
 * The firstTime flag makes this hand-off happen once per component.
 */
using UnityEngine;

public class ChangeTexture : MonoBehaviour
{
    public Texture2D[] frames;
    public float framesPerSecond;
    private Renderer rend;
    public GameObject ActiveGameObject;
    public GameObject SelfGameObject;
    public bool collisionSetActive;
    public bool selfSetActive;
    public bool ActiveSetActive;

    private float time;
    private int PrevInd;
    private bool firstTime = true;

    void Awake()
    {
        rend = gameObject.GetComponent<Renderer>();
    }

    /// <summary>
    /// Each new contact restarts the clock and the frame tracking, so the sequence begins again
    /// from frame 0.
    /// </summary>
    void OnCollisionEnter2D()
    {
        time = Time.time;
        PrevInd = 0;
    }

    void OnCollisionStay2D(Collision2D collis)
    {
        if (firstTime && SelfGameObject.tag == collis.gameObject.tag)
        {
            // The frame is elapsed time times fps, wrapped to the frame count. For example, 0.5 s
            // at 12 fps gives 6, which becomes 1 with 5 frames.
            float ind = (Time.time - time) * framesPerSecond;
            ind %= frames.Length;
            // If wrapping drops the index below the last frame shown, it steps one frame past that
            // instead, so playback only moves forward. For example, with PrevInd 3 a wrapped 0.5
            // becomes 4.
            if (ind < PrevInd)
            {
                ind = PrevInd + 1;
                PrevInd++;
            }
            else
            {
                PrevInd = (int) ind;
            }
            if (ind < frames.Length && rend != null)
            {
                    rend.material.mainTexture = frames[(int) ind];
                    // Only the last frame triggers the hand-off; after it, firstTime is false, so
                    // later stay events do nothing.
                    if ((int) ind == frames.Length - 1)
                    {
                        if (SelfGameObject.GetComponent<OutOfBag>())
                        {
                            SelfGameObject.GetComponent<OutOfBag>().OutItem(collis.gameObject.transform);
                        }
                        firstTime = false;
                        if (ActiveGameObject)
                        {
                            ActiveGameObject.SetActive(ActiveSetActive);
                        }
                        SelfGameObject.SetActive(selfSetActive);
                        collis.gameObject.SetActive(collisionSetActive);
                    }
            }
        }
    }
}
