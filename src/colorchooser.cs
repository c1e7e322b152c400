/*
 * Runs a carousel color picker where each drag steps a strip one slot with a tween and moves a
 * highlight reticle among five colors. The started flag allows one step per press until release,
 * and sliding blocks new steps until the tween ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using DG.Tweening;

public class colorchooser : MonoBehaviour, IDragHandler, IPointerUpHandler {

	public delegate void colorchange(int val);
	public static event colorchange oncolorchanger;

	private int chosencolor;
	public RectTransform rect;

	/// <summary>
	/// Each step moves the strip 48 units.
	/// </summary>
	private float slideval = 96f / 2f;

	private bool sliding;

	public GameObject[] reticles;

	private bool started;

	public void OnDrag(PointerEventData data) {
		if(started)
			return;

		if(sliding)
			return;

		started = true;

		sliding = true;

		// Past either end, the strip jumps to the opposite side before sliding, so it appears to
		// loop; for example, at -100 a left drag first jumps to 119.5.
		if(data.delta.x < 0) {
			if(rect.anchoredPosition.x <= -100f) {
				rect.anchoredPosition = new Vector2(60f*2-.5f, 0f);
			}
		} else if(data.delta.x > 0) {
			if(rect.anchoredPosition.x >= 100) {
				rect.anchoredPosition = new Vector2(-120.5f, 0f);
			}
		}

		StartCoroutine(slideit(Mathf.Sign(data.delta.x)));
	}

	public void OnPointerUp(PointerEventData data) {
		started = false;
	}

	private IEnumerator slideit(float signval) {
	GetComponent<AudioSource>().Play();
		yield return rect.DOAnchorPos(new Vector2(rect.anchoredPosition.x + slideval * signval, 0f), 0.25f, false).WaitForCompletion();

		reticles[chosencolor].SetActive(false);

		// A left drag (sign -1) raises the index; it wraps so it stays within 0 to 4, for example
		// 4 becomes 0.
		chosencolor -= (int)signval;

		if(chosencolor == 5) {
			chosencolor = 0;
		} else if(chosencolor == -1) {
			chosencolor = 4;
		}

		reticles[chosencolor].SetActive(true);

		// Broadcast only after the tween finishes, so listeners receive the index that is now
		// highlighted.
		oncolorchanger(chosencolor);

		sliding = false;

		yield return null;
	}
}
