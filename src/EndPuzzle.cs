/*
 * Watches a static counter of placed pieces, which MovePuzzle raises through AddElement. When it
 * equals the puzzle's child count, the done panel is shown. If the panel has a Point child, that
 * child's PointCounter click is triggered once; otherwise the puzzle itself is hidden.
 */
using UnityEngine;

public class EndPuzzle : MonoBehaviour
{
    private int fullElement;
    public static int myElement;
    public GameObject myPuzzle;
    public GameObject myPanel;

    public GameObject DonePanel;
    
    
    private bool addPoint = true;
    
    void Start()
    {
        fullElement = myPuzzle.transform.childCount;
    }

    void Update()
    {
        if (fullElement == myElement)
        {
            if (!DonePanel.transform.Find("Point"))
            {
                myPuzzle.SetActive(false);
            }
            DonePanel.SetActive(true);
            // The counter is static and shared by every EndPuzzle, so resetting it also stops this
            // branch from running again on the next frame.
            myElement = 0;
            if (DonePanel.transform.Find("Point") && addPoint)
            {
                DonePanel.transform.Find("Point").GetComponent<PointCounter>().OnMouseDown();
                addPoint = false;
            }
        }
    }
    
    public static void AddElement()
    {
        myElement++;
    }
}
