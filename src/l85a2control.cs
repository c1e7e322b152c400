/*
 * Manages the parts of a modular gun model whose variants are separate Renderers held in arrays on
 * `main`. Equipping or removing a variant switches `Renderer.enabled` flags, and those flags are
 * the only record of which variant is fitted. Picking a texture sets `mainTexture` on every
 * variant of a part and stores the chosen index in the matching `*save` field. Both coroutines
 * share the `seperated` and `seperateprocess` flags, so only one exploded-view animation runs at a
 * time. `gunsave` turns the enabled flags and texture indices into PlayerPrefs entries and then
 * loads level 2.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Supplies buildmain's part-specific overrides for one model. Each override branches on which
/// field `piece` equals and works by fixed array positions, so the index groups used here must
/// match how `main`'s arrays are ordered: bottom rail 0–16, sights 0–6, side rail 0–5, barrel 0–5,
/// magazine 0–3 and handguard 0–2. Several choices come in two index variants, and which one is
/// used depends on whether `handguardmaterial[2]` is visible.
/// </summary>
public class l85a2control : buildmain
{
    /// <summary>
    /// Coroutine that moves the part holders apart into an exploded view, slides `panelseperator`
    /// and `mainwheel` aside, and turns off `wheelarea`. It does nothing if an animation is already
    /// running or the model is already apart. It is the mirror of `unseperate`, which reads the
    /// same two flags.
    /// </summary>
    public override IEnumerator seperate()
    {
        // A running animation owns the part transforms. Without this guard, a second coroutine
        // would lerp the same parts at the same time.
        if (this.seperateprocess)
        {
            yield break;
        }
        if (this.seperated)
        {
            yield break;
        }
        // Both flags are set before the first yield. While the parts are moving, a call to
        // `unseperate` sees `seperateprocess` and returns at once, and another call to `seperate`
        // sees `seperated` as well.
        this.seperated = true;
        this.seperateprocess = true;
        // These DOTween tweens run on their own for 0.5 s, apart from the lerp loop below. The
        // panel's anchored position moves to x = 700, and `unseperate` tweens it back to (0, 0).
        this.panelseperator.DOAnchorPos(new Vector2(700f, 0f), 0.5f, false);
        this.mainwheel.transform.DOLocalMoveY(-30f, 0.5f, false);
        // `wheelarea` stays disabled for as long as the model is apart. Only `unseperate` turns it
        // back on.
        this.wheelarea.enabled = false;
        base.GetComponent<AudioSource>().PlayOneShot(this.pinchout);
        // The magazine is the only part whose position ends the loop. Starting at y = 0 and moving
        // 10% of the way toward -1.5 each step, its offset from the target is 1.5·0.9ⁿ. After 19
        // steps y ≈ -1.297, which is still above -1.3, and after 20 steps y ≈ -1.318, so the loop
        // ends. With a 0.02 s fixed step that is about 0.4 s. If the magazine already starts at or
        // below -1.3, the loop never runs.
        while (this.magazinesep.transform.localPosition.y > -1.3f)
        {
            // Each part moves along one local axis only, and the other two components are copied
            // back unchanged. Lerp with t = 0.1 covers a tenth of the remaining distance per step,
            // so the parts ease out and never quite reach their targets. For example, the barrel
            // starting at y = 0 ends near 1 − 0.9²⁰ ≈ 0.88 rather than 1.
            this.bottomrailsep.transform.localPosition = new Vector3(this.bottomrailsep.transform.localPosition.x, Mathf.Lerp(this.bottomrailsep.transform.localPosition.y, -0.74f, 0.1f), this.bottomrailsep.transform.localPosition.z);
            this.siderailsep.transform.localPosition = new Vector3(Mathf.Lerp(this.siderailsep.transform.localPosition.x, 0.1f, 0.1f), this.siderailsep.transform.localPosition.y, this.siderailsep.transform.localPosition.z);
            this.barrelsep.transform.localPosition = new Vector3(this.barrelsep.transform.localPosition.x, Mathf.Lerp(this.barrelsep.transform.localPosition.y, 1f, 0.1f), this.barrelsep.transform.localPosition.z);
            this.handguardsep.transform.localPosition = new Vector3(this.handguardsep.transform.localPosition.x, this.handguardsep.transform.localPosition.y, Mathf.Lerp(this.handguardsep.transform.localPosition.z, -0.37f, 0.1f));
            this.sightssep.transform.localPosition = new Vector3(this.sightssep.transform.localPosition.x, Mathf.Lerp(this.sightssep.transform.localPosition.y, 1.17f, 0.1f), this.sightssep.transform.localPosition.z);
            this.magazinesep.transform.localPosition = new Vector3(this.magazinesep.transform.localPosition.x, Mathf.Lerp(this.magazinesep.transform.localPosition.y, -1.5f, 0.1f), this.magazinesep.transform.localPosition.z);
            // Each step waits for the next physics tick, so the speed of the animation depends on
            // the fixed timestep and not on the frame rate.
            yield return new WaitForFixedUpdate();
        }
        // The parts are left where the last lerp step put them, with no snap to the targets.
        // `unseperate` starts from these positions.
        this.seperateprocess = false;
        yield break;
    }

    /// <summary>
    /// Coroutine that reverses `seperate`: it lerps every part holder back toward its rest
    /// position, restores the panel, the wheel and `wheelarea`, then snaps each part to exactly 0
    /// on its moving axis. It runs only when the model is apart and no animation is in progress.
    /// </summary>
    public override IEnumerator unseperate()
    {
        if (this.seperateprocess)
        {
            yield break;
        }
        if (!this.seperated)
        {
            yield break;
        }
        // `seperated` is cleared at the start, not at the end. For the length of the animation,
        // `seperateprocess` is what blocks further calls to either coroutine.
        this.seperated = false;
        this.seperateprocess = true;
        this.panelseperator.DOAnchorPos(new Vector2(0f, 0f), 0.5f, false);
        this.mainwheel.transform.DOLocalMoveY(0f, 0.5f, false);
        this.wheelarea.enabled = true;
        // The magazine heads for 0.2, past the stop value of 0. A Lerp aimed at 0 itself would
        // only approach 0 and never exceed it, so this loop would never end. Worked from -1.5, the
        // gap is 1.7·0.9ⁿ. After 20 steps y ≈ -0.007, and after 21 steps y ≈ 0.014, so the loop
        // stops after 21 fixed steps.
        while (this.magazinesep.transform.localPosition.y < 0f)
        {
            // The other parts aim at exactly 0 and are still slightly off it when the magazine
            // crosses 0. The block after the loop corrects that.
            this.bottomrailsep.transform.localPosition = new Vector3(this.bottomrailsep.transform.localPosition.x, Mathf.Lerp(this.bottomrailsep.transform.localPosition.y, 0f, 0.1f), this.bottomrailsep.transform.localPosition.z);
            this.siderailsep.transform.localPosition = new Vector3(Mathf.Lerp(this.siderailsep.transform.localPosition.x, 0f, 0.1f), this.siderailsep.transform.localPosition.y, this.siderailsep.transform.localPosition.z);
            this.barrelsep.transform.localPosition = new Vector3(this.barrelsep.transform.localPosition.x, Mathf.Lerp(this.barrelsep.transform.localPosition.y, 0f, 0.1f), this.barrelsep.transform.localPosition.z);
            this.handguardsep.transform.localPosition = new Vector3(this.handguardsep.transform.localPosition.x, this.handguardsep.transform.localPosition.y, Mathf.Lerp(this.handguardsep.transform.localPosition.z, 0f, 0.1f));
            this.sightssep.transform.localPosition = new Vector3(this.sightssep.transform.localPosition.x, Mathf.Lerp(this.sightssep.transform.localPosition.y, 0f, 0.1f), this.sightssep.transform.localPosition.z);
            this.magazinesep.transform.localPosition = new Vector3(this.magazinesep.transform.localPosition.x, Mathf.Lerp(this.magazinesep.transform.localPosition.y, 0.2f, 0.1f), this.magazinesep.transform.localPosition.z);
            yield return new WaitForFixedUpdate();
        }
        // The rejoin sound plays once the magazine has crossed back to its rest height, just
        // before the parts snap into place.
        base.GetComponent<AudioSource>().PlayOneShot(this.pinchin);
        // This snap puts every moving axis at exactly 0. It cancels both the magazine's small
        // overshoot and the gap the other parts had left, so the next `seperate` starts from clean
        // rest positions.
        this.magazinesep.transform.localPosition = new Vector3(this.magazinesep.transform.localPosition.x, 0f, this.magazinesep.transform.localPosition.z);
        this.bottomrailsep.transform.localPosition = new Vector3(this.bottomrailsep.transform.localPosition.x, 0f, this.bottomrailsep.transform.localPosition.z);
        this.siderailsep.transform.localPosition = new Vector3(0f, this.siderailsep.transform.localPosition.y, this.siderailsep.transform.localPosition.z);
        this.barrelsep.transform.localPosition = new Vector3(this.barrelsep.transform.localPosition.x, 0f, this.barrelsep.transform.localPosition.z);
        this.handguardsep.transform.localPosition = new Vector3(this.handguardsep.transform.localPosition.x, this.handguardsep.transform.localPosition.y, 0f);
        this.sightssep.transform.localPosition = new Vector3(this.sightssep.transform.localPosition.x, 0f, this.sightssep.transform.localPosition.z);
        // The flag is cleared only after the snap. A `seperate` call made during the rejoin
        // therefore returns and cannot start from half-moved parts.
        this.seperateprocess = false;
        yield break;
    }

    /// <summary>
    /// Writes the current build to PlayerPrefs and then loads level 2. For each part it stores one
    /// digit per renderer, 1 if enabled and 0 if not, along with each part's texture index and this
    /// object's `style` and `colornumber`. The visible renderers are read directly, so what is
    /// saved is exactly what `changingpart` and `removingpart` left showing.
    /// </summary>
    public override void gunsave()
    {
        // The six strings are built by appending, so they must start empty. Otherwise a second
        // save would add its digits after the previous ones.
        this.main.savinghandguard = string.Empty;
        this.main.savingmagazine = string.Empty;
        this.main.savingbottomrail = string.Empty;
        this.main.savingsights = string.Empty;
        this.main.savingsiderail = string.Empty;
        this.main.savingbarrel = string.Empty;
        // One pass per index from 0 to 19. Each array contributes one character per entry that
        // exists, in index order, and any entries past index 19 are not recorded.
        for (int i = 0; i < 20; i++)
        {
            // The same material indices, `style` and color are written on each of the first five
            // passes. The last write holds the same values, so that is what gets stored.
            if (i < 5)
            {
                PlayerPrefs.SetInt("bodymaterial", this.main.bodysave);
                PlayerPrefs.SetInt("handguardmaterial", this.main.handguardsave);
                PlayerPrefs.SetInt("magazinematerial", this.main.magazinesave);
                PlayerPrefs.SetInt("bottomrailmaterial", this.main.bottomrailsave);
                PlayerPrefs.SetInt("sightsmaterial", this.main.sightssave);
                PlayerPrefs.SetInt("siderailmaterial", this.main.siderailsave);
                PlayerPrefs.SetInt("barrelmaterial", this.main.barrelsave);
                PlayerPrefs.SetInt("style", this.style);
                PlayerPrefs.SetInt("color", this.colornumber);
            }
            // For example, with a 17-entry bottom rail array where only index 4 is visible, this
            // produces "00001000000000000". The `Length` check keeps a shorter array from being
            // indexed past its end.
            if (i < this.main.handguardmaterial.Length)
            {
                // This array, the magazine array, the bottom rail array and the barrel array have
                // no null test. Every entry they hold up to index 19 must therefore have a
                // Renderer.
                if (this.main.handguardmaterial[i].GetComponent<Renderer>().enabled)
                {
                    // `savenumber` on `main` is only scratch space that carries the digit into the
                    // Concat. Its value after the loop is whatever the last appended part
                    // produced.
                    this.main.savenumber = 1;
                    // Concat with an object array turns the int into its decimal text, so this
                    // appends exactly one character, "1" or "0". The leading `string.Empty` adds
                    // nothing.
                    this.main.savinghandguard = string.Concat(new object[]
                    {
                        string.Empty,
                        this.main.savinghandguard,
                        this.main.savenumber
                    });
                }
                else
                {
                    this.main.savenumber = 0;
                    this.main.savinghandguard = string.Concat(new object[]
                    {
                        string.Empty,
                        this.main.savinghandguard,
                        this.main.savenumber
                    });
                }
            }
            if (i < this.main.magazinematerial.Length)
            {
                if (this.main.magazinematerial[i].GetComponent<Renderer>().enabled)
                {
                    this.main.savenumber = 1;
                    this.main.savingmagazine = string.Concat(new object[]
                    {
                        string.Empty,
                        this.main.savingmagazine,
                        this.main.savenumber
                    });
                }
                else
                {
                    this.main.savenumber = 0;
                    this.main.savingmagazine = string.Concat(new object[]
                    {
                        string.Empty,
                        this.main.savingmagazine,
                        this.main.savenumber
                    });
                }
            }
            if (i < this.main.bottomrailmaterial.Length)
            {
                if (this.main.bottomrailmaterial[i].GetComponent<Renderer>().enabled)
                {
                    this.main.savenumber = 1;
                    this.main.savingbottomrail = string.Concat(new object[]
                    {
                        string.Empty,
                        this.main.savingbottomrail,
                        this.main.savenumber
                    });
                }
                else
                {
                    this.main.savenumber = 0;
                    this.main.savingbottomrail = string.Concat(new object[]
                    {
                        string.Empty,
                        this.main.savingbottomrail,
                        this.main.savenumber
                    });
                }
            }
            // A null slot in the sights array is written as "0" rather than skipped. The string's
            // length and positions therefore still match the array's indices.
            if (i < this.main.sightsmaterial.Length)
            {
                if (this.main.sightsmaterial[i] != null && this.main.sightsmaterial[i].GetComponent<Renderer>().enabled)
                {
                    this.main.savenumber = 1;
                    this.main.savingsights = string.Concat(new object[]
                    {
                        string.Empty,
                        this.main.savingsights,
                        this.main.savenumber
                    });
                }
                else
                {
                    this.main.savenumber = 0;
                    this.main.savingsights = string.Concat(new object[]
                    {
                        string.Empty,
                        this.main.savingsights,
                        this.main.savenumber
                    });
                }
            }
            // The side rail gets the same treatment as the sights: a null entry counts as not
            // visible and still takes one character.
            if (i < this.main.siderailmaterial.Length)
            {
                if (this.main.siderailmaterial[i] != null && this.main.siderailmaterial[i].GetComponent<Renderer>().enabled)
                {
                    this.main.savenumber = 1;
                    this.main.savingsiderail = string.Concat(new object[]
                    {
                        string.Empty,
                        this.main.savingsiderail,
                        this.main.savenumber
                    });
                }
                else
                {
                    this.main.savenumber = 0;
                    this.main.savingsiderail = string.Concat(new object[]
                    {
                        string.Empty,
                        this.main.savingsiderail,
                        this.main.savenumber
                    });
                }
            }
            if (i < this.main.barrelmaterial.Length)
            {
                if (this.main.barrelmaterial[i].GetComponent<Renderer>().enabled)
                {
                    this.main.savenumber = 1;
                    this.main.savingbarrel = string.Concat(new object[]
                    {
                        string.Empty,
                        this.main.savingbarrel,
                        this.main.savenumber
                    });
                }
                else
                {
                    this.main.savenumber = 0;
                    this.main.savingbarrel = string.Concat(new object[]
                    {
                        string.Empty,
                        this.main.savingbarrel,
                        this.main.savenumber
                    });
                }
            }
        }
        // The strings are written only after the loop has finished. Each key therefore holds the
        // complete digit string for its part.
        PlayerPrefs.SetString("handguardmaterialon", this.main.savinghandguard);
        PlayerPrefs.SetString("magazinematerialon", this.main.savingmagazine);
        PlayerPrefs.SetString("bottomrailmaterialon", this.main.savingbottomrail);
        PlayerPrefs.SetString("sightsmaterialon", this.main.savingsights);
        PlayerPrefs.SetString("siderailmaterialon", this.main.savingsiderail);
        PlayerPrefs.SetString("barrelmaterialon", this.main.savingbarrel);
        // The `gunnumber` key stores `main.gunname` as a string, next to the per-part keys.
        PlayerPrefs.SetString("gunnumber", this.main.gunname);
        // The level load comes last, after every PlayerPrefs write in this method.
        register.ins.loadlevel(2);
    }

    /// <summary>
    /// Takes the selected attachment off the model by disabling every renderer in its group. No
    /// variant of that part stays visible, and `gunsave` then records that part as all zeros.
    /// </summary>
    public override void removingpart()
    {
        // The removal sound plays for any selected piece. Only the bottom rail, sights and side
        // rail have a branch below, so for other pieces nothing else changes.
        base.GetComponent<AudioSource>().PlayOneShot(this.remove);
        // All 17 bottom rail renderers, indices 0–16, are turned off, which covers both handguard
        // variants of every bottom rail option.
        if (this.piece == this.bottomrail)
        {
            this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
            this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
        }
        else if (this.piece == this.sights)
        {
            // The crosshair object is hidden together with the sights, since no sight renderer
            // remains enabled.
            this.crosshairobj.SetActive(false);
            this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
            this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
            this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
            this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
            this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
            this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
        }
        else if (this.piece == this.siderail)
        {
            // All six side rail renderers are turned off, which covers both handguard variants of
            // each of the three options.
            this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
            this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
            this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
            this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
            this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
            this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
        }
    }

    /// <summary>
    /// Equips option `val` for the selected piece, enabling one renderer or group and disabling the
    /// rest of that part's group. For the bottom rail, sights, barrel and side rail, several
    /// options have two index variants, picked by whether `handguardmaterial[2]` is visible. A
    /// `val` that has no branch for the selected piece changes nothing except hiding the crosshair.
    /// </summary>
    public override void changingpart(int val)
    {
        // The crosshair is hidden first for every piece and every `val`. Only sights options 1, 2
        // and 3 turn it back on below, so equipping any other part also removes it.
        this.crosshairobj.SetActive(false);
        // The handguard branch does not check `touchable`, unlike the bottom rail, sights and side
        // rail branches. Handguard choices 0 and 1 behave the same apart from which of
        // `handguardmaterial[0]` and `[1]` they show.
        if (this.piece == this.handguard)
        {
            // Handguards 0 and 1 share one set of attachment variants, and handguard 2 uses
            // another. Leaving handguard 2 means moving any visible attachment from its
            // handguard-2 index back to the matching standard index, which these checks do.
            if (val == 0)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
                this.main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                // The index pairs that are swapped are as follows. Sights 1↔0. Side rail 3↔0, 4↔1
                // and 5↔2. Bottom rail 1↔0 and 3↔2, plus the group 12–14↔9–11. Barrel 2↔1 and 4↔3.
                // An attachment that is not visible stays hidden, so removed parts remain removed.
                if (this.main.sightsmaterial[1].GetComponent<Renderer>().enabled)
                {
                    this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                    this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.siderailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                    this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.siderailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                    this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.siderailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                // Only index 12 is checked, and 12, 13 and 14 are then switched off together while
                // 9, 10 and 11 are switched on. This relies on those three-renderer groups always
                // being shown and hidden as a set, which bottom rail option 4 does.
                if (this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled)
                {
                    this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                    this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                }
                // Barrel options 0 and 3 have a single index each, so they are left alone. Only
                // the two paired options, 1/2 and 3/4, are remapped.
                if (this.main.barrelmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    this.main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.barrelmaterial[4].GetComponent<Renderer>().enabled)
                {
                    this.main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                    this.main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                }
            }
            // Choosing handguard 1 uses the same remapping as handguard 0. Going from 0 to 1
            // therefore leaves every attachment where it is, because none of them sits on a
            // handguard-2 index.
            if (val == 1)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
                this.main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                if (this.main.sightsmaterial[1].GetComponent<Renderer>().enabled)
                {
                    this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                    this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.siderailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                    this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.siderailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                    this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.siderailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled)
                {
                    this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                    this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.barrelmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    this.main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.barrelmaterial[4].GetComponent<Renderer>().enabled)
                {
                    this.main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                    this.main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                }
            }
            // This branch runs the same remapping as the two above, in the other direction. Each
            // visible standard-index attachment moves to its handguard-2 twin. For example, a
            // visible `siderailmaterial[1]` is hidden and `siderailmaterial[4]` is shown.
            if (val == 2)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
                if (this.main.sightsmaterial[0].GetComponent<Renderer>().enabled)
                {
                    this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                    this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.siderailmaterial[0].GetComponent<Renderer>().enabled)
                {
                    this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                    this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.siderailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                    this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.siderailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                    this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
                {
                    this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                // Only index 9 is checked, and the whole group moves together: 9–11 are hidden and
                // 12–14 shown.
                if (this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
                {
                    this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                    this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
                    this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                    this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.barrelmaterial[1].GetComponent<Renderer>().enabled)
                {
                    this.main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    this.main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                if (this.main.barrelmaterial[3].GetComponent<Renderer>().enabled)
                {
                    this.main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                    this.main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
                }
            }
        }
        // The bottom rail options are 0 → index 0 or 1, 1 → index 2 or 3, 2 → index 4, 3 → indices
        // 5–8, 4 → indices 9–11 or 12–14, and 5 → indices 15–16. Each branch ends with every other
        // index 0–16 disabled, so exactly one option is visible. Nothing happens unless
        // `touchable` is true.
        if (this.piece == this.bottomrail)
        {
            if (val == 0 && this.touchable)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                // This choice follows the handguard. With handguard 2 showing, index 1 is used;
                // otherwise index 0. This is the same pairing the handguard branch remaps.
                if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1 && this.touchable)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                // The two entries are cleared before one is picked, so exactly one of index 2 and
                // index 3 ends up enabled.
                if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2 && this.touchable)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                // Option 2 has a single renderer, so it looks the same whichever handguard is
                // fitted.
                this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3 && this.touchable)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                // Option 3 is made of four renderers, indices 5–8, enabled together. `guntexture`
                // gives all of them the bottom rail texture.
                this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
            }
            // All of 0–14 are disabled first and the right group is enabled afterwards. Reversing
            // that order would switch the chosen group straight back off.
            if (val == 4 && this.touchable)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                // With handguard 2 showing, the 12–14 group is used; otherwise 9–11. `guntexture`
                // gives both groups the grenade textures.
                if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
                    this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                    this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                    this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                }
                this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
            }
            // Option 5 is made of the two renderers at indices 15 and 16. They have no handguard
            // variant.
            if (val == 5 && this.touchable)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
                this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
            }
        }
        // The sights options are 0 → index 0 or 1 (chosen by the handguard), 1 → index 2, 2 →
        // index 3, 3 → index 4, 4 → index 5 and 5 → index 6. Only options 1, 2 and 3 turn the
        // crosshair on. Every branch sets all seven renderers, so exactly one sight remains
        // visible.
        if (this.piece == this.sights)
        {
            // The option number and the array index are not the same here: option 2 shows
            // `sightsmaterial[3]`, one position higher.
            if (val == 2 && this.touchable)
            {
                this.crosshairobj.SetActive(true);
                base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
                this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
                this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1 && this.touchable)
            {
                this.crosshairobj.SetActive(true);
                base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
                this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
                this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3 && this.touchable)
            {
                this.crosshairobj.SetActive(true);
                base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
                this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
                this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            }
            // Options 4 and 5 still switch the crosshair off explicitly, even though the first
            // line of the method has already hidden it.
            if (val == 4 && this.touchable)
            {
                this.crosshairobj.SetActive(false);
                base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
                this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
                this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            }
            if (val == 5 && this.touchable)
            {
                this.crosshairobj.SetActive(false);
                base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
                this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
            }
            // Option 0 is the only sight that follows the handguard: index 1 is shown with
            // handguard 2, and index 0 otherwise.
            if (val == 0 && this.touchable)
            {
                this.crosshairobj.SetActive(false);
                base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
                this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                // Entries 0 and 1 were both cleared just above, so only the variant that matches
                // the handguard ends up visible.
                if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            }
        }
        // Magazine options 0–3 map directly to indices 0–3, exactly one of which is enabled. There
        // is no `touchable` check and no handguard variant. Any other `val` leaves the magazine
        // unchanged.
        if (this.piece == this.magazine)
        {
            if (val == 0)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
                this.main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                this.main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                this.main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                this.main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
                this.main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                this.main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                this.main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                this.main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
                this.main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
                this.main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                this.main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                this.main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                this.main.magazinematerial[3].GetComponent<Renderer>().enabled = true;
            }
        }
        // The barrel options are 0 → index 0, 1 → index 1 or 2, 2 → index 3 or 4, and 3 → index 5.
        // The handguard-dependent pairs are the same ones the handguard branch remaps. This branch
        // plays `equip4` and has no `touchable` check.
        if (this.piece == this.barrel)
        {
            if (val == 0)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip4);
                this.main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                this.main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip4);
                this.main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                // With handguard 2 showing, index 2 is used; otherwise index 1. Both entries were
                // cleared just above, so only one can end up visible.
                if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    this.main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                this.main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip4);
                this.main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                // The pair for option 2 is chosen the same way: index 4 with handguard 2, index 3
                // otherwise.
                if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    this.main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                this.main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip4);
                this.main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.barrelmaterial[5].GetComponent<Renderer>().enabled = true;
            }
        }
        // The side rail options are 0 → index 0 or 3, 1 → index 1 or 4, and 2 → index 2 or 5,
        // where the higher index is used when `handguardmaterial[2]` is visible. All six are
        // cleared first, so exactly one is enabled afterwards. Nothing happens unless `touchable`
        // is true.
        if (this.piece == this.siderail)
        {
            if (val == 0 && this.touchable)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
                this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 1 && this.touchable)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
                this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 2 && this.touchable)
            {
                base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
                this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Applies texture index `i` to every renderer of the selected piece, hidden variants included,
    /// and stores `i` in that piece's `*save` field on `main` for `gunsave`. Since both variants of
    /// a paired option are retextured, switching handguards later keeps the chosen finish. Each
    /// texture array used for a part must have an entry at `i`.
    /// </summary>
    public override void guntexture(int i)
    {
        // The body has three renderers and is only retextured. `changingpart` and `removingpart`
        // have no body branch.
        if (this.piece == this.body)
        {
            base.GetComponent<AudioSource>().PlayOneShot(this.camo);
            // Reading `Renderer.material` gives each renderer its own material instance, so
            // setting `mainTexture` here affects only these renderers and not other objects that
            // share the source material.
            this.main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            this.main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            this.main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            // The stored index is what `gunsave` writes under the "bodymaterial" key.
            this.main.bodysave = i;
        }
        else if (this.piece == this.handguard)
        {
            // The handguard uses the same `bodytextures` entry as the body, applied to all three
            // handguard variants.
            base.GetComponent<AudioSource>().PlayOneShot(this.camo);
            this.main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            this.main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            this.main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            this.main.handguardsave = i;
        }
        else if (this.piece == this.sights)
        {
            // Sights draw from three texture arrays, all at the same index `i`. Indices 0–1 use
            // `bodytextures`, 2–5 use `sightstextures`, and 6 uses `thermaltextures`.
            base.GetComponent<AudioSource>().PlayOneShot(this.camo);
            this.main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            this.main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            this.main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
            this.main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
            this.main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
            this.main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
            this.main.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = this.main.thermaltextures[i];
            this.main.sightssave = i;
        }
        else if (this.piece == this.magazine)
        {
            // The magazine mixes arrays as well: index 0 takes `bodytextures`, 1–2 take
            // `magazinetextures`, and 3 takes `drumtextures`.
            base.GetComponent<AudioSource>().PlayOneShot(this.camo);
            this.main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            this.main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = this.main.magazinetextures[i];
            this.main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = this.main.magazinetextures[i];
            this.main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = this.main.drumtextures[i];
            this.main.magazinesave = i;
        }
        else if (this.piece == this.siderail)
        {
            // All six side rail renderers share `siderailtextures[i]`, so both handguard variants
            // of each option match.
            base.GetComponent<AudioSource>().PlayOneShot(this.camo);
            this.main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.siderailtextures[i];
            this.main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.siderailtextures[i];
            this.main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.siderailtextures[i];
            this.main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.siderailtextures[i];
            this.main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.siderailtextures[i];
            this.main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.siderailtextures[i];
            this.main.siderailsave = i;
        }
        else if (this.piece == this.bottomrail)
        {
            // The bottom rail uses three arrays. Indices 0–1 take `handgriptextures`, 2–8 and
            // 15–16 take `bottomrailtextures`, and the two three-renderer groups 9–11 and 12–14
            // take `grenadetextures`. This follows the option groups that `changingpart` switches.
            base.GetComponent<AudioSource>().PlayOneShot(this.camo);
            this.main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.handgriptextures[i];
            this.main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.handgriptextures[i];
            this.main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
            this.main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
            this.main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
            this.main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
            this.main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
            this.main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
            this.main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
            this.main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.main.grenadetextures[i];
            this.main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.main.grenadetextures[i];
            this.main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.main.grenadetextures[i];
            this.main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.main.grenadetextures[i];
            this.main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = this.main.grenadetextures[i];
            this.main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = this.main.grenadetextures[i];
            this.main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
            this.main.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
            this.main.bottomrailsave = i;
        }
        else if (this.piece == this.barrel)
        {
            // The barrel uses `bodytextures` for indices 0–2 and 5, and `ftextures` for indices
            // 3–4, which are the two variants of barrel option 2.
            base.GetComponent<AudioSource>().PlayOneShot(this.camo);
            this.main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            this.main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            this.main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            this.main.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.ftextures[i];
            this.main.barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.ftextures[i];
            this.main.barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.bodytextures[i];
            this.main.barrelsave = i;
        }
    }
}
