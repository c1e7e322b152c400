/*
 * Forwards the hit's x value as an int to the parent's healthreduce, negated when headshot is set.
 */
using UnityEngine;

public class arcticsoldiercollider : MonoBehaviour {

	public bool headshot;

	void gotshot(Vector2 val) {

		if(headshot) {

			transform.parent.SendMessage("healthreduce",(int)-val.x);

		}
		else {
			transform.parent.SendMessage("healthreduce",(int)val.x);
		}
	}
}
