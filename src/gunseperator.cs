/*
 * Raises the static ongunseperate event from a two-finger pinch: true when the fingers spread more
 * than distance pixels past the reference spacing, false when they close by more than that, with
 * the reference reset after each event. When register.ins.editor is set, the Up and Down arrow
 * keys raise true and false instead.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class gunseperator : MonoBehaviour {

	private float startpos;
	private bool started;
	private bool finished;
	public int distance = 250;
	public delegate void gunseperate(bool val);
	public static event gunseperate ongunseperate;
	void Update(){
		if (!register.ins.editor) {
			if (Input.touchCount == 2) {
				if (!started && !finished) {
					finished = true;
					started = true;
					startpos = Vector2.Distance (Input.GetTouch (0).position, Input.GetTouch (1).position);
				}
				if (started) {
					// Example: with distance 250 and a starting spacing of 300, true is raised
					// once the fingers are over 550 apart, and that new spacing becomes the
					// reference.
					if (startpos + distance < Vector2.Distance (Input.GetTouch (0).position, Input.GetTouch (1).position)) {
						startpos = Vector2.Distance (Input.GetTouch (0).position, Input.GetTouch (1).position);
						ongunseperate (true);
					}
					if (startpos - distance > Vector2.Distance (Input.GetTouch (0).position, Input.GetTouch (1).position)) {
						startpos = Vector2.Distance (Input.GetTouch (0).position, Input.GetTouch (1).position);
						ongunseperate (false);
					}
				}
			} else {
				started = false;
				finished = false;
			}
		}else{
			if(Input.GetKeyDown(KeyCode.UpArrow)){
				ongunseperate(true);
			}
			if(Input.GetKeyDown(KeyCode.DownArrow)){
				ongunseperate(false);
			}
		}
	}
}
