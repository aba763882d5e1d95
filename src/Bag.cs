/*
 * Lets the player drag an item out of the bag's first three slots with the mouse, then snaps it
 * back on release. The index field doubles as state: 5 after Start blocks clicks until StartIndex
 * sets it to 4, 0 to 2 name the slot being dragged, and 4 means there is nothing to drag.
 */
using UnityEngine;

public class Bag : MonoBehaviour
{
    public Transform[] objectsIn;
    public bool letDrag = true;
    
    private int index;
    private Vector3 basePosition;
    private Vector3 position;
    
    void Start()
    {
        index = 5;
    }
    void StartIndex()
    {
        index = 4;
    }
    void OnMouseDown()
    {
        // While index is still 5 from Start, clicks do nothing; StartIndex moving it to 4 is what
        // enables them.
        if (index != 5)
        {
            for (int i = 0; i < 3; i++)
            {
                if (objectsIn[i] != null)
                {
                    index = i;
                    basePosition = objectsIn[i].transform.position;
                    // The return point keeps the item's x and y but uses depth -1.
                    basePosition.z = -1f;
                    break;
                }

                // Reached only for empty slots; if all three are empty, index ends at 4, which
                // blocks the drag and release handlers.
                if (objectsIn[2] == null)
                {
                    index = 4;
                }
            }

            // A click turns dragging back on after OutOfBag has turned it off when an item leaves
            // the bag.
            letDrag = true;
        }
    }

    void OnMouseDrag()
    {
        if (letDrag && index < 4)
        {
            position = Input.mousePosition;
            // z 1 places the world point one unit in front of the camera.
            position.z = 1f;
            position = Camera.main.ScreenToWorldPoint(position);
            objectsIn[index].position = position;
        }
    }

    void OnMouseUp()
    {
        if (letDrag && index < 4)
        {
           objectsIn[index].position = basePosition;
        }
    }
}
