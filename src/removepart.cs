/*
 * Forwards a button press as the static, parameterless onpartremove event.
 */
using UnityEngine;
using UnityEngine.UI;
public class removepart : MonoBehaviour {
	public delegate void partremover();
	public static event partremover onpartremove;
	
	public void pressed()
	{
		onpartremove ();
	}
}
