// The build scenes: one per gun that has a builder (<gun>control, Vectorcontrol for vector, knifecontrol in
// scene 13). Each holds the gun's rack (the gun being built), the builder, its part wheel and the UI that
// the builder finds by name or is driven by: part groups of changepart buttons, camo buttons, colour wheel
// and sliders, remove, save, drag areas for gun and wheel, reset, reticle and colour choosers, pinch.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Host
{
	// gun | wheel pieces (the builder's part fields its code selects, in buildmain's field order) |
	// removable pieces (those its removingpart handles) | named images its extras find in a part group.
	public static readonly string[] builds = {
		"m4|body buttstock magazine barrel handguard bottomrail sights siderail toprail|buttstock magazine bottomrail siderail toprail|",
		"vector|body buttstock magazine barrel bottomrail sights siderail|buttstock magazine bottomrail siderail|",
		"scar|body buttstock magazine barrel handguard bottomrail sights siderail toprail|buttstock magazine bottomrail siderail toprail|barrel barrelremove1 barrelremove2 barrelremove3 barrelremove4",
		"interv|body buttstock magazine barrel handguard bottomrail sights siderail toprail|body buttstock magazine bottomrail siderail toprail|",
		"para|body buttstock magazine barrel handguard bottomrail sights siderail toprail front|buttstock magazine bottomrail siderail toprail front|",
		"g36|body buttstock magazine barrel handguard bottomrail sights siderail toprail front|buttstock bottomrail sights siderail toprail|barrel barrelremove1 barrelremove2",
		"glock|buttstock magazine barrel handguard bottomrail sights siderail toprail|buttstock barrel handguard bottomrail sights|",
		"ak47|body buttstock magazine barrel handguard bottomrail sights siderail toprail front|buttstock barrel bottomrail sights siderail toprail front|barrel barrelremove",
		"mp5|body buttstock magazine barrel handguard bottomrail sights siderail toprail|buttstock magazine bottomrail sights siderail toprail|barrel barrelremove",
		"mp7|body buttstock magazine barrel bottomrail sights siderail toprail|buttstock bottomrail siderail toprail|",
		"p90|body magazine barrel sights siderail toprail|sights siderail toprail|",
		"shotgun|body buttstock magazine barrel muzzle handguard bottomrail sights siderail topreceiver|buttstock magazine muzzle bottomrail sights siderail topreceiver|",
		"ksg|body muzzle handguard bottomrail sights siderail toprail|muzzle bottomrail siderail toprail|",
		"f2000|body magazine barrel bottomrail sights siderail|bottomrail sights siderail|",
		"l85a2|body magazine barrel handguard bottomrail sights siderail|bottomrail sights siderail|",
		"dsr|body buttstock magazine barrel handguard bottomrail sights siderail toprail front|buttstock handguard bottomrail siderail toprail front|",
		"bar|body buttstock magazine barrel handguard bottomrail sights siderail toprail front|buttstock bottomrail siderail toprail front|buttstock buttstockremove",
		"tac|body buttstock magazine barrel handguard bottomrail sights siderail toprail|buttstock handguard bottomrail siderail toprail|",
		"eagle|body magazine barrel bottomrail sights grip slide|bottomrail sights grip|",
		"nh|body magazine muzzle bottomrail sights grip slide|muzzle bottomrail sights grip|",
		"m14|body buttstock magazine barrel muzzle handguard bottomrail sights siderail toprail|bottomrail sights siderail toprail|handguard handguardremove",
		"sig|body buttstock magazine barrel muzzle handguard bottomrail sights siderail toprail grip|buttstock bottomrail sights siderail toprail|barrel barreladd",
		"barold|body buttstock magazine barrel muzzle handguard bottomrail sights siderail grip front handle|buttstock bottomrail sights siderail grip front handle|",
		"arx|body buttstock magazine barrel muzzle handguard bottomrail sights siderail toprail|buttstock bottomrail siderail toprail|barrel barrelremove",
		"acr|body buttstock magazine barrel muzzle handguard bottomrail sights siderail toprail|buttstock bottomrail siderail toprail|",
		"ms|body magazine barrel muzzle handguard bottomrail sights siderail toprail|bottomrail siderail toprail|",
		"aa|body buttstock magazine barrel muzzle handguard bottomrail sights siderail|buttstock muzzle handguard bottomrail sights siderail|",
		"aac|body buttstock magazine barrel muzzle handguard bottomrail sights siderail toprail|buttstock muzzle bottomrail siderail toprail|",
		"knife|body grip||" };

	public static string[] BuildOf(int gun) => Array.Find(builds, b => b.StartsWith(Gun(gun) + "|"))?.Split('|');
	public static int BuildScene(int gun) => gun == knife ? knifebuild : buildscenes[gun];

	static partial void BuildScenes()
	{
		for (int i = 0; i <= knife; i++)
		{
			int g = i;
			if (BuildOf(g) != null) Engine.RegisterScene(BuildScene(g), g == 3 ? "intervvuildscene" : Gun(g) + "buildscene", () => MakeBuildScene(g, BuildOf(g)));
		}
	}

	// A UI object (RectTransform) under parent with the given components, each filled.
	static GameObject BuildUI(string name, Transform parent, params Type[] comps)
	{
		GameObject go = new GameObject(name, typeof(RectTransform));
		if (parent != null) go.transform.SetParent(parent, false);
		foreach (Type t in comps) Fill(go.AddComponent(t));
		return go;
	}

	// A button (Image + Button) whose tap calls the handler.
	static GameObject BuildTap(string name, Transform parent, UnityAction call)
	{
		GameObject go = BuildUI(name, parent, typeof(Image));
		go.AddComponent<Button>().onClick.AddListener(call);
		return go;
	}

	// The colour wheel's and sliders' picture: pixel (x, y) is (x/239, y/239, 0.5).
	static Sprite BuildPalette()
	{
		Texture2D t = new Texture2D(240, 240) { name = "palette" };
		for (int x = 0; x < 240; x++) for (int y = 0; y < 240; y++) t.SetPixel(x, y, new Color(x / 239f, y / 239f, 0.5f));
		return new Sprite { texture = t, name = "palette" };
	}

	static void MakeBuildScene(int g, string[] b)
	{
		string gun = Gun(g);
		string[] parts = b[1].Split(' '), removable = b[2].Split(' ', StringSplitOptions.RemoveEmptyEntries), extras = b[3].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject rack = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("gunrack" + gun));
		rack.name = "gunrack" + gun;
		if (g == knife) rack.GetComponent<gunrackmain>().buildscene = true;

		Transform ui = BuildUI("Canvas", null, typeof(Canvas)).transform;
		Transform panel = BuildUI("Seperate Panel", ui).transform;
		GameObject wheelarea = BuildUI("Wheel Area", panel, typeof(Image), typeof(wheelrotator));
		GameObject scroll = BuildUI("ScrollRect", panel, typeof(ScrollRect));
		GameObject remove = BuildUI("Remove", panel, typeof(Image), typeof(removepart));
		remove.AddComponent<Button>().onClick.AddListener(remove.GetComponent<removepart>().pressed);
		GameObject save = BuildUI("Save", ui, typeof(Image), typeof(buildsavegun));
		save.AddComponent<Button>().onClick.AddListener(save.GetComponent<buildsavegun>().pressed);
		BuildUI("Gun Area", ui, typeof(gunrotator));
		BuildUI("Reset", ui, typeof(Image), typeof(buildresetpos));
		new GameObject("Seperator").AddComponent<gunseperator>();

		// Camo buttons: texture index 0..4; the pistols' grips have a chooser of their own (camochooserswitch).
		GameObject camos = BuildUI("Camo Chooser", panel), gripcamos = null;
		for (int k = 0; k < 5; k++) { changetexture c = BuildUI("camo" + k, camos.transform).AddComponent<changetexture>(); c.partnum = k; c.gameObject.AddComponent<Button>().onClick.AddListener(c.pressed); }
		if (gun == "eagle" || gun == "nh")
		{
			gripcamos = BuildUI("Grip Camo Chooser", panel);
			for (int k = 0; k < 5; k++) { changetexture c = BuildUI("gripcamo" + k, gripcamos.transform).AddComponent<changetexture>(); c.partnum = k; c.gameObject.AddComponent<Button>().onClick.AddListener(c.pressed); }
			gripcamos.SetActive(false);
			GameObject sw = BuildUI("camochooserswitch", panel);
			sw.AddComponent<camochooserswitcher>().camochoosers = new[] { camos, gripcamos };
		}

		// Colour: the wheel (drag picks the pixel under the pointer), its brightness slider (at full), and
		// three sliders "multicolor<k>" for the three colours of a multi-colour camo (camo 4).
		Sprite palette = BuildPalette();
		GameObject wheel = BuildUI("Color Wheel", panel, typeof(Image));
		wheel.GetComponent<Image>().sprite = palette;
		((RectTransform)wheel.transform).sizeDelta = new Vector2(240, 240);
		colorchange cc = wheel.AddComponent<colorchange>();
		cc.img = wheel.GetComponent<Image>(); cc.trf = (RectTransform)wheel.transform;
		cc.circle = (RectTransform)BuildUI("Color Marker", wheel.transform).transform;
		Slider bright = BuildUI("Brightness Slider", panel).AddComponent<Slider>();
		bright.value = 1;
		bright.onValueChanged.AddListener(cc.slidervalue);
		for (int k = 0; k < 3; k++)
		{
			GameObject s = BuildUI("multicolor" + k, panel, typeof(Image));
			s.GetComponent<Image>().sprite = palette;
			multicolorchange m = s.AddComponent<multicolorchange>();
			m.img = s.GetComponent<Image>(); m.order = k;
			s.AddComponent<Slider>().onValueChanged.AddListener(m.slidervalue);
		}

		// Reticles: the crosshair shown for some sights, its five reticles, and the two choosers.
		GameObject crosshair = BuildUI("crosshairbackgr", ui);
		GameObject[] reticles = new GameObject[5];
		for (int k = 0; k < 5; k++) { reticles[k] = BuildUI("reticle" + k, crosshair.transform, typeof(Image)); reticles[k].SetActive(k == 0); }
		reticlechooser rc = BuildUI("Reticle Chooser", panel).AddComponent<reticlechooser>();
		rc.rect = (RectTransform)BuildUI("Reticle Strip", rc.transform).transform;
		Fill(rc);
		colorchooser ch = BuildUI("Color Chooser", panel).AddComponent<colorchooser>();
		ch.rect = (RectTransform)BuildUI("Color Strip", ch.transform).transform;
		ch.reticles = reticles;
		Fill(ch);

		// The wheel: its direct children are the pieces, piece k at k slots of 360/n degrees; the part
		// groups (eight changepart buttons each) are in the same order, the first one shown.
		GameObject mainwheel = new GameObject("mainwheel");
		if (g == knife) mainwheel.transform.localEulerAngles = new Vector3(0, 160, 0);
		Type bt = Script(gun == "vector" ? "Vectorcontrol" : gun + "control");
		GameObject bo = new GameObject(bt.Name);
		buildmain bm = (buildmain)bo.AddComponent(bt);
		bm.partgroups = new List<GameObject>();
		bm.removeparts = new List<Transform>();
		for (int k = 0; k < parts.Length; k++)
		{
			GameObject piece = new GameObject(parts[k]);
			piece.transform.SetParent(mainwheel.transform, false);
			float a = k * 2 * Mathf.PI / parts.Length;
			piece.transform.localPosition = new Vector3(Mathf.Sin(a), 0, Mathf.Cos(a));
			bt.GetField(parts[k]).SetValue(bm, piece);
			if (Array.IndexOf(removable, parts[k]) >= 0) bm.removeparts.Add(piece.transform);
			GameObject group = BuildUI(parts[k] + " parts", scroll.transform);
			for (int v = 0; v < 8; v++)
			{
				changepart cp = BuildUI(parts[k] + v, group.transform, typeof(Image)).AddComponent<changepart>();
				cp.partnum = v;
				cp.gameObject.AddComponent<Button>().onClick.AddListener(cp.pressed);
			}
			if (extras.Length > 0 && extras[0] == parts[k])
				for (int e = 1; e < extras.Length; e++) BuildUI(extras[e], group.transform, typeof(Image));
			group.SetActive(k == 0);
			bm.partgroups.Add(group);
		}
		scroll.GetComponent<ScrollRect>().content = (RectTransform)bm.partgroups[0].transform;
		bm.mainwheel = mainwheel;
		bm.gun = rack;
		bm.crosshairobj = crosshair;
		bm.panelseperator = (RectTransform)panel;
		bm.wheelarea = wheelarea.GetComponent<Image>();
		bm.scrollrect = scroll.GetComponent<ScrollRect>();
		bm.removebutton = remove.GetComponent<Image>();
		Fill(bm);
	}
}
