/*
 * Raises a static reset event to its subscribers whenever this UI element receives a pointer
 * press.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class buildresetpos : MonoBehaviour, IPointerDownHandler {

	public delegate void gunreset();
	public static event gunreset ongunresetor;

	public void OnPointerDown(PointerEventData data) {
		ongunresetor();
	}
}
