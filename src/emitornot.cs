/*
 * Turns a legacy particle emitter's emission on or off; count is not read.
 */
using UnityEngine;

public class emitornot : MonoBehaviour {
	public void startemit(int count){
		gameObject.GetComponent<ParticleEmitter>().emit=true;
	}

	public void stopemit(int count){
		gameObject.GetComponent<ParticleEmitter>().emit=false;
	}
}
