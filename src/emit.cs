/*
 * Plays the particle effect and the sound on the first rendererenable message and ignores any
 * later ones.
 */
using UnityEngine;

public class emit : MonoBehaviour {
	public ParticleSystem effects;
	public AudioClip bottlesx;
	bool emitter=true;
	public void rendererenable()
	{
		if(!emitter)
			return;
		
		emitter=false;
		effects.Play();
		GetComponent<AudioSource>().PlayOneShot(bottlesx);
	}
}
