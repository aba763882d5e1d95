using System;
using Fungus;
using UnityEngine;
using Xunit;

public class InventoryTests : Host
{
    private readonly GameObject panel = new GameObject("panel");
    private readonly Inventory inventory;

    public InventoryTests()
    {
        panel.SetActive(false);
        inventory = new GameObject("inventory").AddComponent<Inventory>();
        inventory.activeGameObject = panel;
        inventory.slotsArray = new GameObject[8];
        for (int i = 0; i < 8; i++)
            inventory.slotsArray[i] = Sprite("empty");
        Send(inventory.gameObject, "Start");
    }

    private Texture Slot(int i) => Shown(inventory.slotsArray[i]);

    private GameObject PickUp(string name)
    {
        GameObject item = Sprite(name);
        ToInventory pick = item.AddComponent<ToInventory>();
        pick.selfObject = item;
        pick.inventoryObj = inventory.gameObject;
        Send(item, "OnMouseDown");
        return item;
    }

    private void Frame(KeyCode key = KeyCode.None)
    {
        Input.keyDownThisFrame = key;
        Send(inventory.gameObject, "Update");
        Input.keyDownThisFrame = KeyCode.None;
    }

    private static Vector3 TopCentre() => Camera.main.ScreenToWorldPoint(
        new Vector3(Screen.width / 2, Screen.height - Screen.height / 9 * 9 / 5 / 2, 3f));

    [Fact]
    public void KeyIShowsThePanelAtTheTopAndAVerticalMoveKeepsItThere()
    {
        Frame(KeyCode.I);
        Assert.True(panel.activeSelf);
        Near(TopCentre(), panel.transform.position);
        Frame(KeyCode.I);
        Assert.False(panel.activeSelf);

        Camera.main.transform.position = new Vector3(0f, 4f, -10f);
        Frame();
        Near(TopCentre(), panel.transform.position);
    }

    [Fact]
    public void SidewaysMoveHidesThePanelAndBlocksTheKeyUntilTheCameraStops()
    {
        Frame(KeyCode.I);
        Camera.main.transform.position = new Vector3(3f, 0f, -10f);
        Frame();
        Assert.False(panel.activeSelf);
        Vector3 before = panel.transform.position;
        Frame(KeyCode.I);
        Assert.False(panel.activeSelf);
        Assert.Equal(before, panel.transform.position);

        Frame(KeyCode.I);
        Assert.True(panel.activeSelf);
        Near(TopCentre(), panel.transform.position);
    }

    [Fact]
    public void PickingUpFillsTheFirstEmptySlotUntilAllEightAreFull()
    {
        GameObject key = PickUp("key");
        Assert.Same(key, inventory.GetInventory()[0]);
        Assert.Same(Shown(key), Slot(0));
        Assert.False(key.activeSelf);

        for (int i = 1; i < 8; i++)
            PickUp("item" + i);
        GameObject extra = PickUp("extra");
        Assert.DoesNotContain(extra, inventory.GetInventory());
        Assert.True(extra.activeSelf);
    }

    [Fact]
    public void RemoveEmptiesTheLastFilledSlot()
    {
        GameObject key = PickUp("key");
        PickUp("coin");
        GameObject remove = new GameObject("remove");
        remove.AddComponent<RemoveButton>().inventoryObj = inventory.gameObject;
        Send(remove, "Awake", "OnMouseDown");
        Assert.Null(inventory.GetInventory()[1]);
        Assert.Same(inventory.transparensy, Slot(1));
        Assert.Same(key, inventory.GetInventory()[0]);

        Send(remove, "OnMouseDown", "OnMouseDown");
        Assert.All(inventory.GetInventory(), Assert.Null);
    }

    private (GameObject door, Func<int> clicks) Door(bool strict, params GameObject[] waitingFor)
    {
        GameObject door = new GameObject("door");
        Func<int> clicks = Listen(door);
        WaitForInventory wait = door.AddComponent<WaitForInventory>();
        wait.waitingFor = waitingFor;
        wait.inventoryObj = inventory.gameObject;
        wait.selfObject = door;
        wait.Strict = strict;
        Send(door, "Awake", "OnMouseDown");
        return (door, clicks);
    }

    [Fact]
    public void DoorTakesTheWantedItemsFromAnySlotAndHandsOnTheClick()
    {
        PickUp("coin");
        GameObject rope = PickUp("rope");
        GameObject key = PickUp("key");
        (GameObject door, Func<int> clicks) = Door(false, key, rope);
        Assert.Null(inventory.GetInventory()[1]);
        Assert.Null(inventory.GetInventory()[2]);
        Assert.Same(inventory.transparensy, Slot(2));
        Assert.Equal("coin", inventory.GetInventory()[0].name);
        Assert.Equal(1, clicks());
        Assert.False(door.activeSelf);
    }

    [Fact]
    public void DoorTakesNothingWhenAnItemIsMissingOrStrictOrderDiffers()
    {
        GameObject rope = PickUp("rope");
        GameObject key = PickUp("key");
        (GameObject missing, Func<int> missingClicks) = Door(false, key, new GameObject("lamp"));
        (GameObject strict, Func<int> strictClicks) = Door(true, key, rope);
        Assert.Same(rope, inventory.GetInventory()[0]);
        Assert.Same(key, inventory.GetInventory()[1]);
        Assert.Equal(0, missingClicks() + strictClicks());
        Assert.True(missing.activeSelf && strict.activeSelf);
    }
}
