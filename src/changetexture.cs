/*
 * Raises a static event with this button's configured part number as the texture index.
 */
using UnityEngine;
using UnityEngine.Events;

public class changetexture : MonoBehaviour {
	public int partnum;
	public delegate void texturechanger(int i);
	public static event texturechanger ontexturechange;

	public void pressed() {
		ontexturechange(partnum);
	}
}
