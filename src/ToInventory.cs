/*
 * A click stores selfObject in the first empty inventory slot, copies its texture onto that slot's
 * renderer and hides it when hideObject is set. When every slot is full, nothing happens.
 */
using UnityEngine;

public class ToInventory : MonoBehaviour
{
    public GameObject selfObject;
    public GameObject inventoryObj;
    public bool hideObject = true;
    private Inventory inventory;

    void OnMouseDown()
    {
        inventory = inventoryObj.GetComponent<Inventory>();
        for (int i = 0; i < inventory.GetInventory().Length; i++)
        {
            if (inventory.GetInventory()[i] == null)
            {
                // This writes straight into the inventory's own array, which GetInventory returns.
                inventory.GetInventory()[i] = selfObject;
                inventory.slotsArray[i].GetComponent<Renderer>().material.mainTexture = selfObject.GetComponent<Renderer>().material.mainTexture;
                if (hideObject)
                    selfObject.SetActive(false);
                // The break keeps the object in a single slot.
                break;
            }
        }
    }
}
