/*
 * Looks for the given item in the bag's first three slots. On a match, it empties that slot and
 * disables bag dragging; ChangeTexture calls this when its animation ends.
 */
using UnityEngine;

public class OutOfBag : MonoBehaviour
{
    public GameObject bag;

    public void OutItem(Transform item)
    {
        Transform[] Items = bag.GetComponent<Bag>().objectsIn;
        for (int i = 0; i < 3; i++)
        {
            if (Items[i] == item)
            {
                bag.GetComponent<Bag>().letDrag = false;
                
                bag.GetComponent<Bag>().objectsIn[i] = null;
                return;
            }
        }
    }
}
