using UnityEngine;
using UnityEngine.UI;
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
	// The round's line on the screen.
	public Text info;

	void Awake () {
		// Awake, because the range scripts read zombiemode in their Start.
		FindObjectOfType<fpsrangemain>().zombiemode = true;
		show();
	}

	void show () {
		info.text = "wave " + wave + "  zombies " + zombies.Count + "  kills " + kills + "  gold " + gold + "  house " + househealth;
	}

	public void zombieadd (Transform z) {
		zombies.Add(z);
		show();
	}

	// Sent once per zombie, after it died.
	public void zombieminus (Transform z) {
		zombies.Remove(z);
		kills++;
		register.ins.totalkill++;
		PlayerPrefs.SetInt("totalkill", register.ins.totalkill);
		// Placeholder amount of experience a kill gives. A full bar (level*50, as zombiemenu
		// shows it) raises the level, and the rest carries over.
		register.ins.experience += 10;
		while (register.ins.experience >= register.ins.level*50) {
			register.ins.experience -= register.ins.level*50;
			register.ins.level++;
		}
		PlayerPrefs.SetInt("experience", register.ins.experience);
		PlayerPrefs.SetInt("level", register.ins.level);
		show();
	}

	public void goldadd (int val) {
		gold += val;
		show();
	}

	public void collided (int slot) {
		collisions.Add(slot);
	}

	public void uncollided (int slot) {
		collisions.Remove(slot);
	}

	public void househealthadd (int val) {
		househealth += val;
		show();
	}

	public void updatewave (int val) {
		wave = val;
		show();
	}
}
