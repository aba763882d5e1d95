/*
 * Clicking this object's collider flips the active state of both assigned objects, each
 * independently of the other.
 */
using UnityEngine;

public class ActiveInactive : MonoBehaviour
{
    public GameObject targetGameObject;
    public GameObject selfGameObject;
    void OnMouseDown()
    {
        targetGameObject.SetActive(!targetGameObject.activeSelf);
        selfGameObject.SetActive(!selfGameObject.activeSelf);
    }
}
