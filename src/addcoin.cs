using UnityEngine;

// Coin counter of the scenes with targets. The total is kept in PlayerPrefs under "coins".
public class addcoin : MonoBehaviour {

	public static addcoin ins;
	public int total;

	void Awake () {
		ins = this;
		total = PlayerPrefs.GetInt("coins");
	}

	// pos is where the coin was earned (the hit target).
	public void add (int amount, Vector3 pos) {
		total += amount;
		PlayerPrefs.SetInt("coins", total);
	}
}
