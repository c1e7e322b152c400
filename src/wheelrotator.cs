using UnityEngine;
using UnityEngine.EventSystems;

// Turns a drag on the build wheel's area into wheel rotation, following only the first pointer
// that went down: onwheelon(true) on press, onwheelrotate while dragging, onwheelon(false) on release.
public class wheelrotator : MonoBehaviour, IDragHandler, IEventSystemHandler, IPointerUpHandler, IPointerDownHandler {

	private int touchid;
	private bool moving;
	public delegate void wheelrotate(float val);
	public static event wheelrotate onwheelrotate;
	public delegate void wheelon(bool val);
	public static event wheelon onwheelon;

	public void OnPointerDown (PointerEventData data) {
		if (moving) {
			return;
		}
		moving = true;
		touchid = data.pointerId;
		if (onwheelon != null) onwheelon(true);
	}

	public void OnPointerUp (PointerEventData data) {
		if (!moving || data.pointerId != touchid) {
			return;
		}
		moving = false;
		if (onwheelon != null) onwheelon(false);
	}

	public void OnDrag (PointerEventData data) {
		// Horizontal drag, 0.375 degrees per pixel as gunrotator scales the gun's.
		if (moving && touchid == data.pointerId && onwheelrotate != null) onwheelrotate(data.delta.x * 0.375f);
	}
}
