/*
 * A click empties the last occupied inventory slot, searching from the end, and shows the
 * empty-slot texture there. For example, with items in slots 0 and 2, one click leaves only slot 0
 * filled.
 */
using UnityEngine;

public class RemoveButton : MonoBehaviour
{
    public GameObject inventoryObj;
    private Inventory inventory;
    private GameObject[] inventoryArray;
    
    void Awake()
    {
        inventory = inventoryObj.GetComponent<Inventory>();
    }
    
    void OnMouseDown()
    {
        inventoryArray = inventory.GetInventory();
        for (int i = inventoryArray.Length - 1; i >= 0; i--)
        {
            if (inventoryArray[i] != null)
            {
                inventoryArray[i] = null;
                inventory.SetInventory(inventoryArray);
                inventory.slotsArray[i].GetComponent<Renderer>().material.mainTexture = inventory.transparensy;
                // Returning here removes just one item per click; with nothing stored, nothing
                // changes.
                return;
            }
        }
    }
}
