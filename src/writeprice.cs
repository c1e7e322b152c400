/*
 * Writes the price of register entry index, 16 by default, into this Text at Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class writeprice : MonoBehaviour {

	public int index=16;
	// Use this for initialization
	void Start () {

		GetComponent<Text> ().text = register.ins.registers [index].price;
	
	}

}
