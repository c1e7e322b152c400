/*
 * On start, shows purchasebanner and turns off this object's Button when purchaseopencount times 2
 * (times 1 once previouslyunlockedenv is saved), plus 1, exceeds register.ins.purchaselevel.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class purchaseactivator : MonoBehaviour {

	public Image purchasebanner;
	public int purchaseopencount;

	// Use this for initialization
	void Start () {
		int multiplier = 2;
		if (PlayerPrefs.HasKey("previouslyunlockedenv"))
			multiplier = 1;
		if(purchaseopencount * multiplier + 1> register.ins.purchaselevel)
		{
			purchasebanner.enabled = true;
			GetComponent<Button>().enabled = false;
		}
	} 
}
