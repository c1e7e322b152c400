// The host's part of the engine: the scene table, the objects each scene holds and the prefabs that
// Resources.Load serves. What a scene fills in the engine's editor and no script sets is filled with
// blank placeholders (Fill). Every scene kind adds its builders in a file of its own (partial Host).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
	// Register order: entry i of register.registers, saved id "gun"+i, savegun.gunnames[i].
	public static readonly string[] guns = { "m4", "vector", "scar", "interv", "para", "g36", "glock", "ak47", "mp5", "mp7",
		"p90", "shotgun", "ksg", "f2000", "l85a2", "dsr", "bar", "tac", "eagle", "nh", "magnum", "m14", "sig", "svu", "m60",
		"rpd", "thompson", "barold", "garand", "arx", "acr", "ms", "awp", "aa", "aac" };
	public static readonly int[] buildscenes = { 1, 9, 10, 11, 15, 18, 19, 24, 27, 28, 29, 47, 48, 68, 69, 83, 84, 85,
		136, 137, 138, 157, 158, 159, 178, 180, 199, 200, 201, 220, 221, 222, 241, 242, 243 };

	// Scenes the code names; the rest are the example's choice: the knife builds in 13, each gun's
	// showcase "shootgun<gun>" is 300+i and its range "fpsrange<gun>" 400+i (the knife's 399 and 499).
	public const int menu = 0, savegunrack = 2, zombierack = 3, loadgunrack = 4, zombiemenu = 5, zombieround = 6,
		arctic = 7, rackgui = 8, turn = 12, knifebuild = 13, parabag = 16, showcase = 300, range = 400, knife = 35;
	public static string Gun(int i) => i == knife ? "knife" : guns[i];
	public static int Showcase(int i) => i == knife ? 399 : showcase + i;
	public static int Range(int i) => i == knife ? 499 : range + i;

	// Each gun's rack prefab "gunrack<gun>" (savegun.gunnames[i]), its gunname the saved id "gun"+i.
	// As the model, it shows one part a group: entry 0 of each <part>material array, the rest hidden.
	static void RackPrefabs()
	{
		for (int i = 0; i <= knife; i++)
		{
			Type t = Script("gunrack" + Gun(i));
			if (t == null) continue;
			GameObject go = new GameObject("gunrack" + Gun(i));
			gunrackmain rack = (gunrackmain)Fill(go.AddComponent(t));
			rack.gunname = "gun" + i;
			foreach (FieldInfo f in typeof(gunrackmain).GetFields())
				if (f.Name.EndsWith("material") && f.GetValue(rack) is GameObject[] parts)
					for (int k = 0; k < parts.Length; k++) parts[k].GetComponent<Renderer>().enabled = k == 0;
			FitEffects(rack);
			Engine.RegisterPrefab(go.name, Engine.MakePrefab(go));
		}
	}

	// The effects the rack's parts carry. The parts the scripts send Startbuild, startemit and stopemit to
	// (over all guns; null: every entry) smoke from startemit to stopemit (emitornot), and on Startbuild
	// their "flash" child shows its mesh and light for one step (enableit, enablelight) and sparks for
	// 0.3 s (enableit2); the part itself stays as the build left it.
	static readonly (string parts, int[] at)[] flashed = { ("muzzle", null), ("barrel", null), ("handle", null), ("toprail", null),
		("slide", new[] { 1, 3, 5, 7 }), ("body", new[] { 0 }), ("bottomrail", new[] { 5, 6, 7, 8, 9, 13, 16, 18, 19, 20, 22, 25, 30, 33, 36, 42, 46 }) };
	// Entries that are a flash themselves (the scripts send Startbuild to the entry: hidden until a shot
	// shows it for a step), and the magnum's chambers, which drop back and slide in on falldown.
	static readonly (string gun, string parts, Type script, int[] at)[] partScripts = {
		("m4", "barrel", typeof(enableit), new[] { 4, 6, 8, 10 }), ("m4", "bottomrail", typeof(enableit), new[] { 23, 36 }),
		("para", "barrel", typeof(enableit), new[] { 3, 4, 5 }), ("magnum", "chamber", typeof(bulletfalldown), new[] { 0, 7, 14, 21 }) };
	static void FitEffects(gunrackmain rack)
	{
		GameObject[] Parts(string f) => (GameObject[])typeof(gunrackmain).GetField(f + "material").GetValue(rack);
		foreach (var (f, at) in flashed)
			foreach (int i in at ?? Enumerable.Range(0, Parts(f).Length))
			{
				GameObject part = Parts(f)[i];
				part.AddComponent<emitornot>();
				part.GetComponent<ParticleEmitter>().emit = false;
				GameObject flash = Obj("flash", part.transform, typeof(Renderer), typeof(Light), typeof(ParticleEmitter), typeof(enableit), typeof(enablelight), typeof(enableit2));
				flash.GetComponent<Renderer>().enabled = flash.GetComponent<Light>().enabled = flash.GetComponent<ParticleEmitter>().emit = false;
				flash.GetComponent<enableit2>().device = 1;
			}
		foreach (var (gun, f, script, at) in partScripts)
			if (rack.GetType().Name == "gunrack" + gun)
				foreach (int i in at)
				{
					Parts(f)[i].AddComponent(script);
					if (script == typeof(enableit)) Parts(f)[i].GetComponent<Renderer>().enabled = false;
				}
	}

	// Builds the scene table and the prefabs, then starts at scene 0 as the engine does.
	public static void Start()
	{
		Engine.Reset();
		UnityEngine.Random.InitState(1);
		Engine.Build(Prefabs);
		Scenes();
		Engine.LoadScene(menu);
	}

	// Each scene kind registers its scenes and prefabs in its own file.
	static void Prefabs() { RackPrefabs(); MenuPrefabs(); RangePrefabs(); ZombiePrefabs(); }
	static void Scenes() { MenuScenes(); BuildScenes(); RackScenes(); ShowcaseScenes(); RangeScenes(); ZombieScenes(); ArcticScenes(); }
	static partial void MenuPrefabs();
	static partial void RangePrefabs();
	static partial void ZombiePrefabs();
	static partial void MenuScenes();
	static partial void BuildScenes();
	static partial void RackScenes();
	static partial void ShowcaseScenes();
	static partial void RangeScenes();
	static partial void ZombieScenes();
	static partial void ArcticScenes();

	public static Type Script(string name) => typeof(buildmain).Assembly.GetType(name);

	// A scene object: a GameObject under parent (or a root) holding the given components, each filled.
	public static GameObject Obj(string name, Transform parent = null, params Type[] comps)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		foreach (Type t in comps) Fill(go.AddComponent(t));
		return go;
	}
	public static T Add<T>(GameObject go) where T : Component => (T)Fill(go.AddComponent(typeof(T)));
	public static GameObject Find(string name)
	{
		foreach (GameObject g in Engine.Objects) if (g.name == name) return g;
		return null;
	}

	// Arrays a scene fills are as long as the highest index the scripts read, 16 at least.
	static readonly Dictionary<string, int> lengths = new Dictionary<string, int> { { "bottomrailmaterial", 52 },
		{ "chainbullet", 44 }, { "chambermaterial", 28 }, { "siderailmaterial", 25 }, { "chainparts", 22 },
		{ "barrelmaterial", 19 }, { "sightsmaterial", 18 }, { "handguardmaterial", 18 } };

	// Fills a script's unset public object fields as the editor's scene would: a blank
	// asset named after the field, or a child object holding the components scripts fetch from it.
	public static Component Fill(Component c)
	{
		if (!(c is MonoBehaviour) || c.GetType().Assembly != typeof(buildmain).Assembly) return c;
		if (c.GetComponent<AudioSource>() == null) c.gameObject.AddComponent<AudioSource>();
		for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!f.IsPublic) continue;
				Type ft = f.FieldType;
				if (typeof(UnityEngine.Object).IsAssignableFrom(ft))
				{
					if ((UnityEngine.Object)f.GetValue(c) == null) f.SetValue(c, Blank(ft, f.Name, c.transform));
				}
				else if (ft.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(ft.GetElementType()))
				{
					Array a = (Array)f.GetValue(c);
					if (a != null && a.Length > 0) continue;
					a = Array.CreateInstance(ft.GetElementType(), lengths.TryGetValue(f.Name, out int n) ? n : 16);
					for (int i = 0; i < a.Length; i++) a.SetValue(Blank(ft.GetElementType(), f.Name + "[" + i + "]", c.transform), i);
					f.SetValue(c, a);
				}
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && typeof(UnityEngine.Object).IsAssignableFrom(ft.GetGenericArguments()[0]))
				{
					if (f.GetValue(c) is IList l && l.Count > 0) continue;
					IList list = (IList)Activator.CreateInstance(ft);
					for (int i = 0; i < 16; i++) list.Add(Blank(ft.GetGenericArguments()[0], f.Name + "[" + i + "]", c.transform));
					f.SetValue(c, list);
				}
			}
		return c;
	}

	static UnityEngine.Object Blank(Type t, string name, Transform parent)
	{
		if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
		{
			GameObject go = new GameObject(name);
			go.transform.SetParent(parent, false);
			foreach (Type b in new[] { typeof(Renderer), typeof(AudioSource), typeof(Animation), typeof(ParticleEmitter), typeof(Light) })
				go.AddComponent(b);
			if (t == typeof(GameObject)) return go;
			return go.GetComponent(t) ?? (t.IsAbstract ? null : Fill(go.AddComponent(t)));
		}
		UnityEngine.Object o = t == typeof(Texture2D) ? new Texture2D(1, 1) : t == typeof(Material) ? new Material((Shader)null)
			: t == typeof(Shader) ? Shader.Find(name) : (UnityEngine.Object)Activator.CreateInstance(t, true);
		o.name = name;
		return o;
	}
}
