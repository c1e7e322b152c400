// The rack scenes: 2 "savegun", where the build just made is saved into a slot, and 4 "loadgun", where a
// saved slot is picked for its showcase or range. Both are one wall (savegun) of seven racks of three
// slots; slot i hangs in rack ceil(i/3), and the wall slides 7.4 up or down per rack.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
	static partial void RackScenes()
	{
		Engine.RegisterScene(savegunrack, "savegun", () => Rack(false));
		Engine.RegisterScene(loadgunrack, "loadgun", () => Rack(true));
		// Rack prefab parts as their meshes are: two materials where the scripts set materials[1]; the
		// knife's body and grip take vertex colours along x (gunrackknife.changecolor), so they hold a mesh.
		gunrackmain Prefab(string gun) => ((GameObject)Resources.Load("gunrack" + gun)).GetComponent<gunrackmain>();
		Prefab("sig").handguardmaterial[3].GetComponent<Renderer>().materials = new[] { new Material((Shader)null), new Material((Shader)null) };
		Prefab("awp").buttstockmaterial[2].GetComponent<Renderer>().materials = new[] { new Material((Shader)null), new Material((Shader)null) };
		foreach (GameObject p in Prefab("knife").bodymaterial.Concat(Prefab("knife").gripmaterial))
			p.AddComponent<MeshFilter>().mesh = new Mesh { vertices = new[] { new Vector3(-1, 0, 0), Vector3.zero, new Vector3(1, 0, 0) } };
	}

	static void Rack(bool load)
	{
		GameObject wall = new GameObject("Rack");
		savegun rack = wall.AddComponent<savegun>();
		rack.gunnames = new string[knife + 1];
		for (int i = 0; i <= knife; i++) rack.gunnames[i] = "gunrack" + Gun(i);
		rack.gunload = rack.guns = new GameObject[knife + 1]; // Awake sizes them; not placeholders
		rack.door = new Transform[8];
		for (int r = 1; r < 8; r++)
		{
			// Rack r's door: open (z -1.15) on the rack shown at start, shut (z -0.05) on the others.
			rack.door[r] = Obj("Door " + r, wall.transform).transform;
			rack.door[r].localPosition = new Vector3(0, 7.4f * (r - 1), r == 1 ? -1.150991f : -0.05151547f);
		}
		// Slot i: its mark on the wall (savegun.slots, on once filled) and where its gun hangs when its
		// rack is shown (placing, world space: the three places in front of the camera).
		rack.placing = new Vector3[22];
		rack.slots = new Renderer[22];
		GameObject buttons = new GameObject("Slot Buttons");
		buttons.AddComponent<rackbuttons>();
		for (int i = 0; i < 22; i++)
		{
			rack.placing[i] = new Vector3(0, 2.5f - 2.5f * ((i + 2) % 3), 0);
			GameObject mark = Obj("Slot " + i, wall.transform);
			mark.transform.localPosition = new Vector3(-3, 7.4f * ((i + 2) / 3 - 1) + rack.placing[i].y, 0);
			rack.slots[i] = mark.AddComponent<Renderer>();
			rack.slots[i].enabled = false;
			if (i == 0) continue;
			int slot = i;
			if (load)
			{
				Obj("Showcase " + i, buttons.transform, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => rack.pickshowcase(slot));
				Obj("Range " + i, buttons.transform, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => rack.pickrange(slot));
			}
			else Obj("Save " + i, buttons.transform, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => rack.assigngun(slot));
		}
		rack.problemtext = Obj("Problem Text", null, typeof(Text));
		rack.problemtext.GetComponent<Text>().text = "Build a gun first";
		rack.problemtext.SetActive(false);
		Fill(rack);
		Obj("Next Rack", null, typeof(Button)).GetComponent<Button>().onClick.AddListener(rack.gopositionplus);
		Obj("Previous Rack", null, typeof(Button)).GetComponent<Button>().onClick.AddListener(rack.gopositionminus);
		Obj("Back", null, typeof(Button)).GetComponent<Button>().onClick.AddListener(rack.goback);
	}
}
