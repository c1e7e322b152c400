// The showcase scenes "shootgun<gun>" (Host.Showcase(i)): the gun saved in slot "slotnumbering" on its
// stand, fired by its shootgun<gun> script through the on-screen buttons, the stick and the knife pad.
using System;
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
		GameObject rack = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("gunrack" + gun), cube.transform);
		rack.name = "gunrack" + gun;
		FitRack(rack);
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
	// and the stun-gun spark (stungun); on the event-driven guns the parts listen for the rack's events
	// and the fitted side and top parts show their button. Rail parts are hidden until the build shows them.
	static void FitRack(GameObject rack)
	{
		gunrackmain code = rack.GetComponent<gunrackmain>();
		bool events = Array.IndexOf(eventGuns, code.GetType().Name.Substring(7)) >= 0;
		foreach ((GameObject[] parts, string ev) in new[] { (code.siderailmaterial, "siderailactivate"), (code.toprailmaterial, "toprailactivate"),
			(code.bottomrailmaterial, "bottomrailrailactivate"), (code.handguardmaterial, null) })
			foreach (GameObject part in parts)
			{
				GameObject beam = Obj("beam", part.transform, typeof(enabledisable));
				beam.AddComponent<Renderer>().enabled = false;
				if (ev != null) part.GetComponent<Renderer>().enabled = false;
				if (parts == code.bottomrailmaterial) Add<stungun>(part);
				if (!events || ev == null) continue;
				Add<sidetriggers>(part).value = ev;
				if (parts != code.bottomrailmaterial) Add<buttonactivator>(part).enablename = parts == code.siderailmaterial ? "SideLaser Button" : "TopLaser Button";
			}
		if (!events) return;
		triggers pull = Add<triggers>(Obj("trigger", rack.transform, typeof(Renderer)));
		pull.value = "gunshoot"; pull.value2 = "guntriggerup"; pull.rotationbased = true; pull.rotationval = new Vector3(20, 0, 0);
	}
}
