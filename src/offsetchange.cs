/*
 * Scrolls a RawImage sideways by offsetspeed UV units each frame and resets the whole uvRect to
 * (0, 0, 1, 1) once x reaches 1, which at 0.01 is about every 100 frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class offsetchange : MonoBehaviour {

	public RawImage img;
	public float offsetspeed = 0.01f;
	void Update(){
		img.uvRect = new Rect (img.uvRect.x + offsetspeed, img.uvRect.y, img.uvRect.width, img.uvRect.height);
		if (img.uvRect.x >= 1) {
			img.uvRect = new Rect (0, 0, 1, 1);
		}
	}
}
