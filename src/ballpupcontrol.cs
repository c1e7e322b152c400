/*
 * Customises one gun model on top of buildmain: it animates an exploded view, switches which
 * variant of each part is shown, applies camouflage textures and saves the build. Each variant is
 * a renderer in one of main's per-part arrays. A variant counts as chosen only while its renderer
 * is enabled, so visibility is the build's only record until gunsave encodes it. Rails, sights and
 * barrels keep one copy of each variant per handguard fit. changingpart reads the handguard before
 * enabling them and moves them to the matching copies when the handguard changes. guntexture
 * records texture indices in main, and gunsave writes them to PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Fills in the per-gun overrides of buildmain. Every name used below apart from toprailsep2 and
/// the locals is not declared in this class, so it resolves to inherited members: the part
/// transforms, sounds, piece selectors, busy flags and main. The fixed indices used throughout
/// assume main's arrays for this model are at least as long as the highest index touched in each.
/// </summary>
public class ballpupcontrol : buildmain
{
	/// <summary>
	/// Public GameObject field, serialised by Unity so a reference can be assigned in the
	/// Inspector.
	/// </summary>
	public GameObject toprailsep2;
	/// <summary>
	/// Coroutine that opens the exploded view. It slides the panel and wheel aside with DOTween,
	/// then moves each part away from its rest position one physics step at a time until the
	/// magazine is far enough down. Start it with StartCoroutine, because calling it like a plain
	/// method only creates the enumerator and runs none of the body. seperateprocess blocks a
	/// second run, or an unseperate, while the animation is in flight. seperated turns a repeat
	/// call after completion into a no-op.
	/// </summary>
	public override IEnumerator seperate()
	{
		// Another open or close animation is still running. Leaving here keeps two loops from
		// writing the same transforms in the same physics step.
		if (seperateprocess == true)
		{
			yield break;
		}
		// Already open. Returning keeps the sound and the tweens from replaying on a repeated
		// request.
		if (seperated == true)
		{
			yield break;
		}


		// Both flags are set before the first yield. A call that arrives during the loop therefore
		// hits the seperateprocess guard and returns, and unseperate, which checks the same flag,
		// is also refused until this run clears it.
		seperated = true;
		seperateprocess = true;

		// DOTween tweens run on their own and are not awaited. The panel slides to anchored x 700
		// and the wheel drops to local y -30 over 0.5 s, while the part loop below starts in the
		// same frame and usually ends a little earlier.
		panelseperator.DOAnchorPos(new Vector3(700, 0), 0.5f);
		mainwheel.transform.DOLocalMoveY(-30, 0.5f);
		// wheelarea stays disabled for as long as the view is open; unseperate re-enables it when
		// the view closes.
		wheelarea.enabled = false;

		// Needs an AudioSource on this GameObject, or the call fails before any part moves. The
		// opening sound plays at the start, whereas unseperate plays its sound only after the
		// parts have settled.
		GetComponent<AudioSource>().PlayOneShot(pinchout);
		// Only the magazine decides when the loop ends. Its target, -0.09, lies past the -0.08
		// threshold because each pass covers a tenth of the remaining gap and never quite arrives.
		// From y 0 the gap is 0.09 × 0.9^n, which drops below 0.01 at n = 21 passes, about 0.42 s
		// at Unity's default 0.02 s fixed step. If the magazine already sits at or below -0.08,
		// the loop is skipped and the other parts do not move.
		while (magazinesep.transform.localPosition.y > -0.08f)
		{
			// Mathf.LerpAngle with t 0.1 moves y a tenth of the way to the target on each pass. It
			// treats its inputs as degrees and wraps at 360, which changes nothing at offsets this
			// small, so here it behaves like a plain Lerp. x and z are copied back unchanged.
			magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle(magazinesep.transform.localPosition.y, -0.09f, 0.1f), magazinesep.transform.localPosition.z);
			bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.LerpAngle(bottomrailsep.transform.localPosition.y, -0.05f, 0.1f), bottomrailsep.transform.localPosition.z);
			// All parts share the 0.1 factor, so each covers the same fraction of its distance per
			// pass. When the loop stops after 21 passes, a part that started at 0 has reached 1 −
			// 0.9^21, about 89% of its target. For example, the top rail ends near 0.134 rather
			// than 0.15, and the barrel and sights near 0.116 rather than 0.13.
			toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, Mathf.LerpAngle(toprailsep.transform.localPosition.y, 0.15f, 0.1f), toprailsep.transform.localPosition.z);
			barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, Mathf.LerpAngle(barrelsep.transform.localPosition.y, 0.13f, 0.1f), barrelsep.transform.localPosition.z);
			// The handguard moves along local z instead of y, so for this part x and y are the
			// components carried over unchanged.
			handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, handguardsep.transform.localPosition.y, Mathf.LerpAngle(handguardsep.transform.localPosition.z, 0.03f, 0.1f));
			// The grip and the bottom rail move down like the magazine, while the top rail, barrel
			// and sights move up, spreading the parts on both sides of the body.
			gripsep.transform.localPosition = new Vector3(gripsep.transform.localPosition.x, Mathf.LerpAngle(gripsep.transform.localPosition.y, -0.07f, 0.1f), gripsep.transform.localPosition.z);
			sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle(sightssep.transform.localPosition.y, 0.13f, 0.1f), sightssep.transform.localPosition.z);
			// WaitForFixedUpdate ties each pass to a physics step rather than a rendered frame, so
			// the number of passes per second does not depend on frame rate.
			yield return new WaitForFixedUpdate();
		}
		// Cleared only after the loop, so both guards refuse requests until the parts stop moving.
		// If the coroutine is stopped before reaching this line, the flag stays set and both
		// seperate and unseperate keep returning early.
		seperateprocess = false;
	}
	/// <summary>
	/// Coroutine that closes the exploded view, reversing seperate. It tweens the panel and wheel
	/// back to 0, eases the parts toward rest each physics step, and finally snaps them to exactly
	/// zero. It acts only when the view is open and no animation is running; otherwise it returns
	/// at once without touching anything.
	/// </summary>
	public override IEnumerator unseperate()
	{
		if (seperateprocess == true)
		{
			yield break;
		}
		// Nothing to close if the view was never opened, or if an earlier unseperate already
		// closed it.
		if (seperated == false)
		{
			yield break;
		}
		// The flags flip before the loop for the same reason as in seperate: a call that arrives
		// mid-animation is refused by the seperateprocess guard.
		seperated = false;
		seperateprocess = true;
		// The panel and wheel tweens start together with the part loop and are not awaited. Their
		// 0.5 s matches the opening tweens, so the panel returns at the same speed it left.
		panelseperator.DOAnchorPos(new Vector3(0, 0), 0.5f);
		mainwheel.transform.DOLocalMoveY(0, 0.5f);
		// Re-enabled at the start of closing rather than after the parts settle, so wheelarea is
		// active while the closing loop still runs.
		wheelarea.enabled = true;
		// Runs while the magazine is below 0 and aims it at 0.01, just past the exit line, so the
		// exponential approach actually crosses it. From about -0.08 the gap to 0.01 is 0.09, and
		// after 21 passes it is under 0.01, putting y above 0. If the magazine is already at or
		// above 0, the loop is skipped and control goes straight to the snap.
		while (magazinesep.transform.localPosition.y < 0)
		{
			// Every other part targets exactly 0, so it is still slightly short of rest when the
			// magazine ends the loop. The snap below removes that remainder.
			magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle(magazinesep.transform.localPosition.y, 0.01f, 0.1f), magazinesep.transform.localPosition.z);
			bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.LerpAngle(bottomrailsep.transform.localPosition.y, 0, 0.1f), bottomrailsep.transform.localPosition.z);
			toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, Mathf.LerpAngle(toprailsep.transform.localPosition.y, 0, 0.1f), toprailsep.transform.localPosition.z);
			barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, Mathf.LerpAngle(barrelsep.transform.localPosition.y, 0, 0.1f), barrelsep.transform.localPosition.z);
			// The handguard eases back along z, the same axis seperate moved it on.
			handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, handguardsep.transform.localPosition.y, Mathf.LerpAngle(handguardsep.transform.localPosition.z, 0, 0.1f));
			gripsep.transform.localPosition = new Vector3(gripsep.transform.localPosition.x, Mathf.LerpAngle(gripsep.transform.localPosition.y, 0, 0.1f), gripsep.transform.localPosition.z);
			sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle(sightssep.transform.localPosition.y, 0, 0.1f), sightssep.transform.localPosition.z);
			// Same fixed-step pacing as in seperate, so closing takes about as many passes as
			// opening.
			yield return new WaitForFixedUpdate();
		}
		// The closing sound waits until the loop has finished, unlike seperate, which plays its
		// sound before anything moves.
		GetComponent<AudioSource>().PlayOneShot(pinchin);
		// Snapping each moved axis to exactly 0 clears the magazine's overshoot of up to 0.01 and
		// the residue the other parts still carry. For example, a top rail that opened to about
		// 0.134 is still near 0.015 after 21 passes. Without the snap, the parts would never sit
		// exactly at rest, and the next seperate would start from slightly shifted positions.
		magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, 0, magazinesep.transform.localPosition.z);
		bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, 0, bottomrailsep.transform.localPosition.z);
		toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, 0, toprailsep.transform.localPosition.z);
		// The handguard is reset on z, the axis it moved on; its x and y were never changed.
		handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, handguardsep.transform.localPosition.y, 0);
		barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, 0, barrelsep.transform.localPosition.z);
		gripsep.transform.localPosition = new Vector3(gripsep.transform.localPosition.x, 0, gripsep.transform.localPosition.z);
		sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, 0, sightssep.transform.localPosition.z);
		// Released last, after the snap, so a new opening can start only from the exact rest
		// positions.
		seperateprocess = false;
	}

	/// <summary>
	/// Serialises the current build into PlayerPrefs, then calls register.ins.loadlevel(2). For
	/// each part it stores the chosen texture index, taken from main's save fields that guntexture
	/// sets. It also stores a string of 1 and 0 characters, one per renderer in index order,
	/// marking which variants are visible. style, colornumber and main.gunname are stored too.
	/// </summary>
	public override void gunsave()
	{
		// The eight strings are reset first because the loop below only appends. Without the
		// reset, a second call would double each string's length.
		main.savinggrip = string.Empty;
		main.savinghandguard = string.Empty;
		main.savingmagazine = string.Empty;
		main.savingbottomrail = string.Empty;
		main.savingsights = string.Empty;
		main.savingbody = string.Empty;
		main.savingtoprail = string.Empty;
		main.savingbarrel = string.Empty;
		// 45 caps how many renderers per part are encoded: each array contributes min(Length, 45)
		// characters. The highest index this class touches in any part array is 23, on the bottom
		// rail, well inside that cap.
		for (int i = 0; i < 45; i++)
		{

			// These writes do not depend on i, so each of the first five passes stores the same
			// eight texture indices plus style and colornumber. The values are whatever guntexture
			// last left in main's save fields.
			if (i < 5)
			{
				PlayerPrefs.SetInt("bodymaterial", main.bodysave);
				PlayerPrefs.SetInt("gripmaterial", main.gripsave);
				PlayerPrefs.SetInt("handguardmaterial", main.handguardsave);
				PlayerPrefs.SetInt("magazinematerial", main.magazinesave);
				PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);
				PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
				PlayerPrefs.SetInt("toprailmaterial", main.toprailsave);
				PlayerPrefs.SetInt("barrelmaterial", main.barrelsave);

				// style and colornumber are read from this object, not from main, and are stored
				// under the keys "style" and "color".
				PlayerPrefs.SetInt("style", style);
				PlayerPrefs.SetInt("color", colornumber);
			}
			// The Length guard lets arrays of different sizes share one loop: once i passes an
			// array's end, that part's string simply stops growing. Example: with grip variant 1
			// chosen, renderers 2 and 3 are on, and a six-renderer grip array yields "001100".
			if (i < main.gripmaterial.Length)
			{
				if (main.gripmaterial[i].GetComponent<Renderer>().enabled)
				{
					// main.savenumber is only a scratch holder for the digit. Concatenating
					// string.Empty, the old string and the int converts the int to the character 1
					// or 0 and appends it.
					main.savenumber = 1;
					main.savinggrip = string.Empty + main.savinggrip + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savinggrip = string.Empty + main.savinggrip + main.savenumber;
				}
			}
			// Handguard variant 0 shows renderer 0 alone, while variant 2 shows renderers 2 and 3.
			// Choosing variant 2 on a six-renderer array therefore gives "001100".
			if (i < main.handguardmaterial.Length)
			{
				if (main.handguardmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber;
				}
			}
			// Magazine variants are one renderer each, so after a magazine change the string holds
			// a single 1. For example, variant 2 of five gives "00100".
			if (i < main.magazinematerial.Length)
			{
				if (main.magazinematerial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;
				}

			}
			// A bottom rail string can hold several 1s for one choice, because variants 0, 4 and 5
			// each span several renderers. Variant 4 with handguard renderer 0 showing lights 6–9,
			// so the string starts "0000001111" followed by zeros.
			if (i < main.bottomrailmaterial.Length)
			{
				if (main.bottomrailmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber;
				}
			}

			// Sights strings also encode the handguard fit, since the lit index falls in the 0–5,
			// 6–11 or 12–17 block depending on the handguard.
			if (i < main.sightsmaterial.Length)
			{
				if (main.sightsmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingsights = string.Empty + main.savingsights + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingsights = string.Empty + main.savingsights + main.savenumber;
				}
			}
			// Body variants come in pairs (0–1, 2–3, 4–5), so a body string set through
			// changingpart carries two adjacent 1s.
			if (i < main.bodymaterial.Length)
			{
				if (main.bodymaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingbody = string.Empty + main.savingbody + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingbody = string.Empty + main.savingbody + main.savenumber;
				}
			}
			// A top rail string marks at most one renderer. Which block of three it falls in also
			// reflects the handguard.
			if (i < main.toprailmaterial.Length)
			{
				if (main.toprailmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber;
				}
			}
			// A barrel string marks one renderer in the 0–4, 5–9 or 10–14 block, matching the
			// handguard fit.
			if (i < main.barrelmaterial.Length)
			{
				if (main.barrelmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingbarrel = string.Empty + main.savingbarrel + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingbarrel = string.Empty + main.savingbarrel + main.savenumber;
				}
			}
		}

		// Visibility strings go under keys ending in "materialon", next to the texture-index keys
		// ending in "material" written in the loop, so each part ends up with two keys.
		PlayerPrefs.SetString("gripmaterialon", main.savinggrip);
		PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
		PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
		PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
		PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
		PlayerPrefs.SetString("bodymaterialon", main.savingbody);
		PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
		PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
		// The gun's name from main is stored under "gunnumber" alongside the part data.
		PlayerPrefs.SetString("gunnumber", main.gunname);

		// Called last, after every PlayerPrefs write, so the saved values are already set when
		// loadlevel(2) runs.
		register.ins.loadlevel(2);
	}

	/// <summary>
	/// Clears the active piece's selection by hiding every renderer in its array. This happens only
	/// for the bottom rail (24 entries), top rail (12) and sights (18). The removal sound plays for
	/// any piece, but for other pieces nothing is hidden. After a clear, that part's gunsave string
	/// is all zeros.
	/// </summary>
	public override void removingpart()
	{
		GetComponent<AudioSource>().PlayOneShot(remove);
		// The indices are fixed, so the bottom rail array needs at least 24 entries. A shorter
		// array throws IndexOutOfRangeException part-way through, leaving the earlier renderers
		// already hidden.
		if (piece == bottomrail)
		{
			main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == toprail)
		{
			// All twelve copies are hidden, across every handguard block, so no copy stays visible
			// whatever the handguard is.
			main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == sights)
		{
			// All eighteen sight copies are hidden, but the crosshair is left as it was; only
			// changingpart switches it.
			main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[10].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[11].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[12].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[13].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[14].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[15].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[16].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[17].GetComponent<Renderer>().enabled = false;
		}
	}

	/// <summary>
	/// Shows variant val of the active piece and hides the rest. For the bottom rail, sights, top
	/// rail and barrel, it enables the copy that fits the handguard, judged from which
	/// handguardmaterial renderers are enabled. Choosing a handguard instead moves those parts to
	/// copies for the new fit. Bottom rail, sights, top rail and body changes happen only while
	/// touchable is true. A val or piece with no matching branch only hides the crosshair.
	/// </summary>
	public override void changingpart(int val)
	{
		// Hidden on every call and switched back on only by sights offsets 0–3. Picking any other
		// part, or sights offset 4 or 5, leaves it hidden.
		crosshairobj.SetActive(false);
		#region bottomrail
		// Two blocks of twelve renderers: 0–11 when handguard renderer 0 or 1 is showing, 12–23
		// otherwise, with each choice at the same offset in both. val maps to offsets 0–2, 3, 4,
		// 5, 6–9 and 10–11. Example: val 4 with handguard variant 2 showing enables 18–21.
		if (piece == bottomrail)
		{
			// When touchable is false the whole branch is skipped, sound included, so nothing is
			// hidden or shown.
			if (val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				// Tests handguard renderers 0 and 1 directly, which are variants 0 and 1. Variants
				// 2 and 3 both fall through to the second block.
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
			}
			// A single-renderer variant at offset 3, so it enables index 3 or 15.
			if (val == 1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
				}
			}
			// Offset 4: index 4 or 16.
			if (val == 2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
				}
			}
			// Offset 5: index 5 or 17.
			if (val == 3 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
				}
			}
			// This variant spans four renderers, 6–9 or 18–21, all enabled together.
			if (val == 4 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
			}
			// This variant spans two renderers, 10–11 or 22–23.
			if (val == 5 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		#endregion
		#region sights
		// Three blocks of six: 0–5 when handguard renderer 0 or 1 shows, 6–11 when renderer 2
		// shows, 12–17 otherwise. val is the offset within the block. Example: val 3 with
		// handguard variant 2 showing enables index 9.
		if (piece == sights)
		{

			if (val == 0 && touchable)
			{
				// Offsets 0–3 turn back on the crosshair that was hidden at the top of the method.
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[10].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[11].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[12].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[13].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[14].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[15].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[16].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[17].GetComponent<Renderer>().enabled = false;
				// The else-if order matters. Renderer 2 is checked only when 0 and 1 are hidden,
				// and anything else lands in the last block, including handguard variant 3 or no
				// visible handguard.
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.sightsmaterial[12].GetComponent<Renderer>().enabled = true;
				}
			}
			// Offset 1: index 1, 7 or 13.
			if (val == 1 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[10].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[11].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[12].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[13].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[14].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[15].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[16].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[17].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.sightsmaterial[13].GetComponent<Renderer>().enabled = true;
				}
			}
			// Offset 2: index 2, 8 or 14.
			if (val == 2 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[10].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[11].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[12].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[13].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[14].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[15].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[16].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[17].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[8].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.sightsmaterial[14].GetComponent<Renderer>().enabled = true;
				}
			}
			// Offset 3: index 3, 9 or 15.
			if (val == 3 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[10].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[11].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[12].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[13].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[14].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[15].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[16].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[17].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[9].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.sightsmaterial[15].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 4 && touchable)
			{
				// The crosshair is already off from the top of the method, so offsets 4 and 5
				// leave it hidden.
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[10].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[11].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[12].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[13].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[14].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[15].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[16].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[17].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[10].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.sightsmaterial[16].GetComponent<Renderer>().enabled = true;
				}
			}
			// Offset 5: index 5, 11 or 17. In each block this is the renderer guntexture gives
			// thermaltextures.
			if (val == 5 && touchable)
			{
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[10].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[11].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[12].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[13].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[14].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[15].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[16].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[17].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.sightsmaterial[17].GetComponent<Renderer>().enabled = true;
				}
			}
		}

		#endregion
		#region magazine
		// One renderer per variant and no handguard copies, so val indexes the array directly and
		// exactly one of entries 0–4 ends up on. There is no touchable check, so the magazine
		// changes whenever this runs.
		if (piece == magazine)
		{
			if (val == 0)
			{
				// equip2 is shared with the bottom rail, handguard and grip. Sights, top rail and
				// body use equip1, and the barrel uses equip4.
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
			}
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
			}
			if (val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
			}
			if (val == 4)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[4].GetComponent<Renderer>().enabled = true;
			}
		}
		#endregion
		#region handguard

		// Sets the handguard variant, then moves each fit-dependent part so its choice stays
		// chosen in the new block. Variants 0 and 1 are single renderers; variants 2 and 3 are the
		// pairs 2–3 and 4–5. Each test looks at the copies of one choice in the other blocks. If
		// one is visible, it enables the target copy and hides the others, so an empty part stays
		// empty and a part already in the right block is left alone.
		if (piece == handguard)
		{
			if (val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
				// Barrel blocks of five: 0–4 for handguard variant 0, 5–9 for variant 1, 10–14 for
				// variants 2 and 3. Each test pairs entries five apart; for example, a barrel at
				// 10 moves to 0 here.
				if (main.barrelmaterial[5].GetComponent<Renderer>().enabled || main.barrelmaterial[10].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[10].GetComponent<Renderer>().enabled = false;
				}
				// Offset 1 of the barrel: entry 6 or 11 becomes 1. The tests touch disjoint
				// entries, so their order does not change the outcome.
				if (main.barrelmaterial[6].GetComponent<Renderer>().enabled || main.barrelmaterial[11].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[11].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[7].GetComponent<Renderer>().enabled || main.barrelmaterial[12].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[8].GetComponent<Renderer>().enabled || main.barrelmaterial[13].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[8].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[13].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[9].GetComponent<Renderer>().enabled || main.barrelmaterial[14].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[9].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				// Top rail blocks of three: 0–2 for handguard variant 0, 3–5 for 1, 6–8 for 2,
				// 9–11 for 3. Entries three apart are the same choice, so a top rail showing 7
				// moves to 1.
				if (main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[6].GetComponent<Renderer>().enabled || main.toprailmaterial[9].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
				}
				if (main.toprailmaterial[4].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled || main.toprailmaterial[10].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
				}
				if (main.toprailmaterial[5].GetComponent<Renderer>().enabled || main.toprailmaterial[8].GetComponent<Renderer>().enabled || main.toprailmaterial[11].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
				}
				// Sights blocks of six: 0–5 serves handguard variants 0 and 1, so the variant 1
				// branch below repeats these same six moves into this block.
				if (main.sightsmaterial[6].GetComponent<Renderer>().enabled || main.sightsmaterial[12].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[7].GetComponent<Renderer>().enabled || main.sightsmaterial[13].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[13].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[8].GetComponent<Renderer>().enabled || main.sightsmaterial[14].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[9].GetComponent<Renderer>().enabled || main.sightsmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[10].GetComponent<Renderer>().enabled || main.sightsmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[10].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[11].GetComponent<Renderer>().enabled || main.sightsmaterial[17].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[11].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[17].GetComponent<Renderer>().enabled = false;
				}
				// Only the first renderer of each bottom rail choice is tested (12, 15, 16, 17,
				// 18, 22), but its whole set moves. 12–14 become 0–2, 18–21 become 6–9, and 22–23
				// become 10–11. The second block is the first shifted by 12.
				if (main.bottomrailmaterial[12].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[17].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				}
				// This choice spans four renderers, so all four are switched in each direction;
				// testing only entry 18 relies on them being enabled together, as changingpart
				// does.
				if (main.bottomrailmaterial[18].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[22].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				}
			}
			// Same migration with handguard renderer 1 showing: the barrel goes to 5–9 and the top
			// rail to 3–5. Sights and bottom rail go to the same blocks as for variant 0, because
			// both treat handguard renderers 0 and 1 alike.
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
				// Barrel entries 0 and 10 both move to 5; each test covers the two other blocks
				// for that offset.
				if (main.barrelmaterial[0].GetComponent<Renderer>().enabled || main.barrelmaterial[10].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[5].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[10].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[1].GetComponent<Renderer>().enabled || main.barrelmaterial[11].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[6].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[11].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[2].GetComponent<Renderer>().enabled || main.barrelmaterial[12].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[7].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[3].GetComponent<Renderer>().enabled || main.barrelmaterial[13].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[8].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[13].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[4].GetComponent<Renderer>().enabled || main.barrelmaterial[14].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[9].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				// The top rail moves into 3–5 from the 0–2, 6–8 or 9–11 block.
				if (main.toprailmaterial[0].GetComponent<Renderer>().enabled || main.toprailmaterial[6].GetComponent<Renderer>().enabled || main.toprailmaterial[9].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;

				}
				if (main.toprailmaterial[1].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled || main.toprailmaterial[10].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;

				}
				if (main.toprailmaterial[2].GetComponent<Renderer>().enabled || main.toprailmaterial[8].GetComponent<Renderer>().enabled || main.toprailmaterial[11].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;

				}
				// Identical to the variant 0 sights moves: entries 6–17 collapse into 0–5.
				if (main.sightsmaterial[6].GetComponent<Renderer>().enabled || main.sightsmaterial[12].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[7].GetComponent<Renderer>().enabled || main.sightsmaterial[13].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[13].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[8].GetComponent<Renderer>().enabled || main.sightsmaterial[14].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[9].GetComponent<Renderer>().enabled || main.sightsmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[10].GetComponent<Renderer>().enabled || main.sightsmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[10].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[11].GetComponent<Renderer>().enabled || main.sightsmaterial[17].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[11].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[17].GetComponent<Renderer>().enabled = false;
				}
				// Also identical to variant 0: the second bottom rail block moves back to the
				// first.
				if (main.bottomrailmaterial[12].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
          main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
          main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[17].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[18].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[22].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				}
			}
			// Handguard variant 2 shows the pair 2–3. The barrel goes to 10–14, the top rail to
			// 6–8, the sights to 6–11 and the bottom rail to 12–23.
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
				// Pulls the barrel from either lower block into 10–14; for example, entry 5 or 0
				// becomes 10.
				if (main.barrelmaterial[5].GetComponent<Renderer>().enabled || main.barrelmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[10].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[6].GetComponent<Renderer>().enabled || main.barrelmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[11].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[7].GetComponent<Renderer>().enabled || main.barrelmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[12].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[8].GetComponent<Renderer>().enabled || main.barrelmaterial[3].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[13].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[8].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[9].GetComponent<Renderer>().enabled || main.barrelmaterial[4].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[14].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[9].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
				}
				// Top rail into 6–8: each test collects one offset's copies from the other three
				// blocks.
				if (main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[0].GetComponent<Renderer>().enabled || main.toprailmaterial[9].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
				}
				if (main.toprailmaterial[4].GetComponent<Renderer>().enabled || main.toprailmaterial[1].GetComponent<Renderer>().enabled || main.toprailmaterial[10].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
				}
				if (main.toprailmaterial[5].GetComponent<Renderer>().enabled || main.toprailmaterial[2].GetComponent<Renderer>().enabled || main.toprailmaterial[11].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
				}
				// Sights move into 6–11 from the 0–5 or 12–17 block.
				if (main.sightsmaterial[0].GetComponent<Renderer>().enabled || main.sightsmaterial[12].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[1].GetComponent<Renderer>().enabled || main.sightsmaterial[13].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[7].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[13].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[2].GetComponent<Renderer>().enabled || main.sightsmaterial[14].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[8].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[3].GetComponent<Renderer>().enabled || main.sightsmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[9].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[4].GetComponent<Renderer>().enabled || main.sightsmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[10].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[5].GetComponent<Renderer>().enabled || main.sightsmaterial[17].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[11].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[17].GetComponent<Renderer>().enabled = false;
				}
				// The bottom rail goes to the second block. Each test checks the first renderer of
				// a choice in 0–11 and shifts its whole set up by 12; for example, 6–9 become
				// 18–21.
				if (main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[10].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				}
			}
			// Handguard variant 3 shows the pair 4–5. It shares the barrel block 10–14 and bottom
			// rail block 12–23 with variant 2. The top rail goes to 9–11 and the sights to 12–17.
			// These match what changingpart picks when renderer 4 shows, or when none of renderers
			// 0, 1 or 2 shows.
			if (val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = true;
				if (main.barrelmaterial[5].GetComponent<Renderer>().enabled || main.barrelmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[10].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[6].GetComponent<Renderer>().enabled || main.barrelmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[11].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[7].GetComponent<Renderer>().enabled || main.barrelmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[12].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[8].GetComponent<Renderer>().enabled || main.barrelmaterial[3].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[13].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[8].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				}
				if (main.barrelmaterial[9].GetComponent<Renderer>().enabled || main.barrelmaterial[4].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[14].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[9].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
				}
				// Top rail into 9–11, the block the top rail branch selects when handguard
				// renderer 4 is showing.
				if (main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[6].GetComponent<Renderer>().enabled || main.toprailmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				}
				if (main.toprailmaterial[4].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled || main.toprailmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
				}
				if (main.toprailmaterial[5].GetComponent<Renderer>().enabled || main.toprailmaterial[8].GetComponent<Renderer>().enabled || main.toprailmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
				}
				// Sights into 12–17 from the 0–5 or 6–11 block.
				if (main.sightsmaterial[6].GetComponent<Renderer>().enabled || main.sightsmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[12].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[7].GetComponent<Renderer>().enabled || main.sightsmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[13].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[8].GetComponent<Renderer>().enabled || main.sightsmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[14].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[9].GetComponent<Renderer>().enabled || main.sightsmaterial[3].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[15].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[10].GetComponent<Renderer>().enabled || main.sightsmaterial[4].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[16].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[10].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				}
				if (main.sightsmaterial[11].GetComponent<Renderer>().enabled || main.sightsmaterial[5].GetComponent<Renderer>().enabled)
				{
					main.sightsmaterial[17].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[11].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				}
				// The same bottom rail moves as for variant 2, since both use the second block.
				if (main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[10].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		#endregion
		#region grip
		// One pair of renderers per val: 0–1, 2–3 or 4–5. There are no handguard copies and no
		// touchable check, and a val above 2 changes nothing.
		if (piece == grip)
		{
			if (val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.gripmaterial[0].GetComponent<Renderer>().enabled = true;
				main.gripmaterial[1].GetComponent<Renderer>().enabled = true;
				main.gripmaterial[2].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[3].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[4].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.gripmaterial[0].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[1].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[2].GetComponent<Renderer>().enabled = true;
				main.gripmaterial[3].GetComponent<Renderer>().enabled = true;
				main.gripmaterial[4].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.gripmaterial[0].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[1].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[2].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[3].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[4].GetComponent<Renderer>().enabled = true;
				main.gripmaterial[5].GetComponent<Renderer>().enabled = true;
			}
		}
		#endregion
		#region barrel
		// Fifteen renderers in three blocks of five: 0–4 when handguard renderer 0 shows, 5–9 when
		// renderer 1 shows, 10–14 otherwise. val is the offset within the block. Example: val 4
		// with handguard variant 3 showing enables 14. There is no touchable check.
		if (piece == barrel)
		{
			if (val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[8].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[9].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[10].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[11].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[12].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[13].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[14].GetComponent<Renderer>().enabled = false;
				// Unlike the sights and bottom rail, the barrel puts handguard renderers 0 and 1
				// in different blocks, matching the handguard migration above.
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.barrelmaterial[10].GetComponent<Renderer>().enabled = true;
				}
			}
			// Offset 1: entry 1, 6 or 11.
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[8].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[9].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[10].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[11].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[12].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[13].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[14].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[6].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.barrelmaterial[11].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[8].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[9].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[10].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[11].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[12].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[13].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[14].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.barrelmaterial[12].GetComponent<Renderer>().enabled = true;
				}
			}
			// Offset 3: entry 3, 8 or 13, which guntexture gives b4textures.
			if (val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[8].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[9].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[10].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[11].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[12].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[13].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[14].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[8].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.barrelmaterial[13].GetComponent<Renderer>().enabled = true;
				}
			}
			// Offset 4 is the renderer guntexture gives silencertextures: entry 4, 9 or 14.
			if (val == 4)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[8].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[9].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[10].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[11].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[12].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[13].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[14].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[9].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.barrelmaterial[14].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		#endregion
		#region toprail
		// Twelve renderers in four blocks of three, chosen by handguard renderer 0, 1, 2 or 4,
		// checked in that order. val does not map straight to the offset: val 0 uses offset 1, val
		// 1 uses offset 2 and val 2 uses offset 0. Example: val 0 with handguard variant 2 showing
		// enables 7.
		if (piece == toprail)
		{
			if (val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
				// If none of handguard renderers 0, 1, 2 or 4 is showing, every copy stays hidden
				// after the hiding above, and the top rail is left empty.
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[4].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
				// val 1 uses the last entry of each block: 2, 5, 8 or 11.
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[4].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
				// val 2 uses the first entry of each block, the same entries the handguard
				// migration treats as offset 0.
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[4].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		#endregion
		#region body
		// One pair per val: 0–1, 2–3 or 4–5. Body changes are gated on touchable like the rails
		// and sights, and guntexture gives each pair its own texture array.
		if (piece == body)
		{
			if (val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.bodymaterial[0].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[1].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[2].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[3].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[4].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[5].GetComponent<Renderer>().enabled = false;
			}

			if (val == 1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.bodymaterial[0].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[1].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[2].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[3].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[4].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[5].GetComponent<Renderer>().enabled = false;

			}
			if (val == 2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.bodymaterial[0].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[1].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[2].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[3].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[4].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[5].GetComponent<Renderer>().enabled = true;
			}
		}
		#endregion
	}

	/// <summary>
	/// Applies texture index i from main's texture arrays to every renderer of the active piece,
	/// hidden copies included, so a later variant or handguard change keeps the camo. It then
	/// records i in that part's save field for gunsave. Only one branch runs, chosen by piece, and
	/// i must be valid in each texture array that branch uses. Renderer.material gives each
	/// renderer its own material instance, so the change stays on these renderers.
	/// </summary>
	public override void guntexture(int i)
	{
		#region body
		if (piece == body)
		{

			GetComponent<AudioSource>().PlayOneShot(camo);
			// Body renderers are paired like the variants in changingpart, and each pair draws
			// from one array: b1 for 0–1, b2 for 2–3, b3 for 4–5.
			main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.b1textures[i];
			main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.b1textures[i];
			main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.b2textures[i];
			main.bodymaterial[3].GetComponent<Renderer>().material.mainTexture = main.b2textures[i];
			main.bodymaterial[4].GetComponent<Renderer>().material.mainTexture = main.b3textures[i];
			main.bodymaterial[5].GetComponent<Renderer>().material.mainTexture = main.b3textures[i];
			// gunsave writes this value under "bodymaterial"; the other parts' save fields follow
			// the same pattern with their own keys.
			main.bodysave = i;
		}
		#endregion
		#region sights
		else if (piece == sights)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Each block of six follows one pattern: offset 0 from martextures, 1–4 from
			// sightstextures, 5 from thermaltextures. A choice therefore keeps its look when a
			// handguard change moves it to another block.
			main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.martextures[i];
			main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
			main.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = main.martextures[i];
			main.sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[9].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[10].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[11].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
			main.sightsmaterial[12].GetComponent<Renderer>().material.mainTexture = main.martextures[i];
			main.sightsmaterial[13].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[14].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[15].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[16].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[17].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
			main.sightssave = i;
		}

		#endregion
		#region handguard
		else if (piece == handguard)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// The texture array follows the handguard variant: b1 for renderer 0, b2 for 1, b3 for
			// the pair 2–3, b4 for the pair 4–5.
			main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = main.b1textures[i];
			main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = main.b2textures[i];
			main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = main.b3textures[i];
			main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = main.b3textures[i];
			main.handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = main.b4textures[i];
			main.handguardmaterial[5].GetComponent<Renderer>().material.mainTexture = main.b4textures[i];
			main.handguardsave = i;
		}
		#endregion
		#region grip
		else if (piece == grip)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Grip pairs use b1, b2 and b3, the same scheme as the body.
			main.gripmaterial[0].GetComponent<Renderer>().material.mainTexture = main.b1textures[i];
			main.gripmaterial[1].GetComponent<Renderer>().material.mainTexture = main.b1textures[i];
			main.gripmaterial[2].GetComponent<Renderer>().material.mainTexture = main.b2textures[i];
			main.gripmaterial[3].GetComponent<Renderer>().material.mainTexture = main.b2textures[i];
			main.gripmaterial[4].GetComponent<Renderer>().material.mainTexture = main.b3textures[i];
			main.gripmaterial[5].GetComponent<Renderer>().material.mainTexture = main.b3textures[i];
			main.gripsave = i;
		}

		#endregion
		#region magazine
		else if (piece == magazine)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Renderers 0 and 1 draw from b1 and b3, renderers 2 and 3 share magazinetextures, and
			// 4 uses drumtextures.
			main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.b1textures[i];
			main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.b3textures[i];
			main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[4].GetComponent<Renderer>().material.mainTexture = main.drumtextures[i];
			main.magazinesave = i;
		}
		#endregion
		#region bottomrail
		else if (piece == bottomrail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Each twelve-entry block follows one pattern: 0–2 grenadetextures, 3 griptextures,
			// 4–11 bottomrailtextures. Entries 12–23 repeat it, so copies moved by a handguard
			// change look the same.
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.grenadetextures[i];
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.grenadetextures[i];
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.grenadetextures[i];
			main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.griptextures[i];
			main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.grenadetextures[i];
			main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.grenadetextures[i];
			main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.grenadetextures[i];
			main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = main.griptextures[i];
			main.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailsave = i;
		}
		#endregion
		#region toprail
		else if (piece == toprail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// A single array covers all twelve top rail renderers, so every copy in every block
			// gets the same texture.
			main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailsave = i;
		}
		#endregion
		#region barrel
		else if (piece == barrel)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Each block of five maps offsets 0–3 to b1–b4 and offset 4 to silencertextures, and
			// the pattern repeats for all three handguard blocks.
			main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.b1textures[i];
			main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.b2textures[i];
			main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.b3textures[i];
			main.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = main.b4textures[i];
			main.barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = main.silencertextures[i];
			main.barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = main.b1textures[i];
			main.barrelmaterial[6].GetComponent<Renderer>().material.mainTexture = main.b2textures[i];
			main.barrelmaterial[7].GetComponent<Renderer>().material.mainTexture = main.b3textures[i];
			main.barrelmaterial[8].GetComponent<Renderer>().material.mainTexture = main.b4textures[i];
			main.barrelmaterial[9].GetComponent<Renderer>().material.mainTexture = main.silencertextures[i];
			main.barrelmaterial[10].GetComponent<Renderer>().material.mainTexture = main.b1textures[i];
			main.barrelmaterial[11].GetComponent<Renderer>().material.mainTexture = main.b2textures[i];
			main.barrelmaterial[12].GetComponent<Renderer>().material.mainTexture = main.b3textures[i];
			main.barrelmaterial[13].GetComponent<Renderer>().material.mainTexture = main.b4textures[i];
			main.barrelmaterial[14].GetComponent<Renderer>().material.mainTexture = main.silencertextures[i];
			// gunsave writes this value under "barrelmaterial".
			main.barrelsave = i;
		}
		#endregion
	}
}
