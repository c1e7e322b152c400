/*
 * Raises a static event carrying this button's configured part number when it is pressed.
 */
using UnityEngine;
using UnityEngine.Events;

public class changepart : MonoBehaviour {
	public int partnum;
	public delegate void partchanger(int val);
	public static event partchanger onpartchange;

	public void pressed() {
		onpartchange(partnum);
	}
}
