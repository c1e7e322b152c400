/*
 * Reports drags on a UI element through the static onkniferotate event with a phase: 0 when the
 * first pointer presses, 1 with its movement scaled by 0.375 while it drags, and 2 with a zero
 * vector when that pointer is released; other pointers are ignored until then.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class kniferotator : MonoBehaviour, IDragHandler, IEventSystemHandler, IPointerUpHandler, IPointerDownHandler {
	private int touchid;
	public delegate void kniferotate(Vector2 val,int phase);
	public static event kniferotate onkniferotate;
	private bool moving;
	public void OnPointerUp(PointerEventData data){
		if (data.pointerId != touchid) {
			return;
		}
		moving = false;
		onkniferotate (Vector2.zero, 2);
	}
	public void OnPointerDown(PointerEventData data) {
		if (moving) {
			return;	
		}
		moving = true;
		touchid = data.pointerId;
		onkniferotate (Vector2.zero, 0);
	}
	public void OnDrag(PointerEventData data){
		if(touchid == data.pointerId){
			onkniferotate(data.delta*0.375f,1);
		}
	}
}
