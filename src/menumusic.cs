using UnityEngine;

// The menu's music source, answering soundbuttons.onsoundchanged (raised unchecked, so it needs a
// listener): music off (0) stops it, on (1) plays it; 2 and 3 are the effects' and change nothing here.
public class menumusic : MonoBehaviour {

	void OnEnable(){
		soundbuttons.onsoundchanged += soundchanged;
	}

	void OnDisable(){
		soundbuttons.onsoundchanged -= soundchanged;
	}

	void soundchanged(int val){
		if (val == 0) {
			GetComponent<AudioSource>().Stop();
		} else if (val == 1) {
			GetComponent<AudioSource>().Play();
		}
	}
}
