using UnityEngine;

// The rack scenes' slot buttons (children named "<what> <slot>"), answering savegun's events, which
// throw with no subscriber: the buttons of the rack shown are live (onchangepos), and all go off while
// a save or a rack move runs (onchangedisable).
public class rackbuttons : MonoBehaviour {

	void OnEnable(){
		savegun.onchangepos += show;
		savegun.onchangedisable += hide;
	}

	void OnDisable(){
		savegun.onchangepos -= show;
		savegun.onchangedisable -= hide;
	}

	void show(int rack){
		// Slots 3r-2 to 3r belong to rack r.
		foreach (Transform b in transform) {
			b.gameObject.SetActive((int.Parse(b.name.Substring(b.name.LastIndexOf(' ') + 1)) + 2) / 3 == rack);
		}
	}

	void hide(){
		foreach (Transform b in transform) {
			b.gameObject.SetActive(false);
		}
	}
}
