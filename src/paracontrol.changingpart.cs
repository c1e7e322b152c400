/*
 * Equips one option for the part held in piece by turning Renderer.enabled on and off across the
 * part arrays held by main, and plays a clip from this object's AudioSource. The enabled renderers
 * are the only record of what is equipped. Bottom, top and side rail options go into a block of
 * their array chosen by whichever handguard renderer is on. A handguard change reads the visible
 * rail entries and moves each into the new handguard's block, keeping the same option, so the
 * handguard shown during a rail call decides where that rail appears.
 */
using DG.Tweening;
using UnityEngine;

public partial class paracontrol : buildmain
{
	/// <summary>
	/// Takes the option number for the part held in piece. piece is compared with == against front,
	/// buttstock, bottomrail, sights, handguard, magazine, barrel, toprail and siderail in turn.
	/// Each test is a plain if, so a piece equal to more than one of these fields would run every
	/// matching block. Nothing is returned: the result is the set of renderers left enabled in
	/// main's arrays. A val with no matching branch, such as 3 for the barrel or -1 for any part,
	/// changes no renderer and plays no clip, but the crosshair is still hidden by the first step.
	/// </summary>
	public override void changingpart(int val)
	{
		// Hides the crosshair object before any part logic runs, so every call ends with it hidden
		// unless the sights block turns it back on. Changing any other part, choosing a sight
		// while touchable is false, or passing a sight val outside 0 to 5 all leave the crosshair
		// off, even if the sight that stays visible had it shown before.
		crosshairobj.SetActive(false);
		// Front: option 0 turns on frontmaterial[1] and option 1 turns on frontmaterial[0], so the
		// option number and the index are crossed. Each option also hides the other entry. Like
		// most parts, it applies only while touchable is true.
		if(piece == front)
		{
			if(val == 0 && touchable)
			{
				// PlayOneShot starts the clip without stopping one already playing on the same
				// AudioSource, so picking options quickly can layer the sounds. The AudioSource is
				// looked up with GetComponent on each call. The clip starts before the renderer
				// flags change, but both happen within this one call, so that order has no visible
				// effect.
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.frontmaterial[1].GetComponent<Renderer>().enabled = true;
				main.frontmaterial[0].GetComponent<Renderer>().enabled = false;
			}
			// A val other than 0 or 1 matches neither branch, so both front entries keep their
			// state and no clip plays. The front's clip, equip3, is also the one the buttstock
			// plays.
			if(val == 1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.frontmaterial[0].GetComponent<Renderer>().enabled = true;
				main.frontmaterial[1].GetComponent<Renderer>().enabled = false;
			}
		}
		// The buttstock uses five entries in main.buttstockmaterial, and option n turns on entry n
		// alone, with no crossing as the front has and no dependence on the handguard. Each branch
		// writes all five flags, so the result does not depend on which stock was visible before.
		// For val 3, entries 0, 1, 2 and 4 go off and entry 3 goes on. The array must hold at
		// least five entries, because index 4 is written in every branch and a shorter array would
		// throw IndexOutOfRangeException.
		if(piece == buttstock)
		{
			if(val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
			}
			if(val == 1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
			}
			if(val == 2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
			}
			if(val == 3 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
			}
			// Option 4 is the highest buttstock option handled. A val of 5 or more, or a negative
			// val, matches no branch here, so the visible stock stays as it was and no clip plays.
			if(val == 4 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
			}
		}
		// The bottom rail uses 48 entries laid out as four blocks of twelve, one block per
		// handguard group. The block starts at 0 when handguardmaterial[0] is on, at 24 for [2],
		// at 36 for [4], and at 12 otherwise, which covers handguard 1, handguard 3 and no
		// handguard visible. Within a block the offsets are fixed: option 2 is offset 0, option 1
		// offset 1, option 0 offset 2, option 3 offsets 3 to 5, option 4 offsets 6 to 9, and
		// option 5 offsets 10 and 11.
		if(piece == bottomrail)
		{
			// Option 0 lands on offset 2 of the handguard's block, so it shows a single entry: 2,
			// 26, 38 or 14. Every bottom-rail option plays equip2, the same clip the magazine
			// uses.
			if(val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				// All 48 entries are cleared before the entry for the new option is turned on. The
				// previous choice may sit in any of the four blocks and may span up to four
				// entries, as option 4 does, so clearing everything is what leaves only the new
				// option visible. The array must hold at least 48 entries, or indexing 47 throws
				// IndexOutOfRangeException. Any flags already changed before such an exception
				// stay changed, since nothing is rolled back.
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
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = false;
				// The handguard is read from its renderers in a fixed order, 0 then 2 then 4, and
				// the first one found enabled decides the block. For example, with
				// handguardmaterial[2] visible and val 0, the first test fails, the second passes,
				// and entry 24 + 2 = 26 is turned on. If two handguard renderers were on together,
				// the one tested first would win, so the chosen block depends on this order.
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					// Handguard 0 has block start 0, so option 0's offset 2 is simply entry 2.
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					// Reached when neither handguard 0, 2 nor 4 is visible. That means handguard
					// 1, handguard 3 or none, and all three share block 12, so option 0 shows 12 +
					// 2 = 14.
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 1 maps to offset 1, which is entry 1, 25, 37 or 13 depending on the
			// handguard. The clearing list and the handguard tests are the same as for option 0;
			// only the enabled index differs.
			if(val == 1 && touchable)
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
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = false;
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 2 maps to offset 0, the first entry of each block: 0, 24, 36 or 12. These
			// single entries are the ones the handguard branches look for when they move a
			// one-entry bottom rail from one block to another.
			if(val == 2 && touchable)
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
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = false;
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					// Under handguard 0, option 2 is entry 0, the first bottom-rail renderer. When
					// the handguard later changes to 1, 2, 3 or 4, the handguard branches move it
					// as a single entry to 12, 24, 12 or 36.
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 3 is shown by three consecutive entries at offsets 3 to 5, so after the full
			// clear the chosen block gets three renderers turned on together.
			if(val == 3 && touchable)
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
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = false;
				// With handguard 0 the triple is 3, 4 and 5. With handguard 2 it is 27 to 29, with
				// handguard 4 it is 39 to 41, and otherwise 15 to 17. The handguard branches
				// detect this option by its first entry alone (3, 15, 27 or 39), so all three
				// flags must be on and off together for a handguard change to move the whole
				// triple.
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					// The fallback triple 15, 16 and 17 is the one the handguard-0 branch checks
					// with a separate if before its main chain.
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 4 uses four entries at offsets 6 to 9, the widest bottom-rail option. Worked
			// case: with handguard 2 visible the block starts at 24, so entries 30, 31, 32 and 33
			// are turned on.
			if(val == 4 && touchable)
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
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = false;
				// Each branch here turns on the whole run of four. A later handguard change finds
				// this option by the run's first entry (6, 30, 42 or 18) and moves all four.
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 5 uses the last two offsets of a block, 10 and 11. It is the highest
			// bottom-rail option; a val of 6 or more, or a negative val, matches nothing and
			// leaves the rail as it was.
			if(val == 5 && touchable)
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
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = false;
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					// With handguard 4 the pair is 46 and 47, the last two entries of the array.
					// Index 47 is the highest the bottom rail uses anywhere, which is why the
					// array needs 48 slots.
					main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					// The fallback pair 22 and 23 is block 12's offsets 10 and 11, used for
					// handguard 1, handguard 3 or no handguard showing.
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// Sights do not depend on the handguard. Each option turns one of entries 0, 1, 2, 3, 5
		// and 6 on and the other five off, while entry 4 of sightsmaterial is never written by
		// this method, so its state is kept. The mapping is not in index order: val 0 shows entry
		// 3, val 1 entry 5, val 2 entry 1, val 3 entry 2, val 4 entry 0 and val 5 entry 6. Sights,
		// top rail and side rail all play equip1.
		if(piece == sights)
		{
			// Options 0, 4 and 5 hide the crosshair and options 1, 2 and 3 show it. Because the
			// method already hid it at the start, the hide calls in options 0, 4 and 5 only
			// restate that state, while options 1 to 3 undo it.
			if(val == 0 && touchable)
			{
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			// The crosshair is made active before the renderer flags are written. Both steps
			// happen in the same call, so their order inside the branch does not change the end
			// state.
			if(val == 1 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
			}
			// Options 2 and 3 follow option 1's pattern, crosshair on, with entries 1 and 2 in
			// place of entry 5.
			if(val == 2 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if(val == 3 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			// Option 4 shows entry 0 and keeps the crosshair hidden. Option 5 does the same with
			// entry 6, the highest index this method writes in sightsmaterial, so that array needs
			// at least seven entries.
			if(val == 4 && touchable)
			{
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if(val == 5 && touchable)
			{
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
		}
		// The handguard uses five entries, and option n shows entry n alone. These branches, like
		// the magazine's, do not test touchable, so a handguard change applies whatever its value.
		// After switching the handguard, each branch moves any visible bottom, top and side rail
		// entries into the new handguard's block, keeping the same rail option. Worked case:
		// handguard 0 showing bottom option 4 (6 to 9), top option 2 (entry 1) and side option 0
		// (3 and 4); choosing handguard 2 shows 30 to 33, top 7 and side 13 and 14.
		if(piece == handguard)
		{
			// Handguard 0 targets bottom-rail block 0, top-rail entries 0 to 2 with 9 for top
			// option 0, and side-rail block 0 (entries 0 to 4).
			if(val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				// Setting the handguard flags does not feed the remapping that follows, which
				// reads only the rail arrays. It matters for later calls: the bottom, top and side
				// rail branches pick their block from whichever handguard renderer is on when they
				// run.
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				// Moves bottom-rail option 3 from block 12 (entries 15 to 17) to block 0 (3 to 5).
				// This test is a separate if, not part of the chain that follows. Once it has run,
				// entry 15 is off, so the chain cannot match the same rail again. Worked case:
				// option 3 under handguard 3 shows 15, 16 and 17, and choosing handguard 0 clears
				// those and shows 3, 4 and 5.
				if(main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				// The chain tests the first entry of each multi-entry option as its marker, then
				// the single-entry options, and sends every entry of blocks 12, 24 and 36 to the
				// same offset in block 0. Example: if 42 is on (option 4 under handguard 4),
				// entries 42 to 45 go off and 6 to 9 come on. Block-0 entries have no branch,
				// because they are already where handguard 0 needs them. If no bottom rail is
				// visible, no branch matches and nothing changes.
				if(main.bottomrailmaterial[39].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[42].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[46].GetComponent<Renderer>().enabled == true)
				{
					// Option 5 from block 36 moves as a pair: 46 and 47 become 10 and 11.
					main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[36].GetComponent<Renderer>().enabled == true)
				{
					// Single-entry options keep their offset when moved: 36 becomes 0, 37 becomes
					// 1 and 38 becomes 2, each index 36 lower.
					main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[37].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[38].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[27].GetComponent<Renderer>().enabled == true)
				{
					// Block 24's option 3 (27 to 29) moves to 3 to 5, the same target as the
					// block-12 case handled by the separate if before the chain.
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[18].GetComponent<Renderer>().enabled == true)
				{
					// The four-entry option from block 12 (18 to 21) and from block 24 (30 to 33)
					// both land on 6 to 9.
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true)
				{
					// The option-5 pairs from block 12 (22 and 23) and block 24 (34 and 35) both
					// become 10 and 11.
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[34].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true)
				{
					// The remaining branches handle the single-entry options of blocks 12 and 24,
					// each moved to the same offset in block 0: 12 and 24 go to 0, 13 and 25 to 1,
					// and 14 and 26 to 2.
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[24].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[13].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[25].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[14].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				// Moves the top rail to handguard 0's set. Entries 3 to 5, 6 to 8 and 12 to 14 are
				// top options 1 to 3 for handguards 1, 2 and 4, and 10, 11 and 15 are top option 0
				// for those handguards. Each branch tests the three equivalents of one option,
				// clears them, and shows the handguard-0 equivalent: option 1 goes to 0, option 2
				// to 1, option 3 to 2 and option 0 to 9. Entries 0 to 2 and 9 already fit, so they
				// are left alone.
				if(main.toprailmaterial[3].GetComponent<Renderer>().enabled == true || main.toprailmaterial[6].GetComponent<Renderer>().enabled == true || main.toprailmaterial[12].GetComponent<Renderer>().enabled == true)
				{
					// All three equivalents are cleared whichever of them matched, so the branch
					// does not need to know which handguard the top rail came from.
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if(main.toprailmaterial[4].GetComponent<Renderer>().enabled == true || main.toprailmaterial[7].GetComponent<Renderer>().enabled == true || main.toprailmaterial[13].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if(main.toprailmaterial[5].GetComponent<Renderer>().enabled == true || main.toprailmaterial[8].GetComponent<Renderer>().enabled == true || main.toprailmaterial[14].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else if(main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[11].GetComponent<Renderer>().enabled == true || main.toprailmaterial[15].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
				// Moves the side rail into block 0. Its 25 entries form five blocks of five, each
				// starting at 5 × the handguard index. Within a block, side option 3 is offset 0,
				// option 1 offset 1, option 2 offset 2, and option 0 offsets 3 and 4. Here entries
				// 5, 10, 15 and 20, option 3 in the other four blocks, collapse to entry 0, and
				// the next two branches do the same for offsets 1 and 2.
				if(main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[10].GetComponent<Renderer>().enabled == true || main.siderailmaterial[15].GetComponent<Renderer>().enabled == true || main.siderailmaterial[20].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[20].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if(main.siderailmaterial[6].GetComponent<Renderer>().enabled == true || main.siderailmaterial[11].GetComponent<Renderer>().enabled == true || main.siderailmaterial[16].GetComponent<Renderer>().enabled == true || main.siderailmaterial[21].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[21].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if(main.siderailmaterial[7].GetComponent<Renderer>().enabled == true || main.siderailmaterial[12].GetComponent<Renderer>().enabled == true || main.siderailmaterial[17].GetComponent<Renderer>().enabled == true || main.siderailmaterial[22].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[22].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else if(main.siderailmaterial[8].GetComponent<Renderer>().enabled == true || main.siderailmaterial[13].GetComponent<Renderer>().enabled == true || main.siderailmaterial[18].GetComponent<Renderer>().enabled == true || main.siderailmaterial[23].GetComponent<Renderer>().enabled == true)
				{
					// Side option 0 spans a pair, and the test uses only each pair's first entry
					// (8, 13, 18 or 23). The body clears both entries of all four other pairs (8
					// and 9, 13 and 14, 18 and 19, 23 and 24), whichever one was showing, and then
					// turns on 3 and 4.
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[23].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[24].GetComponent<Renderer>().enabled = false;
					// Both entries of the pair come on together, because later handguard changes
					// detect this option by its first entry, here 3, and would move only what that
					// marker stands for.
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
			}
			// Handguard 1 targets bottom-rail block 12, top-rail entries 3 to 5 with 10 for top
			// option 0, and side-rail block 5 (entries 5 to 9).
			if(val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				// This chain moves bottom-rail entries from blocks 0 and 24 to the same offset in
				// block 12, and a second chain after it handles block 36. Every bottom-rail branch
				// clears all 48 entries before showing one option, so only one block holds a
				// visible option and at most one of the two chains finds a match. Example: with 30
				// to 33 showing (option 4 under handguard 2), the branch testing 30 clears them
				// and shows 18 to 21.
				if(main.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[27].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[6].GetComponent<Renderer>().enabled == true)
				{
					// Example: 6 to 9 (option 4 under handguard 0) become 18 to 21, each index
					// plus 12.
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[10].GetComponent<Renderer>().enabled == true)
				{
					// The option-5 pairs 10 and 11 (block 0) and 34 and 35 (block 24) both become
					// 22 and 23.
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[34].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					// Single-entry options from blocks 0 and 24 keep their offset: 0 and 24 become
					// 12, 1 and 25 become 13, and 2 and 26 become 14.
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[24].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[25].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
				// The second chain moves block-36 entries into block 12 by subtracting 24 from
				// each index. Example: 46 and 47 (option 5 under handguard 4) become 22 and 23. It
				// runs even when the first chain matched, but it then finds nothing, since the
				// first chain's source blocks and this one never both hold a visible option.
				if(main.bottomrailmaterial[39].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[42].GetComponent<Renderer>().enabled == true)
				{
					// The four-entry run 42 to 45 becomes 18 to 21, each index 24 lower.
					main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[46].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[36].GetComponent<Renderer>().enabled == true)
				{
					// Single entries 36, 37 and 38 become 12, 13 and 14.
					main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[37].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[38].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
				// Moves the top rail to handguard 1's entries: option 1 from 0, 6 or 12 to 3;
				// option 2 from 1, 7 or 13 to 4; option 3 from 2, 8 or 14 to 5; and option 0 from
				// 9, 11 or 15 to 10. Entries 3 to 5 and 10 are already in place and match no test.
				if(main.toprailmaterial[0].GetComponent<Renderer>().enabled == true || main.toprailmaterial[6].GetComponent<Renderer>().enabled == true || main.toprailmaterial[12].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				else if(main.toprailmaterial[1].GetComponent<Renderer>().enabled == true || main.toprailmaterial[7].GetComponent<Renderer>().enabled == true || main.toprailmaterial[13].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				else if(main.toprailmaterial[2].GetComponent<Renderer>().enabled == true || main.toprailmaterial[8].GetComponent<Renderer>().enabled == true || main.toprailmaterial[14].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else if(main.toprailmaterial[9].GetComponent<Renderer>().enabled == true || main.toprailmaterial[11].GetComponent<Renderer>().enabled == true || main.toprailmaterial[15].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
				// Moves the side rail into block 5. Offset 0 from 0, 10, 15 or 20 goes to 5, and
				// the next two branches send offsets 1 and 2 to 6 and 7. Entries already in block
				// 5 match no test.
				if(main.siderailmaterial[0].GetComponent<Renderer>().enabled == true || main.siderailmaterial[10].GetComponent<Renderer>().enabled == true || main.siderailmaterial[15].GetComponent<Renderer>().enabled == true || main.siderailmaterial[20].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[20].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else if(main.siderailmaterial[1].GetComponent<Renderer>().enabled == true || main.siderailmaterial[11].GetComponent<Renderer>().enabled == true || main.siderailmaterial[16].GetComponent<Renderer>().enabled == true || main.siderailmaterial[21].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[21].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
				else if(main.siderailmaterial[2].GetComponent<Renderer>().enabled == true || main.siderailmaterial[12].GetComponent<Renderer>().enabled == true || main.siderailmaterial[17].GetComponent<Renderer>().enabled == true || main.siderailmaterial[22].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[22].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				else if(main.siderailmaterial[3].GetComponent<Renderer>().enabled == true || main.siderailmaterial[13].GetComponent<Renderer>().enabled == true || main.siderailmaterial[18].GetComponent<Renderer>().enabled == true || main.siderailmaterial[23].GetComponent<Renderer>().enabled == true)
				{
					// The pair case tests first entries 3, 13, 18 and 23, clears both entries of
					// each of those pairs, and shows 8 and 9, the pair belonging to handguard 1.
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[23].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[24].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
			}
			// Handguard 2 targets bottom-rail block 24, top-rail entries 6 to 8 with 11 for top
			// option 0, and side-rail block 10 (entries 10 to 14).
			if(val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				// This chain moves blocks 0 and 12 into block 24 by adding 24 or 12 to each index,
				// and block 36 follows in its own chain. Worked case: with 18 to 21 visible
				// (option 4 under handguard 1 or 3), the branch testing 18 clears them and shows
				// 30 to 33.
				if(main.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[6].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[18].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[10].GetComponent<Renderer>().enabled == true)
				{
					// The option-5 pairs 10 and 11 (block 0) and 22 and 23 (block 12) both become
					// 34 and 35.
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					// Single-entry moves into block 24: 0 and 12 go to 24, 1 and 13 to 25, and 2
					// and 14 to 26.
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[13].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[14].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
				}
				// Moves block 36 into block 24, dropping each index by 12: 39 to 41 become 27 to
				// 29, and 36 becomes 24.
				if(main.bottomrailmaterial[39].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[42].GetComponent<Renderer>().enabled == true)
				{
					// The four-entry run 42 to 45 becomes 30 to 33; the pair branch after it turns
					// 46 and 47 into 34 and 35.
					main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[46].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[36].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[37].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[38].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
				}
				// Moves the top rail to handguard 2's entries: 0, 3 or 12 go to 6; 1, 4 or 13 to
				// 7; 2, 5 or 14 to 8; and 9, 10 or 15 to 11.
				if(main.toprailmaterial[3].GetComponent<Renderer>().enabled == true || main.toprailmaterial[0].GetComponent<Renderer>().enabled == true || main.toprailmaterial[12].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
				else if(main.toprailmaterial[4].GetComponent<Renderer>().enabled == true || main.toprailmaterial[1].GetComponent<Renderer>().enabled == true || main.toprailmaterial[13].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				else if(main.toprailmaterial[5].GetComponent<Renderer>().enabled == true || main.toprailmaterial[2].GetComponent<Renderer>().enabled == true || main.toprailmaterial[14].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
				else if(main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[9].GetComponent<Renderer>().enabled == true || main.toprailmaterial[15].GetComponent<Renderer>().enabled == true)
				{
					// Here entry 11 is switched on before 15 is switched off. Every flag written
					// in a branch is distinct, so the order of writes inside a branch never
					// changes the result.
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				// Moves the side rail into block 10. Offset 0 from 0, 5, 15 or 20 goes to 10, and
				// offsets 1 and 2 go to 11 and 12 in the next two branches.
				if(main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[0].GetComponent<Renderer>().enabled == true || main.siderailmaterial[15].GetComponent<Renderer>().enabled == true || main.siderailmaterial[20].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[20].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
				else if(main.siderailmaterial[6].GetComponent<Renderer>().enabled == true || main.siderailmaterial[1].GetComponent<Renderer>().enabled == true || main.siderailmaterial[16].GetComponent<Renderer>().enabled == true || main.siderailmaterial[21].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[21].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				else if(main.siderailmaterial[7].GetComponent<Renderer>().enabled == true || main.siderailmaterial[2].GetComponent<Renderer>().enabled == true || main.siderailmaterial[17].GetComponent<Renderer>().enabled == true || main.siderailmaterial[22].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[22].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				else if(main.siderailmaterial[8].GetComponent<Renderer>().enabled == true || main.siderailmaterial[3].GetComponent<Renderer>().enabled == true || main.siderailmaterial[18].GetComponent<Renderer>().enabled == true || main.siderailmaterial[23].GetComponent<Renderer>().enabled == true)
				{
					// The pair case tests 3, 8, 18 and 23, clears the pairs 3 and 4, 8 and 9, 18
					// and 19, and 23 and 24, and shows 13 and 14.
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[23].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[24].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
			}
			// Handguard 3 shares its rail targets with other handguards: bottom-rail block 12 like
			// handguard 1, and top-rail entries 0 to 2 with 9 like handguard 0, because the bottom
			// and top rail branches give it no block of its own. The side rail has its own block
			// 15 (entries 15 to 19). Switching from handguard 1 to 3 therefore leaves the bottom
			// rail in place, moves top 3 to 5 and 10 to 0 to 2 and 9, and moves side block 5 to
			// block 15.
			if(val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				// These two bottom-rail chains match handguard 1's: blocks 0 and 24 move into
				// block 12 here, and block 36 moves in the chain after. Neither chain tests
				// block-12 entries, so a rail already in block 12 stays where it is.
				if(main.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[27].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[6].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[10].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[34].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[24].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[25].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
				if(main.bottomrailmaterial[39].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[42].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[46].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[36].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[37].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[38].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
				// Moves the top rail back to entries 0 to 2 and 9, the set the top rail branches
				// use for both handguard 0 and handguard 3: 3, 6 or 12 go to 0; 4, 7 or 13 to 1;
				// 5, 8 or 14 to 2; and 10, 11 or 15 to 9.
				if(main.toprailmaterial[3].GetComponent<Renderer>().enabled == true || main.toprailmaterial[12].GetComponent<Renderer>().enabled == true || main.toprailmaterial[6].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				else if(main.toprailmaterial[4].GetComponent<Renderer>().enabled == true || main.toprailmaterial[13].GetComponent<Renderer>().enabled == true || main.toprailmaterial[7].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
				}
				else if(main.toprailmaterial[5].GetComponent<Renderer>().enabled == true || main.toprailmaterial[14].GetComponent<Renderer>().enabled == true || main.toprailmaterial[8].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				else if(main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[15].GetComponent<Renderer>().enabled == true || main.toprailmaterial[11].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
				// Moves the side rail into block 15: 0, 5, 10 or 20 go to 15, and offsets 1 and 2
				// go to 16 and 17.
				if(main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[10].GetComponent<Renderer>().enabled == true || main.siderailmaterial[0].GetComponent<Renderer>().enabled == true || main.siderailmaterial[20].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[20].GetComponent<Renderer>().enabled = false;
				}
				else if(main.siderailmaterial[6].GetComponent<Renderer>().enabled == true || main.siderailmaterial[11].GetComponent<Renderer>().enabled == true || main.siderailmaterial[1].GetComponent<Renderer>().enabled == true || main.siderailmaterial[21].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[21].GetComponent<Renderer>().enabled = false;
				}
				else if(main.siderailmaterial[7].GetComponent<Renderer>().enabled == true || main.siderailmaterial[12].GetComponent<Renderer>().enabled == true || main.siderailmaterial[2].GetComponent<Renderer>().enabled == true || main.siderailmaterial[22].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[22].GetComponent<Renderer>().enabled = false;
				}
				else if(main.siderailmaterial[8].GetComponent<Renderer>().enabled == true || main.siderailmaterial[13].GetComponent<Renderer>().enabled == true || main.siderailmaterial[3].GetComponent<Renderer>().enabled == true || main.siderailmaterial[23].GetComponent<Renderer>().enabled == true)
				{
					// The pair case tests 3, 8, 13 and 23, clears those four pairs, and shows 18
					// and 19.
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[23].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[24].GetComponent<Renderer>().enabled = false;
				}
			}
			// Handguard 4 targets bottom-rail block 36, top-rail entries 12 to 14 with 15 for top
			// option 0, and side-rail block 20 (entries 20 to 24).
			if(val == 4)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = true;
				// Here one chain covers all three source blocks. Each test ORs the matching first
				// entries in blocks 0, 12 and 24, and the body clears all of them before showing
				// the block-36 run. Worked case: with 15, 16 and 17 showing, the first test passes
				// on 15, entries 3 to 5, 15 to 17 and 27 to 29 go off, and 39, 40 and 41 come on.
				if(main.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[27].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[6].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[18].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true)
				{
					// The four-entry runs of all three blocks (6 to 9, 18 to 21, 30 to 33) are
					// cleared, and 42 to 45 are shown.
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[10].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[34].GetComponent<Renderer>().enabled == true)
				{
					// The pairs 10 and 11, 22 and 23, and 34 and 35 are cleared, and 46 and 47 are
					// shown.
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[24].GetComponent<Renderer>().enabled == true)
				{
					// Single-entry options move to block 36 by offset: 0, 12 or 24 go to 36; 1, 13
					// or 25 to 37; and 2, 14 or 26 to 38.
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[13].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[25].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = true;
				}
				else if(main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[14].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = true;
				}
				// Moves the top rail to handguard 4's entries: 0, 3 or 6 go to 12; 1, 4 or 7 to
				// 13; 2, 5 or 8 to 14; and 9, 10 or 11 to 15.
				if(main.toprailmaterial[3].GetComponent<Renderer>().enabled == true || main.toprailmaterial[0].GetComponent<Renderer>().enabled == true || main.toprailmaterial[6].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				else if(main.toprailmaterial[4].GetComponent<Renderer>().enabled == true || main.toprailmaterial[1].GetComponent<Renderer>().enabled == true || main.toprailmaterial[7].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = true;
				}
				else if(main.toprailmaterial[5].GetComponent<Renderer>().enabled == true || main.toprailmaterial[2].GetComponent<Renderer>().enabled == true || main.toprailmaterial[8].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
				else if(main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[9].GetComponent<Renderer>().enabled == true || main.toprailmaterial[11].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = true;
				}
				// Moves the side rail into block 20: 0, 5, 10 or 15 go to 20, and offsets 1 and 2
				// go to 21 and 22.
				if(main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[0].GetComponent<Renderer>().enabled == true || main.siderailmaterial[15].GetComponent<Renderer>().enabled == true || main.siderailmaterial[10].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[20].GetComponent<Renderer>().enabled = true;
				}
				else if(main.siderailmaterial[6].GetComponent<Renderer>().enabled == true || main.siderailmaterial[1].GetComponent<Renderer>().enabled == true || main.siderailmaterial[16].GetComponent<Renderer>().enabled == true || main.siderailmaterial[11].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
				else if(main.siderailmaterial[7].GetComponent<Renderer>().enabled == true || main.siderailmaterial[2].GetComponent<Renderer>().enabled == true || main.siderailmaterial[17].GetComponent<Renderer>().enabled == true || main.siderailmaterial[12].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[22].GetComponent<Renderer>().enabled = true;
				}
				else if(main.siderailmaterial[8].GetComponent<Renderer>().enabled == true || main.siderailmaterial[3].GetComponent<Renderer>().enabled == true || main.siderailmaterial[18].GetComponent<Renderer>().enabled == true || main.siderailmaterial[13].GetComponent<Renderer>().enabled == true)
				{
					// The pair case tests 3, 8, 13 and 18, clears the pairs 3 and 4, 8 and 9, 13
					// and 14, and 18 and 19, and shows 23 and 24.
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[23].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[24].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// The magazine uses four entries, option n showing entry n alone, independent of the
		// handguard. Like the handguard's, these branches do not test touchable. They play equip2,
		// the clip the bottom rail also uses. Any val outside 0 to 3 leaves the magazine
		// unchanged.
		if(piece == magazine)
		{
			if(val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
			}
			if(val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
			}
			if(val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
			}
			if(val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				// Entry 3 is the highest index written here, so magazinematerial needs at least
				// four entries.
				main.magazinematerial[3].GetComponent<Renderer>().enabled = true;
			}
		}
		// The barrel uses three entries shown one at a time, option n showing entry n, gated by
		// touchable and played with the equip4 clip. A val of 3 or more changes nothing.
		if(piece == barrel)
		{
			if(val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
			}
			if(val == 1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
			}
			if(val == 2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				// Entry 2 is the highest barrel index written, so barrelmaterial needs at least
				// three entries.
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
			}
		}
		// The top rail uses 16 entries. Options 1 to 3 use entry base + (val − 1), where base is 3
		// for handguard 1, 6 for handguard 2, 12 for handguard 4 and 0 otherwise (handguard 0, 3
		// or none). Option 0 uses one entry outside those runs: 10, 11, 15 or 9 for the same
		// handguard cases. Worked case: handguard 2 and val 3 give 6 + 2 = 8.
		if(piece == toprail)
		{
			if(val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				// All 16 entries are cleared first, so a previous choice from any handguard's set
				// is hidden before the new one is shown. The array must hold at least 16 entries.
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
				main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				// Handguard renderers are tested in the order 1, 2, 4. Handguard 0 and handguard 3
				// both fall through to the else branch and share the same entries, as does the
				// case where no handguard renderer is on.
				if(main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					// In the fallback case top option 0 shows entry 9, which is also where the
					// handguard-0 and handguard-3 branches send a top option 0 coming from another
					// handguard.
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 1 takes the first entry of the handguard's run: 3, 6, 12, or 0 in the
			// fallback case.
			if(val == 1 && touchable)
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
				main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				if(main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 2 takes the second entry of the run: 4, 7, 13, or 1 in the fallback case.
			if(val == 2 && touchable)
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
				main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				if(main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 3 takes the third entry: 5, 8, 14, or 2 in the fallback case. A val above 3
			// matches no top-rail branch.
			if(val == 3 && touchable)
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
				main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				if(main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// The side rail uses 25 entries in five blocks of five, each starting at 5 × the handguard
		// index. Option 3 uses offset 0, option 1 offset 1, option 2 offset 2, and option 0 the
		// pair at offsets 3 and 4. Worked case: handguard 3 visible and val 0 give 15 + 3 and 15 +
		// 4, which are entries 18 and 19.
		if(piece == siderail)
		{
			if(val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				// Clears all 25 entries first, because the previous side option may be a single
				// entry or a pair in any of the five blocks.
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[23].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[24].GetComponent<Renderer>().enabled = false;
				// Unlike the bottom and top rails, this chain has no else branch. When no
				// handguard renderer is on, every side-rail entry stays off after the clear,
				// though the clip still plays. Handguards are tested from 0 to 4 in order, and the
				// first visible one picks the block.
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[23].GetComponent<Renderer>().enabled = true;
					// With handguard 4 the pair is 23 and 24, the last entries, so
					// siderailmaterial needs at least 25 slots.
					main.siderailmaterial[24].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 1 shows offset 1 of the block: 1, 6, 11, 16 or 21.
			if(val == 1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[23].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[24].GetComponent<Renderer>().enabled = false;
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 2 shows offset 2 of the block: 2, 7, 12, 17 or 22.
			if(val == 2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[23].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[24].GetComponent<Renderer>().enabled = false;
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[22].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 3 shows offset 0, the first entry of each block: 0, 5, 10, 15 or 20. The
			// handguard branches use these same five indices when they move a side option 3 from
			// one block to another.
			if(val == 3 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[23].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[24].GetComponent<Renderer>().enabled = false;
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = true;
				}
				else if(main.handguardmaterial[4].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[20].GetComponent<Renderer>().enabled = true;
				}
			}
		}
	}
}
