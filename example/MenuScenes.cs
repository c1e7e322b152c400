// The menu's scenes: the main menu (0) with its gun panels, pickers, buy and build buttons, sound and
// Game Center buttons and the gated mode buttons; the IMGUI screens RackGui (8) and Turn (12); and the
// "Registration System" prefab (the register) that the scenes instantiate.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
	static partial void MenuPrefabs()
	{
		GameObject reg = new GameObject("Registration System");
		reg.AddComponent<register>();
		Engine.RegisterPrefab(reg.name, Engine.MakePrefab(reg));
	}

	// A component set up before Fill, so that Fill keeps the scene's own wiring.
	static T Put<T>(GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.GetComponent<T>() ?? go.AddComponent<T>();
		set?.Invoke(c);
		return (T)Fill(c);
	}
	// A button (with its Image, the button's graphic) that calls click when tapped.
	static GameObject Tap(string name, Transform parent, UnityEngine.Events.UnityAction click = null)
	{
		GameObject go = Obj(name, parent, typeof(Image));
		Button b = go.AddComponent<Button>();
		if (click != null) b.onClick.AddListener(click);
		return go;
	}
	static void On(GameObject b, UnityEngine.Events.UnityAction click) => b.GetComponent<Button>().onClick.AddListener(click);
	static void Load(int scene) => register.ins.loadlevel(scene);

	static partial void MenuScenes()
	{
		Engine.RegisterScene(menu, "menu", () =>
		{
			UnityEngine.Object.Instantiate(Resources.Load("Registration System"));
			GameObject musicbox = new GameObject("Music");
			Put<AudioSource>(musicbox).clip = Resources.Load<AudioClip>("menumusic");
			musicbox.AddComponent<menumusic>();
			Transform ui = new GameObject("Menu Canvas").transform;
			ui.gameObject.AddComponent<Canvas>();
			Obj("Game Center", ui, typeof(gamecenter));
			GameObject b = Tap("Achievements Button", ui);
			On(b, Put<gamecenterachievement>(b).pressed);
			b = Tap("Leaderboard Button", ui);
			On(b, Put<gamecenterleaderboard>(b).pressed);
			foreach (bool music in new[] { true, false })
			{
				string kind = music ? "music" : "effect";
				b = Tap(music ? "Music Button" : "Effect Button", ui);
				On(b, Put<soundbuttons>(b, x => { x.music = music;
					x.images = new[] { Resources.Load<Sprite>(kind + "off"), Resources.Load<Sprite>(kind + "on") }; }).changetoggle);
			}
			Put<writeprice>(Obj("Offer Price", ui, typeof(Text)));
			Tap("Load Gun Button", ui, () => Load(loadgunrack));
			Tap("Build knife", ui, () => Load(knifebuild));
			// Zombie and arctic modes open after enough purchases (purchaseactivator).
			foreach (var (name, scene, count) in new[] { ("Zombie", zombiemenu, 1), ("Arctic", arctic, 2) })
			{
				b = Tap(name + " Button", ui, () => Load(scene));
				Image banner = Put<Image>(Obj(name + " Lock", b.transform), x => x.enabled = false);
				Put<purchaseactivator>(b, x => { x.purchasebanner = banner; x.purchaseopencount = count; });
			}

			// The gun panels, one per register entry: buy button and price, or the build button once bought.
			Transform list = Obj("Gun List", ui).transform;
			var panels = new selectgunmenu.gundata[guns.Length];
			for (int i = 0; i < guns.Length; i++)
			{
				int n = i;
				string g = guns[i];
				b = Tap("Pick " + g, list);
				On(b, Put<DeselectButton>(b, x => x.index = n).pressed);
				GameObject panel = Obj("Panel " + g, ui);
				GameObject buy = Tap("Buy " + g, panel.transform);
				On(buy, Put<purchaseprocess>(buy, x => x.index = n).buy);
				panels[i] = new selectgunmenu.gundata { gunname = g, parent = panel, buybutton = buy,
					pricetext = Obj("Price " + g, panel.transform, typeof(Text)).GetComponent<Text>(),
					buildbuttons = new[] { Tap("Build " + g, panel.transform, () => Load(buildscenes[n])) },
					imagenames = new[] { g + "1", g + "2", g + "3" }, backgrnames = new[] { g + "locked", g } };
			}
			GameObject strip = Obj("Gun Scroll", ui);
			Image[] images = new Image[4];
			for (int i = 0; i < images.Length; i++) images[i] = Obj("Gun Image " + i, strip.transform, typeof(Image)).GetComponent<Image>();
			Put<horizontalgunscroll>(strip, x => x.images = images);
			Put<selectgunmenu>(Obj("Select Gun Menu", ui), x => { x.guns = panels; x.scrollobj = strip.GetComponent<horizontalgunscroll>();
				x.background = Obj("Background", ui, typeof(Image)).GetComponent<Image>();
				x.rarityimage = Obj("Rarity", ui, typeof(Image)).GetComponent<Image>(); });
		});

		// The IMGUI screens: their skins hold the 83 custom styles they index.
		Engine.RegisterScene(rackgui, "rackgui", () =>
			Put<RackGui>(Obj("Main Camera", null, typeof(Camera)), x => x.gui = Skin()));
		Engine.RegisterScene(turn, "turn", () => Put<Turn>(new GameObject("Turn"), x => x.gui = Skin()));
	}

	static GUISkin Skin() => new GUISkin { name = "gui", customStyles = new GUIStyle[83] };
}
