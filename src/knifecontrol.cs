/*
 * Drives a knife customisation screen on top of buildmain. The rotating wheel selects a part,
 * which is either body or grip. The selected part then routes visibility, colour and texture
 * changes to the shared main object. gunsave writes the resulting state to PlayerPrefs and loads
 * level 2. The separate and unseparate coroutines share the seperated and seperateprocess flags
 * with wheelrotate, so the wheel ignores input while a split animation runs.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System;
using UnityEngine.Advertisements;
#pragma warning disable 1591
public class knifecontrol : buildmain
{
     
    /// <summary>
    /// Splits the model apart, but only when it is joined and no split animation is already
    /// running. The panel, wheel and both halves tween for 0.5 s each.
    /// </summary>
    public override IEnumerator seperate()
    {
        if (seperateprocess)
            yield break;
        if (seperated == true)
            yield break;
        seperated = true; seperateprocess = true;
        panelseperator.DOAnchorPos(new Vector2(700, 0f), 0.5f);
        mainwheel.transform.DOLocalMoveY(-30f,0.5f);
        wheelarea.enabled = false;
        GetComponent<AudioSource>().PlayOneShot(pinchout);
        buttstocksep.transform.DOLocalMove(new Vector3(0.12f, 0f, 0f), 0.5f).SetEase(Ease.InOutCirc);
        // Only the grip tween is awaited; the buttstock tween has the same 0.5 s duration, so both
        // finish together before seperateprocess is cleared.
        yield return gripsep.transform.DOLocalMove(new Vector3(-0.12f,0f,0f), 0.5f).SetEase(Ease.InOutCirc).WaitForCompletion();
        seperateprocess = false;
    }
    /// <summary>
    /// Mirror of seperate: returns the panel, wheel and halves to the origin and re-enables the
    /// wheel area.
    /// </summary>
    public override IEnumerator unseperate()
    {
        if (seperateprocess)
            yield break;
        if (seperated == false)
            yield break;
        seperated = false; seperateprocess = true;
        panelseperator.DOAnchorPos(new Vector2(0f, 0f), 0.5f);
        mainwheel.transform.DOLocalMoveY(0f, 0.5f);
        wheelarea.enabled = true;
        GetComponent<AudioSource>().PlayOneShot(pinchin);
        buttstocksep.transform.DOLocalMove(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutCirc);
        yield return gripsep.transform.DOLocalMove(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutCirc).WaitForCompletion();
        seperateprocess = false;
    }
    /// <summary>
    /// Shows exactly one variant of the selected part by hiding every renderer of that part and
    /// then enabling the chosen ones.
    /// </summary>
    public override void changingpart(int val)
    {
        if(piece==body)
        { 
            GetComponent<AudioSource>().PlayOneShot(equip1);
            for(int i = 0; i<main.bodymaterial.Length; i++)
            {
                main.bodymaterial[i].GetComponent<Renderer>().enabled = false;
            }
            // val indexes bodymaterial directly, so it must be below bodymaterial.Length.
            main.bodymaterial[val].GetComponent<Renderer>().enabled = true;
        }
        if (piece == grip)
        {
            GetComponent<AudioSource>().PlayOneShot(equip2);
            for (int i = 0; i < main.gripmaterial.Length; i++)
            {
                main.gripmaterial[i].GetComponent<Renderer>().enabled = false;
            }
            // Grip options map to renderer indices. Option 4 shows three renderers at once (4, 5
            // and 6), so options 5 to 7 are shifted to indices 7 to 9. Any val outside 0 to 7
            // leaves every grip renderer hidden.
            if (val == 0)
                main.gripmaterial[0].GetComponent<Renderer>().enabled = true;
            else if (val == 1)
                main.gripmaterial[1].GetComponent<Renderer>().enabled = true;
            else if (val == 2)
                main.gripmaterial[2].GetComponent<Renderer>().enabled = true;
            else if (val == 3)
                main.gripmaterial[3].GetComponent<Renderer>().enabled = true;
            else if (val == 4)
            {
                main.gripmaterial[4].GetComponent<Renderer>().enabled = true;
                main.gripmaterial[5].GetComponent<Renderer>().enabled = true;
                main.gripmaterial[6].GetComponent<Renderer>().enabled = true;
            }
            else if (val == 5)
                main.gripmaterial[7].GetComponent<Renderer>().enabled = true;
            else if (val == 6)
                main.gripmaterial[8].GetComponent<Renderer>().enabled = true;
            else if (val == 7)
                main.gripmaterial[9].GetComponent<Renderer>().enabled = true;
        }
    }
    /// <summary>
    /// Forwards a single colour to main, tagged with the selected part. If piece is neither body
    /// nor grip, nothing happens.
    /// </summary>
    public override void changecolor(Color col)
    {
        if (piece == body)
        {
            main.changecolor(col, "body");
        }
        else if (piece == grip)
        {
            main.changecolor(col, "grip");
        }
    }
    /// <summary>
    /// Same routing as the single-colour overload, but for one indexed slot of a multi-colour
    /// scheme.
    /// </summary>
    public override void changecolor(int order, Color col)
    {
        if (piece == body)
        {
            main.multichangecolor(order, col, "body");
        }
        else if (piece == grip)
        {
            main.multichangecolor(order, col, "grip");
        }
    }
    /// <summary>
    /// Texture 4 is the multi-colour texture and takes the three-colour array. Every other texture
    /// receives the single colour repeated three times, so changetexturecolor always gets three
    /// entries.
    /// </summary>
    public override void guntexture(int i)
    {
        if (piece == body)
        {
            main.processbody(i);
            if (i == 4)
            {
                main.changetexturecolor(main.bodycolor, "body");
            }
            else
            {
                main.changetexturecolor(new Color[] { main.singlebodycolor, main.singlebodycolor, main.singlebodycolor }, "body");
            }
            main.bodysave = i;
        }
        else if (piece == grip)
        {
            main.processgrip(i);
            if (i == 4)
            {
                main.changetexturecolor(main.gripcolor, "grip");
            }
            else
            {
                main.changetexturecolor(new Color[] { main.singlegripcolor, main.singlegripcolor, main.singlegripcolor }, "grip");
            }
            main.gripsave = i;
        }
    }
    /// <summary>
    /// Persists the build. Each part's renderer visibility becomes a string of 0/1 characters. For
    /// example, body renderers off, on, off give "010".
    /// </summary>
    public override void gunsave()
    {
        // Only savinggrip is reset here; body flags are appended to main.savingbody's current
        // value.
        main.savinggrip = String.Empty;
        // Thirty-seven passes cap how many renderers per part are recorded; entries past index 36
        // are not encoded.
        for (int i = 0; i < 37; i++)
        {
            if (i < 5)
            {
                PlayerPrefs.SetInt("bodymaterial", main.bodysave);
                PlayerPrefs.SetInt("gripmaterial", main.gripsave);
                PlayerPrefs.SetInt("style", style);
                PlayerPrefs.SetInt("color", colornumber);
            }
            if (i < main.bodymaterial.Length)
            {
                if (main.bodymaterial[i].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingbody = String.Empty + main.savingbody + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbody = String.Empty + main.savingbody + main.savenumber;
                }
            }
            if (i < main.gripmaterial.Length)
            {
                if (main.gripmaterial[i].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savinggrip = String.Empty + main.savinggrip + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savinggrip = String.Empty + main.savinggrip + main.savenumber;
                }
            }
        }
        PlayerPrefs.SetString("bodymaterialon", main.savingbody);
        PlayerPrefs.SetString("gripmaterialon", main.savinggrip);
        // Colour saving mirrors guntexture: three distinct colours for texture 4, otherwise the
        // single colour three times.
        if (main.bodysave == 4)
        {
            savemulticolor("body", main.bodycolor);
        }
        else
        {
            savemulticolor("body", new Color[] { main.singlebodycolor, main.singlebodycolor, main.singlebodycolor });
        }
        if (main.gripsave == 4)
        {
            savemulticolor("grip", main.gripcolor);
        }
        else
        {
            savemulticolor("grip", new Color[] { main.singlegripcolor, main.singlegripcolor, main.singlegripcolor });
        }
        // The save runs before loadlevel(2), so the next scene can read these keys.
        PlayerPrefs.SetString("gunnumber",main.gunname);
        register.ins.loadlevel(2);
    }
    /// <summary>
    /// Writes nine float keys built as part name, slot 1 to 3, then a channel letter, e.g.
    /// "body2colorg". The array needs at least three entries, and alpha is not stored.
    /// </summary>
    public void savemulticolor(string savename,Color[] curcolornow)
    {
        PlayerPrefs.SetFloat(String.Empty + savename + "1colorr", curcolornow[0].r);
        PlayerPrefs.SetFloat(String.Empty + savename + "1colorg", curcolornow[0].g);
        PlayerPrefs.SetFloat(String.Empty + savename + "1colorb", curcolornow[0].b);

        PlayerPrefs.SetFloat(String.Empty + savename + "2colorr", curcolornow[1].r);
        PlayerPrefs.SetFloat(String.Empty + savename + "2colorg", curcolornow[1].g);
        PlayerPrefs.SetFloat(String.Empty + savename + "2colorb", curcolornow[1].b);

        PlayerPrefs.SetFloat(String.Empty + savename + "3colorr", curcolornow[2].r);
        PlayerPrefs.SetFloat(String.Empty + savename + "3colorg", curcolornow[2].g);
        PlayerPrefs.SetFloat(String.Empty + savename + "3colorb", curcolornow[2].b);
    }
    /// <summary>
    /// Rotates the wheel by -val degrees and clamps its yaw to 140 to 220. Input is ignored while a
    /// split animation runs.
    /// </summary>
    public override void wheelrotate(float val)
    {
        if (seperateprocess)
            return;
        mainwheel.transform.eulerAngles += new Vector3(0, -val, 0);
        mainwheel.transform.eulerAngles = new Vector3(0, Mathf.Clamp(mainwheel.transform.eulerAngles.y, 140, 220), 0);
        // Maps yaw to a slot. For example, 150 gives (150-90)/180 = 0.33, which rounds to 0, and
        // 210 gives 0.67, which rounds to 1. Exactly 180 gives 0.5, which Mathf.RoundToInt rounds
        // to the even value 0.
        wheelval = Mathf.RoundToInt((mainwheel.transform.localEulerAngles.y - 90f) / 180f);
        // The click sound plays only when the slot changes, not on every rotation step.
        if (wheelval != prewheelval)
        {
            prewheelval = wheelval;
            GetComponent<AudioSource>().PlayOneShot(wheel);
        }
    }
    /// <summary>
    /// Commits the current slot. It selects that wheel piece, activates it, snaps the wheel and
    /// then pushes the piece outward.
    /// </summary>
    public override IEnumerator wheelleft()
    {
        piece = wheelpieces[wheelval].gameObject;
        activatingpart(wheelval);

        // Slot 0 stops at 160 degrees and slot 1 at 200, which puts both inside the clamp range
        // that wheelrotate uses.
        float stoppoint = 160 + (wheelval * 40);
        wheeltween = mainwheel.transform.DOLocalRotate( new Vector3(0, stoppoint, 0f),0.2f, RotateMode.Fast)
            .SetEase(Ease.OutSine);
        yield return wheeltween.WaitForCompletion();
        // Scales the piece's local position by 1.2, moving it outward along its offset from the
        // wheel centre. For example, (0.1, 0, 0) becomes (0.12, 0, 0). The step waits for the snap
        // tween stored in wheeltween to finish first.
        wheeltween = wheelpieces[wheelval].DOLocalMove(wheelpieces[wheelval].localPosition * 1.2f, 0.2f)
            .SetEase(Ease.OutSine);
        yield return wheeltween.WaitForCompletion();
        GetComponent<AudioSource>().PlayOneShot(wheelstick);
    }
}
