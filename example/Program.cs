// Plays the Unity engine's part for one small scene: lays it out as the editor would, then sends the
// messages the engine sends (Awake, Start, Update, OnMouseDown) and prints what changed.
using System;
using System.Linq;
using Fungus;
using UnityEngine;

Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
Camera.main.transform.position = new Vector3(0f, 0f, -10f);

GameObject Sprite(string name)
{
    GameObject sprite = new GameObject(name);
    sprite.AddComponent<Renderer>().material.mainTexture = new Texture2D { name = name };
    return sprite;
}

GameObject panel = new GameObject("panel");
panel.SetActive(false);
Inventory inventory = new GameObject("inventory").AddComponent<Inventory>();
inventory.activeGameObject = panel;
inventory.slotsArray = Enumerable.Range(0, 8).Select(i => Sprite("empty")).ToArray();

GameObject[] items = { Sprite("key"), Sprite("rope") };
foreach (GameObject item in items)
{
    ToInventory pick = item.AddComponent<ToInventory>();
    pick.selfObject = item;
    pick.inventoryObj = inventory.gameObject;
}

GameObject door = new GameObject("door");
Clickable2D clickable = door.AddComponent<Clickable2D>();
clickable.ClickEnabled = false;
clickable.Clicked += () => Console.WriteLine("door: click handed on to the flowchart");
WaitForInventory wait = door.AddComponent<WaitForInventory>();
wait.waitingFor = items;
wait.inventoryObj = inventory.gameObject;
wait.selfObject = door;

GameObject[] scene = { inventory.gameObject, items[0], items[1], door };
foreach (string message in new[] { "Awake", "Start" })
    foreach (GameObject gameObject in scene)
        gameObject.SendMessage(message);

void Print(string step)
{
    GameObject[] slots = inventory.GetInventory();
    string held = string.Join(", ", Enumerable.Range(0, slots.Length).Where(i => slots[i] != null)
        .Select(i => $"slot {i}: {slots[i].name} ({inventory.slotsArray[i].GetComponent<Renderer>().material.mainTexture.name})"));
    Console.WriteLine($"{step}: {(held == "" ? "every slot empty" : held)}; panel "
        + (panel.activeSelf ? $"shown at {panel.transform.position}" : "hidden"));
}

Print("start");
foreach (GameObject item in items)
{
    item.SendMessage("OnMouseDown");
    Print($"clicked {item.name}");
}

Input.keyDownThisFrame = KeyCode.I;
inventory.gameObject.SendMessage("Update");
Input.keyDownThisFrame = KeyCode.None;
Print("pressed I");

door.SendMessage("OnMouseDown");
Print("clicked door");
