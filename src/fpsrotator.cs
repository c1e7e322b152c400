/*
 * Turns touch drags, or mouse movement in editor mode, into onfpsrotate deltas. Only the pointer
 * that pressed first is followed until it lifts, and its first drag delta is dropped so a fresh
 * touch does not jump the view; later deltas are scaled by 0.12.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class fpsrotator : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{
    public delegate void fpsrotate(Vector2 val);
    public static event fpsrotate onfpsrotate;
    int touchid;
    bool moving;

    bool firstdelta = true;

    public void OnPointerUp(PointerEventData data)
    {
        if (data.pointerId != touchid) { return; }
        moving = false;
        firstdelta = true;
    }
    public void OnPointerDown(PointerEventData data)
    {
        if (moving) { return; }
        moving = true;
        touchid = data.pointerId;
    }
    public void OnDrag(PointerEventData data)
    {
        if (register.ins.editor) { return; }
        if (touchid != data.pointerId) { return; }
        if (firstdelta)
        {
            firstdelta = false;
        }
        else
        {
            onfpsrotate(data.delta * 0.12f);
        }
    }

    public void Update()
    {
        if (register.ins.editor)
        {
            // In editor mode the mouse axes are sent every frame, even when they are zero.
            onfpsrotate(new Vector2(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y")));
        }
    }
}
