/*
 * Forwards drags on a UI element as the static ongunrotate event, with the pointer movement scaled
 * by 0.375, tracking only the pointer that pressed first until it is released.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class gunrotator : MonoBehaviour, IDragHandler, IEventSystemHandler, IPointerUpHandler, IPointerDownHandler {

	private int touchid;
	public delegate void gunrotate(Vector2 val);
	public static event gunrotate ongunrotate;
	private bool moving;
	public void OnPointerUp(PointerEventData data){
		if (data.pointerId != touchid) {
			return;
		}
		moving = false;
	}
	public void OnPointerDown(PointerEventData data) {
		if (moving) {
			return;	
		}
		moving = true;
		touchid = data.pointerId;
	}
	public void OnDrag(PointerEventData data){
		if(touchid == data.pointerId){
			// A drag delta of (20, -8) pixels is sent as (7.5, -3).
			ongunrotate(data.delta*0.375f);
		}
	}
}
