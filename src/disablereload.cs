/*
 * Hides its Image while the reload event carries true and shows it again on false.
 */
using UnityEngine;
using UnityEngine.UI;

public class disablereload : MonoBehaviour {

	Image img;

	void OnEnable () {

		img = GetComponent<Image>();
		fpsrangemain.ondisablereload += new fpsrangemain.disablereloaded(disable);
	}

	void OnDisable () {

		fpsrangemain.ondisablereload -= new fpsrangemain.disablereloaded(disable);
	}

	void disable (bool val) {

		img.enabled = !val;

	}
}
