/*
 * Moves the gun object by drag input and plays a random knife sound on fast swipes. kniferotate
 * uses condition 0 to stop tweens, 1 to move and 2 to tween back to the position Start recorded.
 */
using UnityEngine;
using DG.Tweening;

public class shootgunknife : shootgunmain {

	Vector3 knifestartpos;
	
	public AudioClip[] knifesounds;
		
	float previousval;
		
	float timer = -2;

	void Start () {

		knifestartpos = guncode.transform.position;

	}

	public override void kniferotate(Vector2 val, int condition) {

		if (condition == 0) {

			guncode.transform.DOKill ();

		}

		else if (condition == 1) {

			changeposition (val);

		}		

		else if (condition == 2) {

			resetpos ();

		}

	}

	void resetpos () {

		guncode.transform.DOMove (knifestartpos, 0.4f).SetEase (Ease.OutSine);
							
	}
			
	void changeposition (Vector2 val) {
				
			// A sound needs 0.1 s since the last one and rightward x exceeding the previous value
			// by more than 12. The initial timer of -2 lets the first one play.
			if (Time.timeSinceLevelLoad > timer + 0.1f && val.x > 0 && val.x > previousval + 12) {

			GetComponent<AudioSource>().PlayOneShot (knifesounds[Random.Range (0,knifesounds.Length)]);
				
			timer = Time.timeSinceLevelLoad;

			}

			guncode.transform.position += new Vector3 (val.x/16.5f,val.y/16.5f,0);

		previousval = val.x;

		}
	
}
