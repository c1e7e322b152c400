// The showcase scenes "shootgun<gun>" (Host.Showcase(i)): the gun saved in slot "slotnumbering" on its
// stand, fired by its shootgun<gun> script through the on-screen buttons, the stick and the knife pad.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
	// In button.buttontype order; each drives shootgunmain.buttondata with its index.
	static readonly string[] showcaseButtons = { "Shoot Button", "SideAnpeq Button", "SideLaser Button", "SideFlash Button",
		"TopAnpeq Button", "TopLaser Button", "TopFlash Button", "Stungun Button", "Shotgun Button", "Bomb Button",
		"Reload Button", "Reset Button", "BottomAnpeq Button", "BottomLaser Button", "BottomFlash Button" };
	// Guns whose script plays its parts through gunrackmain.gunrackevent: the parts listen for the events.
	static readonly string[] eventGuns = { "aa", "aac", "acr", "arx", "awp", "ms" };
	// Their M203: the bottom-rail part the builder fits as one (arx's names its option 5 so; aa's and aac's wheels
	// hold the same kit, aac's once per handguard bank). No builder of theirs fits a stun gun or an underbarrel shotgun.
	static readonly Dictionary<string, int[]> launchers = new Dictionary<string, int[]> { { "aa", new[] { 11 } }, { "aac", new[] { 11, 25, 39 } }, { "arx", new[] { 15 } } };
	// Those whose scripts cycle the bolt by event (boltback1 each shot, boltback2 too on reload); the others eject on bulletthrow.
	static readonly string[] boltGuns = { "acr", "arx", "ms" };

	// The parts in use are the script's own pick from the fitted ones: left empty in the scene.
	static void Unpicked(Component main)
	{
		foreach (string f in new[] { "sidenow", "topnow", "bottomnow", "muzzlenow", "barrelnow", "magazinenow" })
			main.GetType().GetField(f)?.SetValue(main, null);
	}

	static partial void ShowcaseScenes()
	{
		for (int i = 0; i <= knife; i++)
		{
			Type t = Script("shootgun" + Gun(i));
			int g = i;
			if (t != null) Engine.RegisterScene(Showcase(g), "shootgun" + Gun(g), () => ShowcaseScene(g, t));
		}
	}

	static void ShowcaseScene(int i, Type script)
	{
		string gun = Gun(i);
		Transform ui = Obj("Canvas", null, typeof(Canvas)).transform;
		Obj("Bullet Text", ui, typeof(Text));
		// The stand: the script's object moves in depth, the cube under it turns, the rack on it is the saved gun.
		GameObject stand = Obj("Gun", null);
		stand.transform.localPosition = new Vector3(0, 0, -20);
		GameObject cube = Obj("Cube", stand.transform);
		GameObject rack = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("gunrack" + gun), cube.transform);
		rack.name = "gunrack" + gun;
		FitRack(rack, false);
		// Here the buttons switch the rail beams on (endis): they flicker as lasers do.
		foreach (enabledisable beam in rack.GetComponentsInChildren<enabledisable>()) beam.gameObject.AddComponent<laserflick>();
		// Parts the scripts find by name.
		foreach (string part in gun == "scar" ? new[] { "scar_magazine" } : gun == "interv" ? new[] { "Magazine", "Shotgunbullet" }
			: gun == "para" ? new[] { "m249_magazine" } : new string[0]) Obj(part, rack.transform, typeof(Renderer));
		shootgunmain main = (shootgunmain)stand.AddComponent(script);
		main.gunnow = rack;
		main.cube = cube;
		Unpicked(Fill(main));
		if (i == knife) Obj("Knife Pad", ui, typeof(Image), typeof(kniferotator));

		// One screen for all (the reload icon listens to every script's ondisablereload). Shoot, reload
		// and reset show from the start; the rest wait for the script's enablethis.
		for (int b = 0; b < showcaseButtons.Length; b++)
			ShowButton(showcaseButtons[b], ui, (button.buttontype)b, b == 0 || b == 10 || b == 11);
		ShowButton("Grenade Button", ui, button.buttontype.bomb, false);
		Add<shootgundisablereload>(Find("Reload Button"));
		// Auto is on the screen unless the script enables it (glock); burst only where the script enables it.
		ShowAuto("Auto Button", ui, burstautobutton.buttontype.auto, gun != "glock");
		ShowAuto("Burst Button", ui, burstautobutton.buttontype.burst, false);
		Obj("Joystick", ui, typeof(Image), typeof(joystick)).transform.position = new Vector3(100, 100, 0);
	}

	// Screen buttons: image and handler shown, or hidden until the script's enablethis.
	static void ShowButton(string name, Transform ui, button.buttontype type, bool on)
	{
		button b = Obj(name, ui, typeof(Image), typeof(button)).GetComponent<button>();
		b.buttonType = type;
		b.GetComponent<Image>().enabled = b.enabled = on;
	}
	static void ShowAuto(string name, Transform ui, burstautobutton.buttontype type, bool on)
	{
		burstautobutton b = Obj(name, ui, typeof(Image), typeof(burstautobutton)).GetComponent<burstautobutton>();
		b.buttonType = type;
		b.GetComponent<Image>().enabled = b.enabled = on;
	}

	// What the gun's parts carry in the prefab: each rail part its light or laser beam (toggled by endis)
	// and the stun-gun spark (stungun); on the event-driven guns the parts listen for the rack's events (the
	// bottom rail ones under the name their gun's script sends) and the fitted side and top parts show their
	// button. Rail parts are hidden until the build shows them.
	static void FitRack(GameObject rack, bool range)
	{
		gunrackmain code = rack.GetComponent<gunrackmain>();
		string gun = code.GetType().Name.Substring(7);
		bool events = Array.IndexOf(eventGuns, gun) >= 0;
		int[] m203 = launchers.GetValueOrDefault(gun, new int[0]);
		foreach ((GameObject[] parts, string ev) in new[] { (code.siderailmaterial, "siderailactivate"), (code.toprailmaterial, "toprailactivate"),
			(code.bottomrailmaterial, gun == "aac" ? "bottomrailactivate" : "bottomrailrailactivate"), (code.handguardmaterial, null) })
			foreach (GameObject part in parts)
			{
				GameObject beam = Obj("beam", part.transform, typeof(enabledisable));
				beam.AddComponent<Renderer>().enabled = false;
				if (ev != null) part.GetComponent<Renderer>().enabled = false;
				if (parts == code.bottomrailmaterial) Add<stungun>(part);
				if (!events || ev == null) continue;
				Add<sidetriggers>(part).value = ev;
				// A bottom rail part other than the M203 sparks as a stun gun while its trigger is down.
				if (parts == code.bottomrailmaterial && Array.IndexOf(m203, Array.IndexOf(parts, part)) < 0)
				{
					Put<stungunfiring>(part, x => { x.value = "bottomrailtriggerdown"; x.value2 = "bottomrailtriggerup"; });
					Obj("spark", part.transform, typeof(Renderer), typeof(stunguntrigger)).GetComponent<Renderer>().enabled = false;
				}
				if (parts != code.bottomrailmaterial) Add<buttonactivator>(part).enablename = parts == code.siderailmaterial ? "SideLaser Button" : "TopLaser Button";
			}
		if (!events) return;
		triggers pull = Add<triggers>(Obj("trigger", rack.transform, typeof(Renderer)));
		pull.value = "gunshoot"; pull.value2 = "guntriggerup"; pull.rotationbased = true; pull.rotationval = new Vector3(20, 0, 0);
		// The gun kicks on gunbackfire; on gunshoot each muzzle part flashes and sounds the shot (these scripts play
		// none), each barrel while no muzzle part shows: through the hidden "flash" child of the prefab (FitEffects).
		Put<gunmovetriggers>(rack, x => { x.value = "gunbackfire"; x.positionval = new Vector3(0, 0, -0.1f); });
		Put<gunrotatetriggers>(rack, x => { x.value = "gunbackfire"; x.positionval = new Vector3(-3, 0, 0); });
		foreach (GameObject part in code.muzzlematerial.Concat(code.barrelmaterial))
		{
			Put<muzzlefire>(part, x => { x.value = "gunshoot"; x.barrel = Array.IndexOf(code.barrelmaterial, part) >= 0; });
			GameObject flash = part.transform.Find("flash").gameObject;
			Add<muzzleenabler>(flash);
			flash.GetComponent<AudioSource>().clip = Resources.Load<AudioClip>("shootgun");
		}
		// The port ejects a case (its hidden template); on the bolt guns the bolt carrier and the charging handle snap back.
		bool bolt = Array.IndexOf(boltGuns, gun) >= 0;
		GameObject port = Obj("port", rack.transform, typeof(Renderer));
		GameObject shell = Obj("case", port.transform, typeof(Renderer), typeof(bulletmove));
		shell.GetComponent<Renderer>().enabled = false;
		Put<bulletfiring>(port, x => { x.value = bolt ? "boltback1" : "bulletthrow"; x.bullet = shell; });
		foreach (var (name, value) in bolt ? new[] { ("bolt carrier", "boltback1"), ("charging handle", "boltback2") } : new (string, string)[0])
			Put<bolttriggers>(Obj(name, rack.transform, typeof(Renderer)), x => { x.value = value; x.positionval = new Vector3(-0.5f, 0, 0); });
		// The M203 shows the bomb button, slides on bottomrailreload and on bombthrow fires its round: in the
		// showcase the round moves out, in the range it launches the range's grenade.
		foreach (int i in m203)
		{
			GameObject part = code.bottomrailmaterial[i];
			Transform round = Obj("round", part.transform, typeof(Renderer)).transform;
			round.GetComponent<Renderer>().enabled = false;
			Add<buttonactivator>(part).enablename = "Bomb Button";
			Put<reloadtriggers>(part, x => { x.value = "bottomrailreload"; x.positionval = new Vector3(0, 0, 0.04f); x.waittime = 0.5f; });
			if (range) Put<grenadefirefps>(part, x => { x.value = "bombthrow"; x.grenade = round; x.positiondown = new Vector3(0, -0.1f, 0); x.bomb = Resources.Load<GameObject>("grenade"); });
			else Put<grenadefire>(part, x => { x.value = "bombthrow"; x.grenade = round; x.positionforward = new Vector3(0, 0, 2); x.positiondown = new Vector3(0, -0.1f, 0); });
		}
	}
}
