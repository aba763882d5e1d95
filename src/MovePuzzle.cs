/*
 * Drags a puzzle piece in local coordinates using raw screen pixels, keeping the offset at which
 * it was grabbed. On release, the piece snaps onto its form if both axes are within 150 units. A
 * snapped piece is finished: it no longer moves and counts once toward EndPuzzle's shared total.
 */
using UnityEngine;

public class MovePuzzle : MonoBehaviour
{
    private bool move;
    private Vector2 mousePos;
    private float startPosX;
    private float startPosY;
    public GameObject form;

    private bool finish;
    
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            move = true;
            mousePos = Input.mousePosition;
            // Storing mouse minus position keeps the grab point under the cursor. For example, a
            // mouse at 300 and a piece at 250 give 50, so a mouse at 400 puts the piece at 350.
            startPosX = mousePos.x - transform.localPosition.x;
            startPosY = mousePos.y - transform.localPosition.y;
        }
    }

    void OnMouseUp()
    {
        move = false;
        if (Mathf.Abs(transform.localPosition.x - form.transform.localPosition.x) <= 150f
            && Mathf.Abs(transform.localPosition.y - form.transform.localPosition.y) <= 150f && !finish)
        {
            // Only the form's x and y are copied; converting the Vector2 sets the piece's world z
            // to 0.
            transform.position = new Vector2(form.transform.position.x, form.transform.position.y);
            // finish stops both further dragging and a second count for the same piece.
            finish = true;
            EndPuzzle.AddElement();
        }
    }

    void Update()
    {
        if (move && !finish)
        {
            mousePos = Input.mousePosition;
            gameObject.transform.localPosition = new Vector2(mousePos.x - startPosX, mousePos.y - startPosY);
        }
    }
}
