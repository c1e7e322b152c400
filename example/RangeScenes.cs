// The ranges "fpsrange<gun>" (Host.Range): the player's camera carrying the gun's fpsrange<gun> script,
// the saved gun (slot "slotnumbering") in its hands, the UI the scripts find by name or that answers
// their events, the buttons, and targets in the line of fire; and the prefabs the range scripts fire.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
	// Guns with a range script but no register entry (no build scene, rack or saved id): ranges 436+.
	public static readonly string[] unlisted = { "ballpup", "mg3" };
	public static int Range(string gun) =>
		gun == "knife" ? Range(knife) : Array.IndexOf(guns, gun) is int i && i >= 0 ? Range(i) : 436 + Array.IndexOf(unlisted, gun);

	// The fields the range scripts fire: a grenade round (bomb), its blast (facing the camera, it fades
	// away), the bullet hole, the tracer, the incendiary flash and the throwing knife.
	static partial void RangePrefabs()
	{
		// Launched by bombthrow: collider, body and push stay off until then; mass sets its speed (28 a second).
		GameObject round = Obj("grenade", null, typeof(Renderer), typeof(Rigidbody), typeof(ConstantForce), typeof(BoxCollider));
		round.GetComponent<Renderer>().enabled = round.GetComponent<Collider>().enabled = round.GetComponent<ConstantForce>().enabled = false;
		round.GetComponent<Collider>().isTrigger = true;
		round.transform.localScale = new Vector3(0.1f, 0.1f, 0.2f);
		Rigidbody body = round.GetComponent<Rigidbody>();
		body.isKinematic = true;
		body.useGravity = false;
		body.mass = 10;
		GameObject blast = Obj("explosion", null, typeof(ParticleEmitter), typeof(AudioSource), typeof(Renderer), typeof(lookat), typeof(fading));
		Put<bomb>(round, x => x.exp = blast);
		GameObject tracer = Obj("tracer", null, typeof(Renderer), typeof(tracego));
		tracer.GetComponent<Renderer>().enabled = false;
		// The thrown knife shows the gun's body and grip meshes (as long as the rack's arrays); its camera follows it.
		// Its trigger box on a still body meets what it flies into (the tweens move it).
		GameObject blade = Obj("throwknife", null, typeof(AudioSource), typeof(Rigidbody), typeof(BoxCollider));
		blade.GetComponent<Rigidbody>().isKinematic = blade.GetComponent<Collider>().isTrigger = true;
		blade.GetComponent<BoxCollider>().size = new Vector3(0.1f, 0.1f, 0.3f);
		Renderer[] Meshes(string part)
		{
			Renderer[] r = new Renderer[16];
			for (int i = 0; i < r.Length; i++) r[i] = Obj(part + i, blade.transform, typeof(Renderer), typeof(MeshFilter)).GetComponent<Renderer>();
			return r;
		}
		throwknife t = blade.AddComponent<throwknife>();
		t.bodyrenderer = Meshes("body");
		t.griprenderer = Meshes("grip");
		t.child = blade.transform;
		t.followcamera = Obj("Knife Camera", blade.transform, typeof(Camera)).GetComponent<Camera>();
		t.followcamera.enabled = false;
		foreach (GameObject go in new[] { round, blast, tracer, blade, Obj("hitmark", null, typeof(Renderer)), Obj("incendiary", null, typeof(ParticleEmitter), typeof(AudioSource)) })
			Engine.RegisterPrefab(go.name, Engine.MakePrefab(go));
	}

	static partial void RangeScenes()
	{
		for (int i = 0; i <= knife; i++)
		{
			string gun = Gun(i);
			Engine.RegisterScene(Range(i), "fpsrange" + gun, () => RangeScene(gun));
		}
		foreach (string gun in unlisted) Engine.RegisterScene(Range(gun), "fpsrange" + gun, () => RangeScene(gun));
	}

	// The range: the player, and ahead of them a target on the line of fire (moving: falls after five
	// hits), a figure 30 degrees right whose pieces scatter (closerangetarget) with a shatter effect
	// and sound (emit), a barrel 30 degrees left that bursts (barexplode: its lid goes, its stave is
	// left), the ground and the targets of RangeTargets.
	static void RangeScene(string gun)
	{
		RangeRig(gun);
		GameObject ground = Obj("Terrain", null, typeof(BoxCollider));
		ground.transform.localScale = new Vector3(200, 0.1f, 200);
		GameObject target = Obj("Target", null, typeof(BoxCollider), typeof(moving));
		target.transform.position = new Vector3(0, 1.6f, 10);
		target.transform.localScale = new Vector3(1, 1.6f, 0.1f);
		GameObject figure = Obj("Figure", null, typeof(Renderer), typeof(emit));
		figure.transform.position = new Vector3(6, 0, 10.4f);
		foreach (var (part, y, size) in new[] { ("Body", 1.3f, new Vector3(0.6f, 1.2f, 0.3f)), ("Head", 2.1f, new Vector3(0.3f, 0.3f, 0.3f)) })
		{
			GameObject p = Obj(part, figure.transform, typeof(Renderer), typeof(Rigidbody), typeof(BoxCollider), typeof(closerangetarget));
			p.tag = "aims";
			p.transform.localPosition = new Vector3(0, y, 0);
			p.transform.localScale = size;
			p.GetComponent<Renderer>().enabled = false;
			p.GetComponent<Rigidbody>().isKinematic = true;
		}
		GameObject barrel = Obj("Barrel", null, typeof(BoxCollider), typeof(barexplode));
		barrel.tag = "aims";
		barrel.transform.position = new Vector3(-6, 1.6f, 10.4f);
		Obj("Barrel Lid", barrel.transform, typeof(waiting));
		Obj("Barrel Stave", barrel.transform);
		RangeTargets();
	}

	// A table 45 degrees right (top at 0.9) holding two of four bottles (enablebottle shows them), a
	// melon that bursts into its halves (its stalk goes) and a can (jumping); shots knock the bottles
	// and the can onto the ground, where they shrink away. Up on the bank ahead, out of the other lines
	// of fire, a course of targets "1" to "9" lying down (moving2): "1" rises first; the even ones slide
	// 1 to the right and back while up.
	static void RangeTargets()
	{
		GameObject table = Obj("Table", null, typeof(BoxCollider));
		table.transform.position = new Vector3(8, 0.45f, 8);
		table.transform.localScale = new Vector3(3, 0.9f, 1);
		// A light body standing on the table top (0.01 into it, so touching): its box is its collider's size, its scale stays 1.
		GameObject Standing(string name, Transform parent, float x, float z, Vector3 size, float mass, Type script)
		{
			GameObject go = Obj(name, parent, typeof(BoxCollider), typeof(Rigidbody), script);
			go.tag = "aims";
			go.transform.position = new Vector3(x, 0.89f + size.y / 2, z);
			go.GetComponent<BoxCollider>().size = size;
			go.GetComponent<Rigidbody>().mass = mass;
			return go;
		}
		GameObject bottles = Obj("Bottles");
		GameObject[] each = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			each[i] = Standing("Bottle " + (i + 1), bottles.transform, 6.8f + 0.3f * i, 8.4f, new Vector3(0.1f, 0.3f, 0.1f), 0.01f, typeof(bottle));
			each[i].SetActive(false);
		}
		Put<enablebottle>(bottles, x => x.bottles = each);
		GameObject melon = Obj("Melon", null, typeof(Renderer), typeof(BoxCollider), typeof(Rigidbody), typeof(melon));
		melon.tag = "aims";
		melon.transform.position = new Vector3(8.4f, 1.04f, 8.3f);
		melon.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
		melon.GetComponent<Rigidbody>().isKinematic = true;
		foreach (int side in new[] { -1, 1 })
		{
			GameObject half = Obj(side < 0 ? "Melon Left" : "Melon Right", melon.transform, typeof(Renderer), typeof(BoxCollider), typeof(Rigidbody));
			half.transform.localPosition = new Vector3(0.25f * side, 0, 0);
			half.transform.localScale = new Vector3(0.5f, 1, 1);
			half.GetComponent<Renderer>().enabled = half.GetComponent<Collider>().enabled = false;
			half.GetComponent<Rigidbody>().isKinematic = true;
		}
		Obj("Melon Stalk", melon.transform, typeof(waiting));
		Standing("Can", null, 9.2f, 8.35f, new Vector3(0.2f, 0.3f, 0.2f), 0.05f, typeof(jumping)).GetComponent<jumping>().dest = true;
		Transform course = Obj("Course").transform;
		course.position = new Vector3(0, 5, 20);
		for (int i = 1; i <= 9; i++)
		{
			GameObject t = Obj("" + i, course, typeof(BoxCollider), typeof(moving2));
			t.tag = "aims";
			t.transform.localPosition = new Vector3(2 * i - 10, 0, 0);
			t.transform.localScale = new Vector3(1, 1.6f, 0.1f);
			t.transform.eulerAngles = new Vector3(357, 0, 180);
			if (i % 2 == 0) Put<moving2>(t, m => { m.moving = true; m.limitx = t.transform.localPosition.x; m.uplimitx = 1; });
		}
	}

	// The player at eye height 1.6 looking down +z: the camera with the gun's range script, the gun in
	// its hands (the holder recoils and drops on zoom), the UI and the buttons. Also the zombie and
	// arctic rounds' player.
	public static fpsrangemain RangeRig(string gun)
	{
		Transform player = Obj("Player", null).transform;
		player.position = new Vector3(0, 1.6f, 0);
		GameObject cam = Obj("Main Camera", player, typeof(Camera));
		cam.tag = "MainCamera";
		cam.GetComponent<Camera>().fieldOfView = 35;
		Transform holder = Obj("Gun Holder", cam.transform).transform;
		GameObject rack;
		if (Script("gunrack" + gun) == null)
		{
			// No rack prefab: a plain rack whose parts carry their effects.
			rack = Obj("gunrack" + gun, holder, typeof(gunrackmain));
			FitEffects(rack.GetComponent<gunrackmain>());
		}
		else
		{
			rack = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("gunrack" + gun), holder);
			rack.name = "gunrack" + gun;
			FitRack(rack, true);
		}
		rack.transform.localPosition = new Vector3(0.1f, -0.15f, 0.4f);
		// The knife model plays its swing and draw clips.
		if (gun == "knife") rack.AddComponent<Animation>();
		// The magazine the script finds by name.
		int m = Array.IndexOf(new[] { "vector", "scar", "mp5", "g36", "ballpup", "interv", "f2000" }, gun);
		if (m >= 0) Obj(new[] { "vector_magazine", "scar_magazine", "mp5_magazine", "g36_magazine", "b_magazine", "Magazine", "f_magazine" }[m], rack.transform, typeof(Renderer));
		// Launcher rounds: bomb[0] and [1] are made on the first launch, [2..7] hold them (round forward).
		GameObject[] bombs = new GameObject[8];
		for (int i = 2; i < 8; i++)
		{
			bombs[i] = Obj("Launcher " + i, rack.transform);
			bombs[i].transform.localEulerAngles = new Vector3(0, -90, 0);
		}
		fpsrangemain main = (fpsrangemain)cam.AddComponent(Script("fpsrange" + gun));
		main.gunnow = rack;
		main.guncode = rack.GetComponent<gunrackmain>();
		main.bomb = bombs;
		main.instbomb = Resources.Load<GameObject>("grenade");
		main.hitpoint = Resources.Load<GameObject>("hitmark");
		main.smallexp = Resources.Load<GameObject>("incendiary");
		main.tracerline = Resources.Load<GameObject>("tracer").transform;
		fpsrangeknife kn = main as fpsrangeknife;
		if (kn) kn.throwknifeobject = Resources.Load<GameObject>("throwknife");
		Unpicked(Fill(main));
		if (kn)
		{
			// In the scene no knife is out and no knife camera is following; knives throw while zombiebullet
			// is above 0 (the zombie round sets its own count), from the shotgun button.
			kn.knifes.Clear();
			kn.zombiebullet = 1;
			UnityEngine.Object.DestroyImmediate(kn.followcamera.gameObject);
			kn.followcamera = null;
		}
		Put<Light>(Obj("Flashlight", cam.transform), x => x.enabled = false).gameObject.AddComponent<flash>();

		Transform ui = Obj("Canvas", null, typeof(Canvas)).transform;
		Obj("Bullet Text", ui, typeof(Text));
		Obj("Look Panel", ui, typeof(Image), typeof(fpsrotator));
		Obj("crosshair", ui, typeof(Image), typeof(aim));
		// Shown only on the scripts' call (work) and while aimed or zoomed.
		GameObject Overlay(string name, Type image, Type script)
		{
			GameObject go = new GameObject(name, typeof(RectTransform), image);
			go.transform.SetParent(ui, false);
			((Behaviour)go.GetComponent(image)).enabled = false;
			Fill(go.AddComponent(script));
			return go;
		}
		Overlay("zoom image", typeof(Image), typeof(zoomimage));
		Overlay("colored crosshair", typeof(Image), typeof(crosshair));
		Overlay("thermal", typeof(RawImage), typeof(thermal));
		Overlay("laser", typeof(Image), typeof(laser));
		Overlay("anpeq", typeof(Image), typeof(anpeq));
		// The grip light's dot (on the light's call); the rig's back camera zooms with the main one.
		Overlay("grip light", typeof(Image), typeof(griplightanpeq));
		Put<Camera>(Obj("Back Camera", cam.transform), x => x.fieldOfView = 60).gameObject.AddComponent<backcam>();
		Overlay("hit", typeof(Image), typeof(hit));
		Overlay("Reload Image", typeof(Image), typeof(disablereload));
		// The telescope's scroll zoom, switched on by the scripts for that sight.
		Put<zoomable>(Obj("zoom panel", ui, typeof(Image)), x => x.enabled = false);
		Obj("Coins", ui, typeof(addcoin));

		// Shoot, reload, aim and the ammo kinds show from the start; the rest wait for the script's enablethis.
		for (int b = 0; b < showcaseButtons.Length; b++)
			if (b != 7 && b != 11) ShowButton(showcaseButtons[b], ui, (button.buttontype)b, b == 0 || b == 10 || b == 8 && kn);
		ShowButton("Grenade Button", ui, button.buttontype.bomb, false);
		ShowButton("Aim Button", ui, button.buttontype.aim, true);
		ShowButton("Normal Ammo", ui, button.buttontype.normalshot, true);
		ShowButton("Tracer Ammo", ui, button.buttontype.tracershot, true);
		ShowButton("Incendiary Ammo", ui, button.buttontype.incendiaryshot, true);
		ShowAuto("Auto Button", ui, burstautobutton.buttontype.auto, gun != "glock");
		ShowAuto("Burst Button", ui, burstautobutton.buttontype.burst, false);
		return main;
	}
}
