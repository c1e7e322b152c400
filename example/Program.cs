// The console: plays the player's part on the host's scenes. One command a line from standard input;
// after each, it prints what the engine logged (sounds, animations, errors) and a scene change.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Host.Start();
		Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
		int seen = Engine.Log.Count;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string scene = Application.loadedLevelName;
			try { Console.Write(Run(line.Trim())); }
			catch (Exception e) { Console.WriteLine("? " + e.Message); }
			for (; seen < Engine.Log.Count; seen++) Console.WriteLine("  " + Engine.Log[seen]);
			if (scene != Application.loadedLevelName) Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
		}
	}

	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	public static string Run(string line)
	{
		if (line.Contains('#')) line = line.Substring(0, line.IndexOf('#')); // a comment
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return "";
		GameObject Obj(int i) => Host.Find(string.Join(" ", w.Skip(i))) ?? throw new Exception("no object " + string.Join(" ", w.Skip(i)));
		switch (w[0])
		{
			case "load":
				// As on a device, the scene's first frame runs before the player can tap.
				if (int.TryParse(w[1], out int n)) Engine.LoadScene(n); else Engine.LoadScene(string.Join(" ", w.Skip(1)));
				Engine.Step();
				return "";
			case "tap": EventSystem.Click(Obj(1)); Engine.Step(); return "";
			case "slide": (Obj(2).GetComponent<Slider>() ?? throw new Exception("no slider")).value = F(w[1]); Engine.Step(); return "";
			case "press": EventSystem.PointerDown(Obj(1), Vector2.zero); Engine.Step(); return "";
			case "release": EventSystem.PointerUp(Obj(1), Vector2.zero); Engine.Step(); return "";
			case "drag": EventSystem.Drag(Obj(3), new Vector2(F(w[1]), F(w[2]))); Engine.Step(); return "";
			case "key": Input.SetKey(Enum.Parse<KeyCode>(w[1]), w[2] == "down"); return "";
			case "mouse": Input.SetMouse(new Vector3(F(w[1]), F(w[2]), 0), w[3] == "down"); return "";
			case "touch":
				if (w[1] == "off") Input.SetTouches();
				else Input.SetTouches(string.Join(" ", w.Skip(1)).Split(" and ").Select(Finger).ToArray());
				return "";
			case "frames": Engine.Step(int.Parse(w[1])); return "";
			case "seconds": Engine.RunSeconds(F(w[1])); return "";
			case "print": return Print(Obj(1));
			case "prefs":
				return string.Concat(Engine.Prefs.Where(kv => w.Length < 2 || kv.Key.StartsWith(w[1])).OrderBy(kv => kv.Key)
					.Select(kv => "  " + kv.Key + " = " + Convert.ToString(kv.Value, CultureInfo.InvariantCulture) + "\n"));
			case "log": return string.Concat(Engine.Log.Select(l => "  " + l + "\n"));
			default: return "commands: load, tap, press, release, drag dx dy, key K down|up, mouse x y down|up, slide v, touch x y [dx dy] [and x y [dx dy]]|off, frames n, seconds s, print, prefs [prefix], log\n";
		}
	}

	// Finger id of a touch: "x y" (just down) or "x y dx dy" (moved by dx dy this frame).
	static Touch Finger(string f, int id)
	{
		string[] v = f.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		return new Touch { fingerId = id, position = new Vector2(F(v[0]), F(v[1])), deltaPosition = v.Length > 3 ? new Vector2(F(v[2]), F(v[3])) : Vector2.zero, phase = v.Length > 3 ? TouchPhase.Moved : TouchPhase.Began };
	}

	// One object: active state, position, rotation (euler angles), and what its components show.
	public static string Print(GameObject g)
	{
		string s = g.name + (g.activeInHierarchy ? " active" : " inactive") + " at " + g.transform.position + " rotation " + g.transform.eulerAngles + "\n";
		foreach (Renderer r in g.GetComponents<Renderer>())
			s += "  renderer " + (r.enabled ? "on" : "off") + " color " + r.material.color + " texture " + (r.material.mainTexture == null ? "none" : r.material.mainTexture.name) + "\n";
		foreach (Text t in g.GetComponents<Text>()) s += "  text \"" + t.text + "\"\n";
		foreach (Image im in g.GetComponents<Image>()) s += "  image " + (im.enabled ? "on" : "off") + " sprite " + (im.sprite == null ? "none" : im.sprite.name) + "\n";
		return s;
	}
}
