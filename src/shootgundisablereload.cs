/*
 * Hides this object's Image whenever shootgunmain.ondisablereload sends true and shows it again on
 * false, and it listens only while enabled.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class shootgundisablereload : MonoBehaviour {

	Image img;

	void OnEnable()
	{
		
		img = GetComponent<Image>();
		shootgunmain.ondisablereload += disable;
	}
	void OnDisable()
	{
		shootgunmain.ondisablereload -= disable;
	}

	void disable(bool val)
	{
		img.enabled = !val;
	}
}
