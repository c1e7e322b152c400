/*
 * Shows the colored crosshair image once work has picked its sprite, hides or shows it on zoom
 * events, and briefly enlarges it when the reload event carries false. Awake caches the starting
 * size that each pulse eases back to. working keeps both event handlers inert until work has run.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class crosshair : MonoBehaviour {

	Image img;
	bool working;

	public Sprite[] sprites;

	Vector2 size;
	bool alreadyshot;
	Tween tween;
	RectTransform rect;

	void Awake () {

		rect = GetComponent<RectTransform>();
		size = rect.sizeDelta;
		img = GetComponent<Image>();
	}

	void OnEnable () {

		fpsrangemain.onzoomed += new fpsrangemain.zoomed(zoomed);
		fpsrangemain.ondisablereload += new fpsrangemain.disablereloaded(disable);
	}

	void OnDisable () {

		fpsrangemain.onzoomed -= new fpsrangemain.zoomed(zoomed);
		fpsrangemain.ondisablereload -= new fpsrangemain.disablereloaded(disable);
		
	}

	void work () {
	
		// The index is color*5 + style - 1 from the current slot's keys, so color 2 and style 3
		// give sprite 12.
		img.sprite = sprites[PlayerPrefs.GetInt(string.Empty + PlayerPrefs.GetInt("slotnumbering") + "color")*5 + PlayerPrefs.GetInt(string.Empty+ PlayerPrefs.GetInt("slotnumbering") + "style")-1];
		working = true;
	}

	void disable (bool val) {
	
		if(!working) { return; }

		if(!val) {

			StartCoroutine("shotnow");
		}
	}

	IEnumerator shotnow () {

		if(alreadyshot) { yield break; }

		alreadyshot = true;
		// The running tween is killed first so repeated pulses don't stack. The rect jumps 10
		// units larger and eases back to the Awake size over 0.4s.
		tween.Kill(false);
		rect.sizeDelta = size + new Vector2(10,10);
		tween = rect.DOSizeDelta(size,0.4f).SetEase(Ease.OutSine);
		alreadyshot = false;

	}

	public void zoomed (bool answer) {
		
		if(!working) { return; }

		if(!answer) {
			img.enabled = false;
		}
		else {
			img.enabled = true;
		}
	}
		
}
