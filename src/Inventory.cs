using UnityEngine;

public class Inventory : MonoBehaviour
{
    public bool hideInventory = true;
    public GameObject activeGameObject;
    private Vector3 positionInventory;
    private Vector2 previousPositionCamera;
    private bool able = true;

    private GameObject[] inventory;
    public GameObject[] slotsArray;

    public Texture transparensy;

    public GameObject[] GetInventory()
    {
        return inventory;
    }
    
    public void SetInventory(GameObject[] items)
    {
        inventory = items;
    }
    
    void Start()
    {
        // Slots start empty. The first slot's starting texture is kept as the image other scripts
        // use to blank a slot.
        inventory = new GameObject[8];
        transparensy = slotsArray[0].GetComponent<Renderer>().material.mainTexture;
    }
    
    void SetPosition()
    {
        if (hideInventory)
        {
            // The screen is split into nine rows. For example, a height of 1080 gives cells of
            // 120, an offset of 120*9/5/2 = 108 with integer division, and y = 972.
            int heightCell = Screen.height / 9;
            positionInventory.x = Screen.width / 2;
            positionInventory.y = Screen.height - heightCell * 9 / 5 / 2;
            // z 3 puts the panel three units in front of the camera.
            positionInventory.z = 3f;
            activeGameObject.transform.position = Camera.main.ScreenToWorldPoint(positionInventory);
        }
    }
    
    void Update()
    {
        if (hideInventory)
        {
            if (Input.GetKeyDown(KeyCode.I) && able)
            {
                SetPosition();
                activeGameObject.SetActive(!activeGameObject.activeSelf);
            }

            // Vertical camera moves keep the panel on screen; only then is the stored camera
            // y brought up to date.
            if (previousPositionCamera.y != Camera.main.transform.position.y && previousPositionCamera.x == Camera.main.transform.position.x)
            {
                SetPosition();
                previousPositionCamera.x = Camera.main.transform.position.x;
                previousPositionCamera.y = Camera.main.transform.position.y;
            }

            // This compares against the x stored on the previous frame, so any sideways step this
            // frame hides the panel.
            if (previousPositionCamera.x != Camera.main.transform.position.x)
            {
                activeGameObject.SetActive(false);
                able = false;
            }

            // Once the camera holds still horizontally, the key works again.
            if (previousPositionCamera.x == Camera.main.transform.position.x)
            {
                able = true;
            }
            // The stored x follows the camera, so the key works again once a sideways move stops.
            previousPositionCamera.x = Camera.main.transform.position.x;
        }
    }
}
