/*
 * Lets the player pick and paint attachments for one gun model, and saves the resulting build.
 * Each attachment slot is an array of renderers on `main` (for example `main.sightsmaterial`).
 * Choosing an option turns some renderers on and the rest off. `guntexture` applies a texture
 * index to a slot and stores that index in the slot's `*save` field. `gunsave` later writes those
 * indexes to PlayerPrefs, along with one visibility string per slot built from the renderers'
 * enabled flags, and then loads level 2. The side rail has a lower row (renderers 0–2) and an
 * upper row (3–5). `changingpart` keeps the side rail on the upper row only while bottom-rail
 * renderer 6 is visible.
 */
using UnityEngine;

public class f2000control : buildmain {

	public GameObject body1sep;
	public GameObject body2sep;
	public GameObject body3sep;
	public GameObject body4sep;

	/// <summary>
	/// Persists the current build and leaves the scene. Each saving string is cleared first, so
	/// every call rebuilds it from the current renderer states instead of appending to the last
	/// save. The buttstock, handguard and toprail strings get nothing appended in this class, so
	/// they are stored as empty strings.
	/// </summary>
	public override void gunsave(){
		main.savingbuttstock = "";
		main.savinghandguard = "";
		main.savingmagazine = "";
		main.savingbottomrail = "";
		main.savingsights = "";
		main.savingsiderail = "";
		main.savingtoprail = "";
		main.savingbarrel = "";

		
		// One pass per element index, up to 45. Each slot array adds one character per element it
		// actually has, so position j in a saved string matches element j of that array. Any
		// element beyond index 44 would not be recorded.
		for (int j = 0; j < 45; j++) {
			if (j < 5) {
				// These writes sit inside j < 5, so the same values are written on each of the
				// first five passes; the stored result equals a single write. The `*save` values
				// come from the last `guntexture` call for each slot. `style` and `colornumber`
				// are saved as they are when this runs.
				PlayerPrefs.SetInt ("bodymaterial", main.bodysave);
				PlayerPrefs.SetInt ("buttstockmaterial", main.buttstocksave);
				PlayerPrefs.SetInt ("handguardmaterial", main.handguardsave);
				PlayerPrefs.SetInt ("magazinematerial", main.magazinesave);
				PlayerPrefs.SetInt ("bottomrailmaterial", main.bottomrailsave);
				PlayerPrefs.SetInt ("sightsmaterial", main.sightssave);
				PlayerPrefs.SetInt ("siderailmaterial", main.siderailsave);
				PlayerPrefs.SetInt ("toprailmaterial", main.toprailsave);
				PlayerPrefs.SetInt ("barrelmaterial", main.barrelsave);
				PlayerPrefs.SetInt ("style", style);
				PlayerPrefs.SetInt ("color", colornumber);
			}
			
			// A visible renderer adds '1' and a hidden one adds '0'. Example: six sights renderers
			// with only index 4 enabled (sights option 1) produce "000010". `main.savenumber` is
			// only scratch for the digit being appended.
			if (j < main.magazinematerial.Length) {
				if (main.magazinematerial [j].GetComponent<Renderer> ().enabled) {
					main.savenumber=1;
					main.savingmagazine = "" + main.savingmagazine + main.savenumber;
				} else {
					main.savenumber=0;
					main.savingmagazine = "" + main.savingmagazine + main.savenumber;
				}
			}
			
			// Same encoding for the sights. The string length equals `main.sightsmaterial.Length`,
			// or 45 if the array is longer.
			if (j < main.sightsmaterial.Length) {
				if (main.sightsmaterial [j].GetComponent<Renderer> ().enabled) {
					main.savenumber=1;
					main.savingsights = "" + main.savingsights + main.savenumber;
				} else {
					main.savenumber=0;
					main.savingsights = "" + main.savingsights + main.savenumber;
				}
			}
			
			// Side-rail string. A '1' at position 3, 4 or 5 records that the side rail sat on the
			// upper row next to bottom-rail renderer 6.
			if (j < main.siderailmaterial.Length) {
				if (main.siderailmaterial [j].GetComponent<Renderer> ().enabled) {
					main.savenumber=1;
					main.savingsiderail = "" + main.savingsiderail + main.savenumber;
				} else {
					main.savenumber=0;
					main.savingsiderail = "" + main.savingsiderail + main.savenumber;
				}
			}
			
			// Bottom-rail string. Options 2, 6 and 7 show several renderers together, so more than
			// one '1' can appear, for example "0001100000000" after option 2.
			if (j < main.bottomrailmaterial.Length) {
				// A null entry in the bottom-rail array is saved as '0' instead of being
				// dereferenced. The other slot arrays are read without this check, so a null
				// element there throws.
				if (main.bottomrailmaterial [j]!=null && main.bottomrailmaterial [j].GetComponent<Renderer> ().enabled) {
					main.savenumber=1;
					main.savingbottomrail = "" + main.savingbottomrail + main.savenumber;
				} else {
					main.savenumber=0;
					main.savingbottomrail = "" + main.savingbottomrail + main.savenumber;
				}
			}
			
			// Barrel string: with three renderers, exactly one of which is normally shown, it
			// reads "100", "010" or "001".
			if (j < main.barrelmaterial.Length) {
				if (main.barrelmaterial [j].GetComponent<Renderer> ().enabled) {
					main.savenumber=1;
					main.savingbarrel = "" + main.savingbarrel + main.savenumber;
				} else {
					main.savenumber=0;
					main.savingbarrel = "" + main.savingbarrel + main.savenumber;
				}
			}
		}
		
		
		// Visibility strings go under "<slot>materialon" keys. Anything that reads them must use
		// the same element order as the arrays here.
		PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
		PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
		PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
		PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
		PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
		PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
		PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
		PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
		// The `main.gunname` string is stored under the key "gunnumber".
		PlayerPrefs.SetString("gunnumber", main.gunname);
		// The scene change comes last, so every key above has been set before level 2 loads.
		register.ins.loadlevel (2);
	}

	
	/// <summary>
	/// Plays the remove sound, then hides every renderer of the active slot. Only the side rail,
	/// sights and bottom rail are cleared. For any other `piece` only the sound plays. The indexes
	/// are fixed, so the sights and side-rail arrays need at least 6 elements and the bottom-rail
	/// array at least 13, or an IndexOutOfRangeException is thrown.
	/// </summary>
	public override void removingpart(){
		GetComponent<AudioSource>().PlayOneShot(remove);
		// All six side-rail renderers, upper and lower row, are hidden, so no side rail remains
		// whatever the bottom rail shows.
		if (piece == siderail) {
			main.siderailmaterial [0].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial [1].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial [2].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial [3].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial [4].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial [5].GetComponent<Renderer>().enabled = false;
		}
		
		else if (piece == sights) {
			main.sightsmaterial [0].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial [1].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial [2].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial [3].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial [4].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial [5].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == bottomrail) {
			main.bottomrailmaterial [0].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial [1].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial [2].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial [3].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial [4].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial [5].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial [6].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial [7].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial [8].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial [9].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial [10].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial [11].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial [12].GetComponent<Renderer>().enabled = false;
		}
	}
	
	/// <summary>
	/// Applies option `val` to the slot in `piece`. The crosshair object is switched off up front;
	/// only sights options 1, 2 and 3 switch it back on. Every branch except the barrel requires
	/// `touchable`, so while it is false the call changes nothing but the crosshair (plus the
	/// barrel, if that is the slot). An unlisted `val` leaves the slot unchanged.
	/// </summary>
	public override void changingpart(int val){
		crosshairobj.SetActive(false);
		// Each sights option leaves exactly one of the six renderers visible, with the index
		// running against `val`: 0→5, 1→4, 2→2, 3→3, 4→1, 5→0.
		if (piece == sights) {
			// Option 0 shows renderer 5, which `guntexture` paints with the body texture rather
			// than a sights texture.
			if (val == 0 && touchable) {
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial [0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer>().enabled = true;
			}
			if (val == 1 && touchable) {
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial [0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial [5].GetComponent<Renderer>().enabled = false;
			}
			// Option 4 shows renderer 1 with no crosshair, while the other sights-texture
			// renderers (2, 3, 4) come with the crosshair on.
			if (val == 4 && touchable) {
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial [0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial [2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 2 && touchable) {
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial [0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial [3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 3 && touchable) {
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial [0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial [4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer>().enabled = false;
			}
			// Option 5 shows renderer 0, the only sights renderer that `guntexture` paints with
			// the thermal texture.
			if (val == 5 && touchable) {
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial [0].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial [1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer>().enabled = false;
			}
				
		}
		
		// Bottom-rail options map to renderer sets: 3→{0}, 5→{1}, 4→{2}, 2→{3,4}, 0→{5}, 1→{6},
		// 6→{7,8,9,10}, 7→{11,12}. Every branch writes all 13 flags, so nothing from an earlier
		// option stays visible.
		if (piece == bottomrail) {
			// Option 3 shows renderer 0, which `guntexture` paints with the handgrip texture.
			if (val == 3 && touchable) {
				
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial [1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer>().enabled = false;
			}
			if (val == 5 && touchable) {
				
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial [2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer>().enabled = false;
			}
			if (val == 4 && touchable) {
				
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial [3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer>().enabled = false;
			}
			// Option 2 shows the pair 3 and 4, both painted with the grenade texture.
			if (val == 2 && touchable) {
				
				GetComponent<AudioSource>().PlayOneShot (equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
			}

			// Option 0 shows renderer 5, painted with the body texture. Renderer 6 is hidden here,
			// so a side rail on the upper row must move down.
			if (val == 0 && touchable) {
				
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial [6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer>().enabled = false;

				// Moves the side rail down one row at the same position: 3→0, 4→1, 5→2. The
				// else-if chain moves only the first upper renderer it finds on. That is enough
				// because side-rail options leave at most one renderer visible.
				if (main.siderailmaterial [3].GetComponent<Renderer>().enabled) {
					main.siderailmaterial [3].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial [0].GetComponent<Renderer>().enabled=true;
				}
				else if (main.siderailmaterial [4].GetComponent<Renderer>().enabled) {
					main.siderailmaterial [4].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial [1].GetComponent<Renderer>().enabled=true;
				}
				else if (main.siderailmaterial [5].GetComponent<Renderer>().enabled) {
					main.siderailmaterial [5].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial [2].GetComponent<Renderer>().enabled=true;
				}
			}
			
			// Option 1 is the only bottom-rail option that shows renderer 6. The side-rail
			// selection therefore has to switch to the upper row.
			if (val == 1 && touchable) {
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial [7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer>().enabled = false;
				
				// Moves the side rail up one row at the same position: 0→3, 1→4, 2→5. Example:
				// side-rail option 1 shown as renderer 1 becomes renderer 4. If the side rail is
				// already on the upper row, or none is shown, nothing changes.
				if (main.siderailmaterial [0].GetComponent<Renderer>().enabled) {
					main.siderailmaterial [0].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial [3].GetComponent<Renderer>().enabled=true;
				}
				else if (main.siderailmaterial [1].GetComponent<Renderer>().enabled) {
					main.siderailmaterial [1].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial [4].GetComponent<Renderer>().enabled=true;
				}
				else if (main.siderailmaterial [2].GetComponent<Renderer>().enabled) {
					main.siderailmaterial [2].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial [5].GetComponent<Renderer>().enabled=true;
				}
			}

			// Option 6 shows a group of four renderers (7–10), all painted with the bottom-rail
			// texture.
			if (val == 6 && touchable) {
				
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial [8].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial [9].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial [10].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial [11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer>().enabled = false;
			}
			
			// Option 7 shows the pair 11 and 12.
			if (val == 7 && touchable) {
				
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial [12].GetComponent<Renderer>().enabled = true;
			}

			// Options 2 to 7 hide bottom-rail renderer 6, so any side rail in the upper row is
			// moved back down to the lower row, as in the val 0 case.
			if (val >= 2 && val <= 7 && touchable) {
				if (main.siderailmaterial [3].GetComponent<Renderer>().enabled) {
					main.siderailmaterial [3].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial [0].GetComponent<Renderer>().enabled=true;
				}
				else if (main.siderailmaterial [4].GetComponent<Renderer>().enabled) {
					main.siderailmaterial [4].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial [1].GetComponent<Renderer>().enabled=true;
				}
				else if (main.siderailmaterial [5].GetComponent<Renderer>().enabled) {
					main.siderailmaterial [5].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial [2].GetComponent<Renderer>().enabled=true;
				}
			}
		}
		// The magazine has two renderers and each option shows exactly one: 0 shows renderer 0
		// (body texture) and 1 shows renderer 1 (drum texture).
		if (piece == magazine) {
			
			// With `touchable` false, or any other `val`, the magazine keeps whichever renderer
			// was showing.
			if (val == 0 && touchable) {
				
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.magazinematerial [0].GetComponent<Renderer>().enabled = true;
				main.magazinematerial [1].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1 && touchable) {
				
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.magazinematerial [0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial [1].GetComponent<Renderer>().enabled = true;
			}

		}
		
		// These barrel branches do not check `touchable`, so a barrel choice always applies, and
		// each plays `equip4`. The option number equals the renderer index: 0, 1 or 2.
		if (piece == barrel) {
			if (val == 0) {
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial [0].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial [1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial [2].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1) {
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial [0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial [1].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial [2].GetComponent<Renderer>().enabled = false;
			}
			// Option 2 shows renderer 2, the one `guntexture` paints with the silencer texture.
			if (val == 2) {
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial [0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial [1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial [2].GetComponent<Renderer>().enabled = true;
			}
		}

		// `val` picks the position within a row (0–2), and bottom-rail renderer 6 picks the row.
		// All six renderers are hidden first, so exactly one is visible afterward.
		if (piece == siderail) {
			if (val == 0 && touchable) {
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial [0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [5].GetComponent<Renderer>().enabled = false;
				// With bottom-rail renderer 6 visible, option 0 shows upper renderer 3; otherwise
				// it shows lower renderer 0. This follows the same row rule `changingpart` applies
				// when the bottom rail changes.
				if (main.bottomrailmaterial [6].GetComponent<Renderer>().enabled) {
					main.siderailmaterial [3].GetComponent<Renderer>().enabled = true;
				}
				else{
					main.siderailmaterial [0].GetComponent<Renderer>().enabled = true;
				}
			}
			
			if (val == 1 && touchable) {
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial [0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [5].GetComponent<Renderer>().enabled = false;
				if (main.bottomrailmaterial [6].GetComponent<Renderer>().enabled) {
					main.siderailmaterial [4].GetComponent<Renderer>().enabled = true;
				}
				else{
					main.siderailmaterial [1].GetComponent<Renderer>().enabled = true;
				}
			}
			
			// Example: option 2 with bottom-rail option 1 fitted gives renderer 5; with any other
			// bottom-rail option it gives renderer 2.
			if (val == 2 && touchable) {
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial [0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial [5].GetComponent<Renderer>().enabled = false;
				if (main.bottomrailmaterial [6].GetComponent<Renderer>().enabled) {
					main.siderailmaterial [5].GetComponent<Renderer>().enabled = true;
				}
				else{
					main.siderailmaterial [2].GetComponent<Renderer>().enabled = true;
				}
			}

		}
	}

	/// <summary>
	/// Paints the active slot with index `i` from one or more texture arrays and records `i` for
	/// `gunsave`. `i` must be a valid index in every array the slot reads, or an
	/// IndexOutOfRangeException is thrown. Renderer.material gives each renderer its own material
	/// instance, so only these renderers change. Hidden renderers are painted too, so a part shown
	/// later already has the chosen texture.
	/// </summary>
	public override void guntexture(int i){
		if (piece == body) {

			// Every handled slot plays the `camo` sound before texturing. For any other `piece`
			// the method does nothing at all.
			GetComponent<AudioSource>().PlayOneShot(camo);

			// The body has six renderers, all given the same body texture, so `bodytextures` must
			// hold index `i`.
			main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bodymaterial[3].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bodymaterial[4].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bodymaterial[5].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			// Stored index that `gunsave` writes under "bodymaterial".
			main.bodysave=i;
		}


		else if (piece == sights) {
			
			GetComponent<AudioSource>().PlayOneShot(camo);
			
			// Sights renderer 0 takes the thermal texture, 1–4 take the sights texture, and 5
			// takes the body texture. All three arrays must hold index `i`.
			main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
			main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			// Stored index that `gunsave` writes under "sightsmaterial".
			main.sightssave=i;
		}

		else if (piece == bottomrail) {
			
			GetComponent<AudioSource>().PlayOneShot(camo);
			
			// Bottom-rail renderers get different texture arrays: 0 handgrip, 3–4 grenade, 5–6
			// body, and all the others the bottom-rail texture. This lines up with options 3, 2, 0
			// and 1 in `changingpart`.
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.grenadetextures[i];
			main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.grenadetextures[i];
			main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			// Stored index that `gunsave` writes under "bottomrailmaterial".
			main.bottomrailsave=i;
		}

		else if (piece == magazine) {
			
			GetComponent<AudioSource>().PlayOneShot(camo);
			
			// Magazine renderer 0 uses the body texture and renderer 1 the drum texture, both at
			// index `i`.
			main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.drumtextures[i];
			main.magazinesave=i;
		}

		else if (piece == siderail) {
			
			GetComponent<AudioSource>().PlayOneShot(camo);
			
			// All six side-rail renderers, both rows, get the same texture. Moving the rail
			// between rows in `changingpart` therefore keeps its look.
			main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailsave=i;
		}

		else if (piece == barrel) {
			
			GetComponent<AudioSource>().PlayOneShot(camo);
			
			// Barrel renderers 0 and 1 use the body texture and renderer 2 the silencer texture.
			// The barrel index is stored for "barrelmaterial".
			main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.silencertextures[i];
			main.barrelsave=i;
		}
	}
}
