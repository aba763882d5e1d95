/*
 * On a click, checks whether the inventory holds every waitingFor object. If it does, each one is
 * removed from its slot, that slot shows the empty-slot texture, this object's Clickable2D is
 * clicked, and the object is hidden when hideSelfObject is set. In Strict mode, each waited object
 * must sit in the slot with the same index, so order matters. Otherwise, each only needs to be
 * somewhere in the inventory.
 */
using UnityEngine;

namespace Fungus
{
    
    public class WaitForInventory : MonoBehaviour
    {
        public GameObject[] waitingFor;
        public GameObject inventoryObj;
        public GameObject selfObject;
        private Inventory inventory;
        private int count;
        public bool hideSelfObject = true;
        public bool Strict;

        void Awake()
        {
            inventory = inventoryObj.GetComponent<Inventory>();
        }
        
        void OnMouseDown()
        {
            count = 0;

            if (Strict)
            {
                for (int i = 0; i < waitingFor.Length; i++)
                {
                    // Strict mode compares slot i with waitingFor[i]: waiting for A, B matches an
                    // inventory of A, B but not B, A. waitingFor must not be longer than the
                    // inventory here.
                    if (inventory.GetInventory()[i] == waitingFor[i])
                    {
                        count++;
                    }
                }
            }
            else
            {
                for (int i = 0; i < waitingFor.Length; i++)
                {
                    for (int j = 0; j < inventory.GetInventory().Length; j++)
                    {
                        // The break counts each waited object at most once, even if it fills
                        // several slots.
                        if (inventory.GetInventory()[j] == waitingFor[i])
                        {
                            count++;
                            break;
                        }
                    }
                }
            }
            
            
            // Only a complete match uses up items; a partial match leaves the inventory unchanged.
            if (count == waitingFor.Length)
            {
                for (int i = 0; i < waitingFor.Length; i ++)
                {
                    for (int j = 0; j < inventory.GetInventory().Length; j++)
                    {
                        if (inventory.GetInventory()[j] == waitingFor[i])
                        {
                            // GetInventory returns the inventory's own array, so this write really
                            // empties the slot.
                            inventory.GetInventory()[j] = null;
                            // transparensy is the empty-slot texture taken from slot 0 in
                            // Inventory.Start.
                            inventory.slotsArray[j].GetComponent<Renderer>().material.mainTexture = inventory.transparensy;
                            break;
                        }
                    }
                }
                selfObject.GetComponent<Clickable2D>().ClickEnabled = true;
                selfObject.GetComponent<Clickable2D>().DoPointerClick();
                selfObject.SetActive(!hideSelfObject);
            }
        }
    }
}
