/*
 * Shows one of two camo chooser objects: the second when the grip flag is true, otherwise the
 * first.
 */
using UnityEngine;

public class camochooserswitcher : MonoBehaviour {
	private bool grip;
	public GameObject[] camochoosers;

	private void changeswitch(bool val) {
		// An unchanged value returns early, so the objects are only toggled on a real change.
		if(val == grip)
			return;

		if(val) {
			camochoosers[0].SetActive(false);
			camochoosers[1].SetActive(true);
		} else {
			camochoosers[0].SetActive(true);
			camochoosers[1].SetActive(false);
		}

		grip = val;
	}
}
