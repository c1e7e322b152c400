using UnityEngine;

// Component of the "Registration System" prefab: one instance kept across scene loads, holding the
// player's settings and progress (from PlayerPrefs) and one entry per gun.
public class register : MonoBehaviour {

	public static register ins;
	// Keyboard controls for trying the range and build scenes in the editor (prefab value).
	public bool editor;
	public bool music;
	public bool effect;
	public int level;
	public int prestige;
	public int experience;
	public int totalkill;
	public int purchaselevel;
	public entry[] registers;

	[System.Serializable]
	public class entry {
		public string price;
		// 0 = not bought, 1 = bought (it also indexes selectgunmenu's backgrnames).
		public int purchased;
		// Index into selectgunmenu.raritysprites.
		public int rarity;
		// Player level that unlocks the gun in the zombie menu.
		public int level;
		// Saved gun ids of this gun: "gun"+n, n also indexes savegun.gunnames.
		public int[] gunsaveindex;
	}

	// Build scene of each entry, the scene its gunrack script builds in: m4, vector, scar, interv,
	// para, g36, glock, ak47, mp5, mp7, p90, shotgun, ksg, f2000, l85a2, dsr, bar, tac, eagle, nh,
	// magnum, m14, sig, svu, m60, rpd, thompson, barold, garand, arx, acr, ms, awp, aa, aac.
	static readonly int[] buildlevels = { 1, 9, 10, 11, 15, 18, 19, 24, 27, 28, 29, 47, 48, 68, 69, 83, 84, 85,
		136, 137, 138, 157, 158, 159, 178, 180, 199, 200, 201, 220, 221, 222, 241, 242, 243 };

	void Awake () {
		// The scenes instantiate the prefab when Find misses it; a second copy removes itself.
		if (ins != null) {
			Destroy(gameObject);
			return;
		}
		ins = this;
		// Drops "(Clone)" so that the scenes' GameObject.Find("Registration System") sees it.
		name = "Registration System";
		DontDestroyOnLoad(gameObject);
		// soundbuttons saves these inverted: 1 means off.
		music = PlayerPrefs.GetInt("music") == 0;
		effect = PlayerPrefs.GetInt("effect") == 0;
		level = PlayerPrefs.GetInt("level", 1);
		prestige = PlayerPrefs.GetInt("prestige");
		experience = PlayerPrefs.GetInt("experience");
		totalkill = PlayerPrefs.GetInt("totalkill");
		purchaselevel = PlayerPrefs.GetInt("purchaselevel");
		registers = new entry[buildlevels.Length];
		for (int i = 0; i < registers.Length; i++) {
			// Price, rarity and level are placeholders: nothing in the code fixes them.
			registers[i] = new entry { price = "0.99", rarity = 0, level = 1, gunsaveindex = new int[] { i },
				purchased = PlayerPrefs.GetInt("purchased" + i) };
		}
	}

	public void loadlevel (int scene) {
		Application.LoadLevel(scene);
	}

	// A scene by name: a gun's showcase or range, picked on the loadgun rack (savegun.pickgun).
	public void loadlevel (string scene) {
		Application.LoadLevel(scene);
	}

	// Back to the build scene of entry index (savegun.goback). offset is 7 times the position of the
	// saved id in the entry's gunsaveindex, taken as a scene offset; 0 for an entry's first id.
	public void loadlevel (int index, int offset) {
		loadlevel(buildlevels[index] + offset);
	}
}
