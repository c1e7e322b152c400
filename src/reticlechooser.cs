/*
 * Lets one drag gesture slide a reticle strip by 48 units, using a DOTween move over 0.25 seconds,
 * and then reports the chosen reticle, cycling through 1 to 5, through onreticlechanger. The
 * started flag allows one slide per press until pointer up, and sliding blocks new slides until
 * the tween ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using DG.Tweening;
public class reticlechooser : MonoBehaviour, IDragHandler, IEventSystemHandler, IPointerUpHandler {
	public delegate void reticlechange(int val);
	public static event reticlechange onreticlechanger;
	public RectTransform rect;
	private bool sliding;
	private bool started;
	private int chosenreticle = 1;
	private float slideval = 48;
	public void OnDrag(PointerEventData data){
		if (started) {
			return;
		}
		if (sliding) {
			return;
		}
		started = true;
		sliding = true;
		// At either end of the strip, the strip first jumps to the opposite end before sliding, so
		// the cycle wraps around.
		if (data.delta.x < 0) {
			if (rect.anchoredPosition.x <= -100) {
				rect.anchoredPosition = new Vector2 (119.5f, 0);
			}
		}
		else if (data.delta.x > 0) {
			if (rect.anchoredPosition.x >= 100) {
				rect.anchoredPosition = new Vector2 (-120.5f, 0);
			}
		}
		StartCoroutine (slideit (Mathf.Sign (data.delta.x)));
	}

	public void OnPointerUp(PointerEventData data){
		started = false;
	}
	IEnumerator slideit(float signval){
		GetComponent<AudioSource> ().Play();
		yield return rect.DOAnchorPos (new Vector2 (rect.anchoredPosition.x + slideval * signval, 0), 0.25f).WaitForCompletion ();
		// Dragging left (sign -1) adds one, so from 5 it reaches 6 and wraps to 1. Mathf.Sign
		// returns 1 for a zero delta, so that case slides right and subtracts one.
		chosenreticle -= (int)signval;
		if (chosenreticle == 6) {
			chosenreticle = 1;
		}else if (chosenreticle == 0) {
			chosenreticle = 5;
		}
		onreticlechanger (chosenreticle);
		sliding = false;
		yield return null;
	}
}
