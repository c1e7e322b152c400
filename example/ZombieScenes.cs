// The zombie mode's scenes: the zombie menu (5), the zombie rack (3) where a saved gun is picked for
// the round, and the round (6): a range for the picked gun with "Zombie Menu" (zombiescene), the
// spawner's eight spawn points and the house's eight attack slots; the zombies are prefabs. Also the
// arctic round (7): "Arctic Menu" (arcticscene) and "Targets" (arcticactivator) of pop-up soldiers.
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
	// zombie1..3 (spawner.zombies): walk, attack and death clips "1".."10", three body meshes, a
	// head and a body part (zombiecollider, tag "aims"), and at the feet a box on layer 2 ("Ignore
	// Raycast", so shots reach the parts) that meets the house's slots and ignores the parts (colignore).
	static partial void ZombiePrefabs()
	{
		for (int t = 1; t <= 3; t++)
		{
			GameObject z = new GameObject("zombie" + t) { layer = 2 };
			z.AddComponent<BoxCollider>().size = new Vector3(0.6f, 0.2f, 0.6f);
			z.AddComponent<Animation>();
			z.AddComponent<AudioSource>();
			z.AddComponent<colignore>();
			zombie c = z.AddComponent<zombie>();
			c.colliders = new[] { Part<zombiecollider>("Head", z.transform, 1.7f, new Vector3(0.4f, 0.4f, 0.4f)).GetComponent<Collider>(),
				Part<zombiecollider>("Body", z.transform, 1f, new Vector3(0.5f, 1f, 0.3f)).GetComponent<Collider>() };
			c.colliders[0].GetComponent<zombiecollider>().headshot = true;
			c.materialparts = new Renderer[3];
			for (int k = 0; k < 3; k++) c.materialparts[k] = Obj("Mesh " + k, z.transform).AddComponent<Renderer>();
			c.accessory = t == 2;
			c.accessorypart = Obj("Hat", z.transform).AddComponent<Renderer>();
			c.animations = new AnimationClip[10];
			for (int k = 0; k < 10; k++) c.animations[k] = new AnimationClip { name = "zombie" + t + "-" + (k + 1) };
			c.die = Resources.Load<AudioClip>("zombiedie");
			Engine.RegisterPrefab(z.name, Engine.MakePrefab(z));
		}
	}

	// A shootable part: a box of the given size at height y, tagged "aims".
	static GameObject Part<T>(string name, Transform parent, float y, Vector3 size) where T : Component
	{
		GameObject p = Obj(name, parent);
		p.tag = "aims";
		p.transform.localPosition = new Vector3(0, y, 0);
		p.AddComponent<BoxCollider>().size = size;
		p.AddComponent<T>();
		return p;
	}

	// The rounds' player holds the gun of the picked slot ("gun"+i, else the m4): a body hit takes 34,
	// a head hit 100.
	static fpsrangemain RoundRig()
	{
		string id = PlayerPrefs.GetString("" + PlayerPrefs.GetInt("slotnumbering"));
		fpsrangemain range = RangeRig(Gun(id.StartsWith("gun") ? int.Parse(id.Substring(3)) : 0));
		range.damage = new Vector2(34, 100);
		return range;
	}

	static partial void ZombieScenes()
	{
		Engine.RegisterScene(zombiemenu, "zombiemenu", () =>
		{
			Transform ui = Obj("Zombie Canvas", null, typeof(Canvas)).transform;
			Obj("Game Center", ui, typeof(gamecenter));
			var data = new zombiemenu.zombiegundata[guns.Length];
			for (int i = 0; i < guns.Length; i++)
			{
				Transform g = Obj("Zombie " + guns[i], ui, typeof(Image)).transform;
				data[i] = new zombiemenu.zombiegundata { gunnumber = i, img = g.GetComponent<Image>(), unlockedimage = Resources.Load<Sprite>("zombie" + guns[i]),
					locked = Obj("Locked " + guns[i], g, typeof(Image)).GetComponent<Image>(), banner = Obj("Banner " + guns[i], g, typeof(Image)).GetComponent<Image>() };
			}
			// The prestige button shows (and takes taps) only where zombiemenu enables its image.
			GameObject prestige = Tap("Prestige Button", ui);
			prestige.GetComponent<Image>().enabled = false;
			zombiemenu m = Put<zombiemenu>(Obj("Zombie Select", ui), x => { x.guns = data; x.resetprestige = prestige.GetComponent<Image>();
				x.leveltext = Obj("Level Text", ui, typeof(Text)).GetComponent<Text>(); x.totalkillnum = Obj("Kills Text", ui, typeof(Text)).GetComponent<Text>();
				x.levelbar = Obj("Level Bar", ui, typeof(Image)).GetComponent<Image>(); x.prestigeimage = Obj("Prestige Image", ui, typeof(Image)).GetComponent<Image>(); });
			On(prestige, m.addprestige);
			Tap("Achievements Button", ui, m.achievements);
			Tap("Leaderboards Button", ui, m.leaderboards);
			Tap("Play Button", ui, m.loadzombierack);
		});

		// The zombie rack: the saved guns' wall; a filled slot's button picks that gun for the round.
		Engine.RegisterScene(zombierack, "zombierack", () =>
		{
			Rack(true);
			savegun rack = Object.FindObjectOfType<savegun>();
			foreach (Button button in Find("Slot Buttons").GetComponentsInChildren<Button>(true))
			{
				Transform b = button.transform;
				int slot = int.Parse(b.name.Substring(b.name.LastIndexOf(' ') + 1));
				if (b.name.StartsWith("Showcase")) { Object.DestroyImmediate(b.gameObject); continue; }
				b.name = "Zombie " + slot;
				button.onClick.RemoveAllListeners();
				button.onClick.AddListener(() => rack.pickzombie(slot));
			}
		});

		Engine.RegisterScene(zombieround, "zombie", () =>
		{
			fpsrangemain range = RoundRig();
			range.zombiebullet = 90;
			range.grenadecount = 3;
			Vector3 o = range.transform.position;
			o.y = 0;
			GameObject menu = new GameObject("Zombie Menu");
			zombiescene zs = menu.AddComponent<zombiescene>();
			zs.info = menu.AddComponent<Text>();
			// The house's attack slots "0".."7", 3 ahead of the player (layer 12, low so that shots pass
			// over them), and 40 ahead the spawn points; each spawn point's first child is where its
			// zombie walks to.
			GameObject house = Obj("House", null);
			GameObject sp = Obj("Spawner", null);
			spawner s = sp.AddComponent<spawner>();
			sp.AddComponent<AudioSource>().clip = Resources.Load<AudioClip>("zombiesound");
			for (int i = 0; i < 8; i++)
			{
				float x = -2.8f + 0.8f * i;
				GameObject slot = Obj("" + i, house.transform);
				slot.layer = 12;
				slot.transform.position = o + new Vector3(x, 0, 3);
				BoxCollider c = slot.AddComponent<BoxCollider>();
				c.isTrigger = true;
				// A kinematic body, so that the slot's trigger meets the zombies' feet.
				slot.AddComponent<Rigidbody>().isKinematic = true;
				c.size = new Vector3(0.7f, 0.6f, 1);
				Transform p = Obj("Spawn " + i, sp.transform).transform;
				p.position = o + new Vector3(x, 0, 40);
				Obj("Target " + i, p).transform.position = o + new Vector3(x, 0, 1);
				s.targets.Add(p);
			}
			s.zombies = new[] { Resources.Load<GameObject>("zombie1"), Resources.Load<GameObject>("zombie2"), Resources.Load<GameObject>("zombie3") };
		});
	}

	static partial void ArcticScenes()
	{
		Engine.RegisterScene(arctic, "arctic", () =>
		{
			fpsrangemain range = RoundRig();
			Vector3 o = range.transform.position;
			o.y = 0;
			Transform ui = Obj("Arctic Canvas", null, typeof(Canvas)).transform;
			Obj("openmenu", ui, typeof(Image));
			GameObject count = Obj("Count", ui);
			count.SetActive(false);
			GameObject results = Obj("Score Menu", ui);
			results.SetActive(false);
			GameObject multi = new GameObject("Multiplier", typeof(RectTransform), typeof(Text));
			multi.transform.SetParent(ui, false);
			multi.SetActive(false);
			GameObject bonus = Obj("Bonus", ui, typeof(Image));
			bonus.SetActive(false);
			Text T(string name, Transform parent) => Obj(name, parent, typeof(Text)).GetComponent<Text>();
			arcticscene a = Put<arcticscene>(new GameObject("Arctic Menu"), x => { x.counttext = T("Count Text", count.transform);
				x.scoremenu = results; x.multipliertext = multi.GetComponent<Text>(); x.bonus = bonus.GetComponent<Image>();
				x.scoretext = T("Score Text", ui); x.timertext = T("Timer Text", ui);
				x.scoreresult = T("Score Result", results.transform); x.topscoreresult = T("Top Score Result", results.transform);
				x.targetkillresult = T("Kills Result", results.transform); x.headshotresult = T("Headshots Result", results.transform);
				x.gamecountresult = T("Games Result", results.transform); });
			Tap("Start Button", ui, a.startcounting);
			Tap("Stop Button", ui, a.stopgame);
			// Six soldiers 25 ahead, lying down (pitch 90) until the activator raises them; their head
			// and body parts (arcticsoldiercollider) are the soldier's children.
			GameObject targets = new GameObject("Targets");
			targets.AddComponent<arcticactivator>();
			for (int i = 0; i < 6; i++)
			{
				GameObject t = Obj("Soldier " + i, targets.transform);
				t.transform.position = o + new Vector3(-10 + 4 * i, 0, 25);
				t.transform.localEulerAngles = new Vector3(90, 0, 0);
				Add<arcticmove>(t);
				Part<arcticsoldiercollider>("Head " + i, t.transform, 1.7f, new Vector3(0.4f, 0.4f, 0.4f)).GetComponent<arcticsoldiercollider>().headshot = true;
				Part<arcticsoldiercollider>("Body " + i, t.transform, 1f, new Vector3(0.6f, 1f, 0.4f));
			}
		});
	}
}
