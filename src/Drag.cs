/*
 * Drags the assigned transform to the mouse and, on release, puts it back where it was clicked, at
 * depth -1.
 */
using UnityEngine;

public class Drag : MonoBehaviour
{
    public Transform gameObject;

    private Vector3 position;
    private Vector3 basePosition;

    void OnMouseDown()
    {
        basePosition = gameObject.position;
        basePosition.z = -1f;
    }
    
    void OnMouseDrag()
    {
        position = Input.mousePosition;
        // z 1 turns the screen point into a world point one unit from the camera.
        position.z = 1f;
        position = Camera.main.ScreenToWorldPoint(position);
        gameObject.position = position;
    }

    void OnMouseUp()
    {
        gameObject.position = basePosition;
    }
}
