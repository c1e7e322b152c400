using UnityEngine;

// Gun picker button of the menu: a press announces its gun (register index) to selectgunmenu.
public class DeselectButton : MonoBehaviour {

	public delegate void changed(int index);
	public static event changed onchanged;
	public int index;

	public void pressed () {
		if (onchanged != null) onchanged(index);
	}
}
