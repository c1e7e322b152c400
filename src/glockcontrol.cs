using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class glockcontrol :buildmain {


    public GameObject toprailsep2;

    public override void startextras()
    {
        if (main.buttstockmaterial[0].GetComponent<Renderer>().enabled || main.buttstockmaterial[1].GetComponent<Renderer>().enabled || main.buttstockmaterial[2].GetComponent<Renderer>().enabled || main.buttstockmaterial[3].GetComponent<Renderer>().enabled)
        {
            gun.transform.localPosition = new Vector3(-2f, 4.5f, 21.53633f);
            gun.transform.localScale = new Vector3(1.745145f, 1.745145f, 1.745145f);
        }
    }


    public override IEnumerator seperate()
    {
        if (seperateprocess) yield break;
        if (seperated) yield break;

        seperated = true;
        seperateprocess = true;

        panelseperator.DOAnchorPos(new Vector2(700f, 0f), 0.5f);
        mainwheel.transform.DOLocalMoveY(-30, 0.5f);
        wheelarea.enabled = false;

        GetComponent<AudioSource>().PlayOneShot(pinchout);
        while (magazinesep.transform.localPosition.y > -0.12f)
        {
            magazinesep.transform.localPosition = new Vector3(
                Mathf.LerpAngle(magazinesep.transform.localPosition.x, -0.04f, 0.1f),
            Mathf.LerpAngle(magazinesep.transform.localPosition.y, -0.13f, 0.1f),
            magazinesep.transform.localPosition.z);

            bottomrailsep.transform.localPosition = new Vector3(
                Mathf.LerpAngle(bottomrailsep.transform.localPosition.x, 0.06f, 0.2f),
            Mathf.LerpAngle(bottomrailsep.transform.localPosition.y, -0.07f, 0.2f),
            bottomrailsep.transform.localPosition.z);

            handguardsep.transform.localPosition = new Vector3(
                Mathf.LerpAngle(handguardsep.transform.localPosition.x, -0.05f, 0.1f),
            handguardsep.transform.localPosition.y,
            handguardsep.transform.localPosition.z);

            toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x,
                Mathf.LerpAngle(toprailsep.transform.localPosition.y, 0.06f, 0.2f), toprailsep.transform.localPosition.z);

            toprailsep2.transform.localPosition = new Vector3(toprailsep2.transform.localPosition.x,
                Mathf.LerpAngle(toprailsep2.transform.localPosition.y, 0.02f, 0.2f), toprailsep2.transform.localPosition.z);

            barrelsep.transform.localPosition = new Vector3(
                Mathf.LerpAngle(barrelsep.transform.localPosition.x, 0.03f, 0.2f),
            Mathf.LerpAngle(barrelsep.transform.localPosition.y, 0.02f, 0.2f),
            barrelsep.transform.localPosition.z);

            buttstocksep.transform.localPosition = new Vector3(
                Mathf.LerpAngle(buttstocksep.transform.localPosition.x, -0.11f, 0.1f),
            buttstocksep.transform.localPosition.y, buttstocksep.transform.localPosition.z);

            sightssep.transform.localPosition = new Vector3(
                Mathf.LerpAngle(sightssep.transform.localPosition.x, -0.2f, 0.1f),
            Mathf.LerpAngle(sightssep.transform.localPosition.y, 0.05f, 0.1f), sightssep.transform.localPosition.z);

            yield return new WaitForFixedUpdate();
        }

        seperateprocess = false;
    }
   
    public override IEnumerator unseperate()
    {
        if (seperateprocess) yield break;
        if (!seperated) yield break;

        seperated = false;
        seperateprocess = true;

        panelseperator.DOAnchorPos(new Vector2(0f, 0f), 0.5f);
        mainwheel.transform.DOLocalMoveY(0, 0.5f);
        wheelarea.enabled = true;

        while (magazinesep.transform.localPosition.y < 0f)
        {
            magazinesep.transform.localPosition = new Vector3(
                        Mathf.LerpAngle(magazinesep.transform.localPosition.x, 0f, 0.1f),
                        Mathf.LerpAngle(magazinesep.transform.localPosition.y, 0.01f, 0.1f),
                        magazinesep.transform.localPosition.z);

            bottomrailsep.transform.localPosition = new Vector3(
                        Mathf.LerpAngle(bottomrailsep.transform.localPosition.x, -0f, 0.2f),
                        Mathf.LerpAngle(bottomrailsep.transform.localPosition.y, 0, 0.2f),
                        bottomrailsep.transform.localPosition.z);

            handguardsep.transform.localPosition = new Vector3(
                        Mathf.LerpAngle(handguardsep.transform.localPosition.x, 0f, 0.1f),
            handguardsep.transform.localPosition.y,
            handguardsep.transform.localPosition.z);

            toprailsep.transform.localPosition = new Vector3(
                        toprailsep.transform.localPosition.x,
                Mathf.LerpAngle(toprailsep.transform.localPosition.y, -0f, 0.2f),
                        toprailsep.transform.localPosition.z);

            toprailsep2.transform.localPosition = new Vector3(
                        toprailsep2.transform.localPosition.x,
                Mathf.LerpAngle(toprailsep2.transform.localPosition.y, -0f, 0.2f),
                        toprailsep2.transform.localPosition.z);

            barrelsep.transform.localPosition = new Vector3(
                        Mathf.LerpAngle(barrelsep.transform.localPosition.x, -0f, 0.2f),
                        Mathf.LerpAngle(barrelsep.transform.localPosition.y, -0f, 0.2f),
                        barrelsep.transform.localPosition.z);

            buttstocksep.transform.localPosition = new Vector3(
                        Mathf.LerpAngle(buttstocksep.transform.localPosition.x, 0, 0.1f),
            buttstocksep.transform.localPosition.y, buttstocksep.transform.localPosition.z);

            sightssep.transform.localPosition = new Vector3(
                        Mathf.LerpAngle(sightssep.transform.localPosition.x, 0, 0.1f),
                        Mathf.LerpAngle(sightssep.transform.localPosition.y, -0, 0.1f), sightssep.transform.localPosition.z);

            yield return new WaitForFixedUpdate();
        }

        GetComponent<AudioSource>().PlayOneShot(pinchin);
        magazinesep.transform.localPosition = new Vector3(0f, 0f, magazinesep.transform.localPosition.z);
        bottomrailsep.transform.localPosition = new Vector3(0f, 0f, bottomrailsep.transform.localPosition.z);
        handguardsep.transform.localPosition = new Vector3(0f, handguardsep.transform.localPosition.y, handguardsep.transform.localPosition.z);
        toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, 0, toprailsep.transform.localPosition.z);
        toprailsep2.transform.localPosition = new Vector3(toprailsep2.transform.localPosition.x, 0, toprailsep2.transform.localPosition.z);
        barrelsep.transform.localPosition = new Vector3(0f, 0f, barrelsep.transform.localPosition.z);
        buttstocksep.transform.localPosition = new Vector3(0f, buttstocksep.transform.localPosition.y, buttstocksep.transform.localPosition.z);
        sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, 0, sightssep.transform.localPosition.z);

        seperateprocess = false;
    }

    public override void gunsave()
    {
        // For saving the parts installed
        main.savingbuttstock = "";
        main.savinghandguard = "";
        main.savingmagazine = "";
        main.savingbottomrail = "";
        main.savingsights = "";
        main.savingsiderail = "";
        main.savingtoprail = "";
        main.savingbarrel = "";

        for(int i = 0; i < 17; i++)
        {
            // For Saving the Textures
            if (i < 5)
            {
                PlayerPrefs.SetInt("bodymaterial", main.bodysave);
                PlayerPrefs.SetInt("buttstockmaterial", main.buttstocksave);
                PlayerPrefs.SetInt("handguardmaterial", main.handguardsave);
                PlayerPrefs.SetInt("magazinematerial", main.magazinesave);
                PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);
                PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
                PlayerPrefs.SetInt("siderailmaterial", main.siderailsave);
                PlayerPrefs.SetInt("toprailmaterial", main.toprailsave);
                PlayerPrefs.SetInt("barrelmaterial", main.barrelsave);
                PlayerPrefs.SetInt("style", style);
                PlayerPrefs.SetInt("color", colornumber);
            }

            // For Saving the Parts Installed
            {
                if (i < main.buttstockmaterial.Length)
                {
                    if (main.buttstockmaterial[i].GetComponent<Renderer>().enabled)
                    {
                        main.savenumber = 1;
                        main.savingbuttstock = "" + main.savingbuttstock + main.savenumber;
                    }
                    else
                    {
                        main.savenumber = 0;
                        main.savingbuttstock = "" + main.savingbuttstock + main.savenumber;
                    }
                }
                if (i < main.handguardmaterial.Length)
                {
                    if (main.handguardmaterial[i].GetComponent<Renderer>().enabled)
                    {
                        main.savenumber = 1;
                        main.savinghandguard = "" + main.savinghandguard + main.savenumber;
                    }
                    else
                    {
                        main.savenumber = 0;
                        main.savinghandguard = "" + main.savinghandguard + main.savenumber;
                    }
                }
                if (i < main.magazinematerial.Length)
                {
                    if (main.magazinematerial[i].GetComponent<Renderer>().enabled)
                    {
                        main.savenumber = 1;
                        main.savingmagazine = "" + main.savingmagazine + main.savenumber;
                    }
                    else
                    {
                        main.savenumber = 0;
                        main.savingmagazine = "" + main.savingmagazine + main.savenumber;
                    }
                }
                if (i < main.bottomrailmaterial.Length)
                {
                    if (main.bottomrailmaterial[i].GetComponent<Renderer>().enabled)
                    {
                        main.savenumber = 1;
                        main.savingbottomrail = "" + main.savingbottomrail + main.savenumber;
                    }
                    else
                    {
                        main.savenumber = 0;
                        main.savingbottomrail = "" + main.savingbottomrail + main.savenumber;
                    }
                }
                if (i < main.sightsmaterial.Length)
                {
                    if (main.sightsmaterial[i].GetComponent<Renderer>().enabled)
                    {
                        main.savenumber = 1;
                        main.savingsights = "" + main.savingsights + main.savenumber;
                    }
                    else
                    {
                        main.savenumber = 0;
                        main.savingsights = "" + main.savingsights + main.savenumber;
                    }
                }
                if (i < main.siderailmaterial.Length)
                {
                    if (main.siderailmaterial[i].GetComponent<Renderer>().enabled)
                    {
                        main.savenumber = 1;
                        main.savingsiderail = "" + main.savingsiderail + main.savenumber;
                    }
                    else
                    {
                        main.savenumber = 0;
                        main.savingsiderail = "" + main.savingsiderail + main.savenumber;
                    }
                }
                if (i < main.toprailmaterial.Length)
                {
                    if (main.toprailmaterial[i].GetComponent<Renderer>().enabled)
                    {
                        main.savenumber = 1;
                        main.savingtoprail = "" + main.savingtoprail + main.savenumber;
                    }
                    else
                    {
                        main.savenumber = 0;
                        main.savingtoprail = "" + main.savingtoprail + main.savenumber;
                    }
                }
                if (i < main.barrelmaterial.Length)
                {
                    if (main.barrelmaterial[i].GetComponent<Renderer>().enabled)
                    {
                        main.savenumber = 1;
                        main.savingbarrel = "" + main.savingbarrel + main.savenumber;
                    }
                    else
                    {
                        main.savenumber = 0;
                        main.savingbarrel = "" + main.savingbarrel + main.savenumber;
                    }
                }
            }
            }

        PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
        PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
        PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
        PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
        PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
        PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
        PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
        PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
        PlayerPrefs.SetString("gunnumber", main.gunname);
        register.ins.loadlevel(2);
    }

    public override void removingpart()
    {
        GetComponent<AudioSource>().PlayOneShot(remove);
        if (piece == buttstock)
        {
            gun.transform.localPosition = new Vector3(-5.546779f, 3.318135f, 17.53932f);
            gun.transform.localScale = new Vector3(2.645378f, 2.645378f, 2.645378f);
            main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == sights)
        {
            main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == bottomrail)
        {
            main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == handguard)
        {
            main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == barrel)
        {
            main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
            main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
            main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
            main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
            main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
            main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
            main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
            main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
        }
    }

    public override void changingpart(int val)
    {
        crosshairobj.SetActive(false);

        if (piece == buttstock)
        {
            if (val == 0 && touchable)
            {
                gun.transform.localPosition = new Vector3(-2f, 4.5f, 21.53633f);
                gun.transform.localScale = new Vector3(1.745145f, 1.745145f, 1.745145f);
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1 && touchable)
            {
                gun.transform.localPosition = new Vector3(-2f, 4.5f, 21.53633f);
                gun.transform.localScale = new Vector3(1.745145f, 1.745145f, 1.745145f);
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2 && touchable)
            {
                gun.transform.localPosition = new Vector3(-2f, 4.5f, 21.53633f);
                gun.transform.localScale = new Vector3(1.745145f, 1.745145f, 1.745145f);
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3 && touchable)
            {
                gun.transform.localPosition = new Vector3(-2f, 4.5f, 21.53633f);
                gun.transform.localScale = new Vector3(1.745145f, 1.745145f, 1.745145f);
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
            }
        }
        if (piece == bottomrail)
        {
            if (val == 0 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
            }
            if (val == 2 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
        }
        if (piece == sights)
        {
            if (val == 0 && touchable)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1 && touchable)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2 && touchable)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3 && touchable)
            {
                crosshairobj.SetActive(false);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 4 && touchable)
            {
                crosshairobj.SetActive(false);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
            }
        }
        if (piece == handguard)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
            }
        }
        if (piece == magazine)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                if (main.siderailmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
                }
                else if (main.siderailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
                }
                else if (main.siderailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
                }
                else if (main.siderailmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[5].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[3].GetComponent<Renderer>().enabled = true;
                main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[4].GetComponent<Renderer>().enabled = true;
                main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
            }
        }
        if (piece == barrel)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                if (main.toprailmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
                }
                else if (main.toprailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
                }
                else if (main.toprailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
                }
                else if (main.toprailmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                if (main.toprailmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
                }
                else if (main.toprailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
                }
                else if (main.toprailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[6].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
                }
                else if (main.toprailmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[7].GetComponent<Renderer>().enabled = true;
                }
            }
        }
        if (piece == toprail)
        {
            if (val == 0 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
                if (main.barrelmaterial[1].GetComponent<Renderer>().enabled || main.barrelmaterial[2].GetComponent<Renderer>().enabled || main.barrelmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                }
                if (main.barrelmaterial[5].GetComponent<Renderer>().enabled || main.barrelmaterial[6].GetComponent<Renderer>().enabled || main.barrelmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 1 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled || main.barrelmaterial[2].GetComponent<Renderer>().enabled || main.barrelmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                }
                if (main.barrelmaterial[4].GetComponent<Renderer>().enabled || main.barrelmaterial[6].GetComponent<Renderer>().enabled || main.barrelmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 2 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
                if (main.barrelmaterial[1].GetComponent<Renderer>().enabled || main.barrelmaterial[0].GetComponent<Renderer>().enabled || main.barrelmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                }
                if (main.barrelmaterial[5].GetComponent<Renderer>().enabled || main.barrelmaterial[4].GetComponent<Renderer>().enabled || main.barrelmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[6].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[7].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 3 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
                if (main.barrelmaterial[1].GetComponent<Renderer>().enabled || main.barrelmaterial[2].GetComponent<Renderer>().enabled || main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                }
                if (main.barrelmaterial[5].GetComponent<Renderer>().enabled || main.barrelmaterial[6].GetComponent<Renderer>().enabled || main.barrelmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[7].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                }
            }
        }
        if (piece == siderail)
        {
            if (val == 3 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
                if (main.magazinematerial[1].GetComponent<Renderer>().enabled || main.magazinematerial[0].GetComponent<Renderer>().enabled || main.magazinematerial[2].GetComponent<Renderer>().enabled)
                {
                    main.magazinematerial[5].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 1 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                if (main.magazinematerial[0].GetComponent<Renderer>().enabled || main.magazinematerial[2].GetComponent<Renderer>().enabled || main.magazinematerial[5].GetComponent<Renderer>().enabled)
                {
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 2 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                if (main.magazinematerial[1].GetComponent<Renderer>().enabled || main.magazinematerial[0].GetComponent<Renderer>().enabled || main.magazinematerial[5].GetComponent<Renderer>().enabled)
                {
                    main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 0 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                if (main.magazinematerial[1].GetComponent<Renderer>().enabled || main.magazinematerial[2].GetComponent<Renderer>().enabled || main.magazinematerial[5].GetComponent<Renderer>().enabled)
                {
                    main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                    main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
                }
            }
        }



    }

    public override void guntexture(int i)
    {
        if (piece == buttstock)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = main.gbut1[i];
            main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = main.gbut2[i];
            main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
            main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
            main.buttstocksave = i;
        }
        else if (piece == sights)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.gsight[i];
            main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
            main.sightssave = i;
        }
        else if (piece == magazine)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.g1tex[i];
            main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.g2tex[i];
            main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = main.g3tex[i];
            main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
            main.magazinematerial[4].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
            main.magazinematerial[5].GetComponent<Renderer>().material.mainTexture = main.gp99[i];
            main.magazinesave = i;
        }
        else if (piece == bottomrail)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.gflash[i];
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.gforegrip[i];
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.glaser[i];
            main.bottomrailsave = i;
        }
        else if (piece == handguard)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = main.ghandle1[i];
            main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = main.ghandle2[i];
            main.handguardsave = i;
        }
        else if (piece == siderail)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.g1tex[i];
            main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.g1tex[i];
            main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.g2tex[i];
            main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.g2tex[i];
            main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.g3tex[i];
            main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.g3tex[i];
            main.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.gp99[i];
            main.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.gp99[i];
            main.siderailsave = i;
        }
        else if (piece == toprail)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.g1tex[i];
            main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.g1tex[i];
            main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.g2tex[i];
            main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.g2tex[i];
            main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.g3tex[i];
            main.toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.g3tex[i];
            main.toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.gp99[i];
            main.toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.gp99[i];
            main.toprailsave = i;
        }
        else if (piece == barrel)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.vectorbarrel[i];
            main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.vectorbarrel[i];
            main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.vectorbarrel[i];
            main.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = main.vectorbarrel[i];
            main.barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = main.barreltextures[i];
            main.barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = main.barreltextures[i];
            main.barrelmaterial[6].GetComponent<Renderer>().material.mainTexture = main.barreltextures[i];
            main.barrelmaterial[7].GetComponent<Renderer>().material.mainTexture = main.barreltextures[i];
            main.barrelsave = i;
        }
    }
}
