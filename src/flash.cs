/*
 * Toggles this object's Light on each flash event and turns it off while zoomed, with open
 * remembering the toggled state.
 */
using UnityEngine;

public class flash : MonoBehaviour {

	bool open;

	void OnEnable () {
	
		fpsrangemain.onflashed += new fpsrangemain.flashed(flashed);
        fpsrangemain.onzoomed += new fpsrangemain.zoomed(zoomed);
    }

	void OnDisable () {

		fpsrangemain.onflashed -= new fpsrangemain.flashed(flashed);
		fpsrangemain.onzoomed -= new fpsrangemain.zoomed(zoomed);
		
	}

	public void flashed () {
	
		if(open) {
			
			GetComponent<Light>().enabled = false;
			open = false;
		}
		else {

			GetComponent<Light>().enabled = true;
			open = true;

		}
	}

    public void zoomed (bool answer) {
        if(answer) {
            GetComponent<Light>().enabled = false;
        }
        else {
            // Leaving zoom relights only if the light was toggled on, so a light that was off
            // stays off.
            if(open) { GetComponent<Light>().enabled = true; }
        }
    }

}
