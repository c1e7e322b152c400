using UnityEngine;
using System.Collections.Generic;

// The zombie round's state on "Zombie Menu": zombies alive, gold, house health, wave and kills.
// It puts the scene's range into zombie mode.
public class zombiescene : MonoBehaviour {

	public List<Transform> zombies = new List<Transform>();
	public int gold;
	// Placeholder start value; each zombie blow takes 15.
	public int househealth = 100;
	public int wave = 1;
	public int kills;
	// Attack slots (the numbers of the house triggers) held by attacking zombies.
	public List<int> collisions = new List<int>();

	void Awake () {
		// Awake, because the range scripts read zombiemode in their Start.
		FindObjectOfType<fpsrangemain>().zombiemode = true;
	}

	public void zombieadd (Transform z) {
		zombies.Add(z);
	}

	// Sent once per zombie, after it died.
	public void zombieminus (Transform z) {
		zombies.Remove(z);
		kills++;
		register.ins.totalkill++;
		PlayerPrefs.SetInt("totalkill", register.ins.totalkill);
	}

	public void goldadd (int val) {
		gold += val;
	}

	public void collided (int slot) {
		collisions.Add(slot);
	}

	public void uncollided (int slot) {
		collisions.Remove(slot);
	}

	public void househealthadd (int val) {
		househealth += val;
	}

	public void updatewave (int val) {
		wave = val;
	}
}
