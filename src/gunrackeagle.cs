/*
 * Sets the textures, shader and visibility of a pistol model's part renderers, using values saved
 * in PlayerPrefs. Start picks the path from the scene: build index 136 with the "construct" flag
 * set to 1 calls Startbuild with an empty key prefix, and index 136 without that flag calls
 * Startbuild1 instead. Startbuild first turns renderers on or off from saved flag strings. Outside
 * scene 136 it then loads the selected texture from Resources, with the visible renderers deciding
 * which array gets the load. Last, it assigns textures and switches parts with a saved index above
 * 2 to the specular shader. The part arrays, texture arrays and save fields are inherited from
 * gunrackmain.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Advertisements;
public class gunrackeagle : gunrackmain
{
    /// <summary>
    /// Application.loadedLevel is the scene's build index. Scenes other than 136 get no texture
    /// setup from Start and only get the pose change below.
    /// </summary>
    public void Start()
    {
       
		// With racknumber "" every key is unprefixed, so the keys read are "bodymaterial",
		// "slidematerialon" and so on.
		if (Application.loadedLevel == 136&&PlayerPrefs.GetInt("construct")==1)
		{
			Startbuild("");
		}
		else
        if (Application.loadedLevel == 136)
        {
            Startbuild1("");
        }
        // The scene-name check is separate from the index chain above, so it runs whether or not a
        // build path ran. The rack gets unit scale and a 270° yaw and is lowered 1.1 local units,
        // so a localPosition.y of 0.5 becomes -0.6.
        if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun")
        {
            transform.localScale = new Vector3(1f, 1f, 1f);
			transform.localEulerAngles = new Vector3(0f,270f, 0f);
			Vector3 pos = transform.localPosition;
			pos.y = pos.y -1.1f;
			
				transform.localPosition = pos;
        }
        
    }
    /// <summary>
    /// Ignores racknumber and reads no saved data. Every part gets index 0 of its texture array.
    /// Nothing is loaded here, so the arrays' current slot-0 contents are what show. Visibility and
    /// shaders are left as they are.
    /// </summary>
    public void Startbuild1(string racknumber)
    {
        bodymaterial[0].GetComponent<Renderer>().material.mainTexture = deagletextures[0];
        bodymaterial[1].GetComponent<Renderer>().material.mainTexture = deagletextures[0];
        bodymaterial[2].GetComponent<Renderer>().material.mainTexture = deagletextures[0];
        slidematerial[0].GetComponent<Renderer>().material.mainTexture = deagletextures[0];
        gripmaterial[0].GetComponent<Renderer>().material.mainTexture = deagletextures[0];
        magazinematerial[0].GetComponent<Renderer>().material.mainTexture = deagletextures[0];
        // Magazine slot 1 and barrel slots 1–3 use the deagle2 set. Sight slot 0 uses reflex,
        // slots 1–3 share sights2, and slot 4 uses scope.
        magazinematerial[1].GetComponent<Renderer>().material.mainTexture = deagle2textures[0];
        sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = pistolreflextextures[0];
        sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sights2textures[0];
        sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sights2textures[0];
        sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sights2textures[0];
        sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = pistolscopetextures[0];
        // Bottom-rail slots map as 0 foregrip, 1 laser, 2 flashlight. The same mapping drives the
        // loading branches in Startbuild.
        bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = pistolflashtextures[0];
        bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = pistolforegriptextures[0];
        bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = pistollasertextures[0];
        barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = deagletextures[0];
        barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = deagle2textures[0];
        barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = deagle2textures[0];
        barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = deagle2textures[0];
       
    }
    /// <summary>
    /// racknumber is a prefix put before every PlayerPrefs key. PlayerPrefs.GetInt returns 0 for a
    /// missing key, so a rack that was never saved uses index 0 for every part.
    /// </summary>
    public override void Startbuild(string racknumber)
    {
		// Shaders are looked up by name. Only specular is applied in this method, to parts whose
		// saved index is above 2.
		diffuse = Shader.Find ("Diffuse");
		specular = Shader.Find ("Specular");
		// Each save value picks one index per part type. The same value indexes every texture
		// array for that part type, so it must be less than each of those arrays' lengths.
		bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		slidesave = PlayerPrefs.GetInt(racknumber+"slidematerial");
		barrelsave = PlayerPrefs.GetInt(racknumber+"barrelmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber+"sightsmaterial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber+"bottomrailmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber+"magazinematerial");
		gripsave = PlayerPrefs.GetInt(racknumber+"gripmaterial");
		// Appends one "0" and saves it when the stored sight flags are shorter than the sight slot
		// count, so the string grows by at most one character per call. With 5 slots, a stored "1"
		// becomes "10".
		if (PlayerPrefs.GetString (racknumber + "sightsmaterialon").Length < sightsmaterial.Length)
		{
			PlayerPrefs.SetString(racknumber + "sightsmaterialon", ""+	PlayerPrefs.GetString(racknumber + "sightsmaterialon") + "0");
		}
		// Loops over a fixed 17 slots. Each part type is guarded by its array length and a null
		// check, so shorter arrays and empty slots are skipped, while slots past 16 are never
		// touched. Character i of a "...on" string being '1' shows renderer i, and any other
		// character hides it. PadRight fills short strings with '0', so "010" shows only slot 1
		// and hides slots 0, 2 and beyond. A missing key reads as "", which hides every slot.
		for (int i = 0; i < 17; i++)
		{
			
			if (i < slidematerial.Length&&null!=slidematerial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "slidematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					slidematerial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					slidematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < barrelmaterial.Length&&null!=barrelmaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					barrelmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					barrelmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < sightsmaterial.Length&&null!=sightsmaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					sightsmaterial[i].GetComponent<Renderer>().enabled = true;
					// Later enabled slots overwrite earlier ones, so sightsnumber ends as the
					// highest enabled sight index. With flags "0101" it becomes 3. It keeps its
					// previous value if no sight is enabled.
					sightsnumber = i;
				}
				else
				{
					sightsmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < bottomrailmaterial.Length&&null!=bottomrailmaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < magazinematerial.Length&&null!=magazinematerial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					magazinematerial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					magazinematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < gripmaterial.Length&&null!=gripmaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "gripmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					gripmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					gripmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// Loading is skipped in scene 136, so there the arrays must already hold textures at the
		// saved indices. Elsewhere only the one slot matching the saved index is loaded. Indices
		// 0–4 map to suffixes _a through _e, and any other index loads nothing.
		if (Application.loadedLevel != 136)
		{
			// Body, slide and grip all load into deagletextures, so when their indices match the
			// same slot is loaded more than once.
			if (bodysave==0)
			{
				deagletextures [0] = (Texture2D)Resources.Load ("deagle_a");
			}
			else
				if (bodysave==1)
				{
					deagletextures [1] = (Texture2D)Resources.Load ("deagle_b");
				}
				else
					if (bodysave==2)
					{
						deagletextures [2] = (Texture2D)Resources.Load ("deagle_c");
					}
					else
						if (bodysave==3)
						{
							deagletextures [3] = (Texture2D)Resources.Load ("deagle_d");
						}
						else
							if (bodysave==4)
							{
								deagletextures [4] = (Texture2D)Resources.Load ("deagle_e");
							}
			if (slidesave==0)
			{
				deagletextures [0] = (Texture2D)Resources.Load ("deagle_a");
			}
			else
				if (slidesave==1)
				{
					deagletextures [1] = (Texture2D)Resources.Load ("deagle_b");
				}
				else
					if (slidesave==2)
					{
						deagletextures [2] = (Texture2D)Resources.Load ("deagle_c");
					}
					else
						if (slidesave==3)
						{
							deagletextures [3] = (Texture2D)Resources.Load ("deagle_d");
						}
						else
							if (slidesave==4)
							{
								deagletextures [4] = (Texture2D)Resources.Load ("deagle_e");
							}
			if (gripsave==0)
			{
				deagletextures [0] = (Texture2D)Resources.Load ("deagle_a");
			}
			else
				if (gripsave==1)
				{
					deagletextures [1] = (Texture2D)Resources.Load ("deagle_b");
				}
				else
					if (gripsave==2)
					{
						deagletextures [2] = (Texture2D)Resources.Load ("deagle_c");
					}
					else
						if (gripsave==3)
						{
							deagletextures [3] = (Texture2D)Resources.Load ("deagle_d");
						}
						else
							if (gripsave==4)
							{
								deagletextures [4] = (Texture2D)Resources.Load ("deagle_e");
							}
			// The branch depends on the renderer states set by the loop above, so this block must
			// stay after that loop. Magazine slot 0 loads the deagle set, and slot 1 loads the
			// deagle2 set only when slot 0 is hidden. With neither visible, nothing is loaded for
			// the magazine.
			if (magazinematerial[0].GetComponent<Renderer>().enabled==true)
			{
				if (magazinesave==0)
				{
					deagletextures [0] = (Texture2D)Resources.Load ("deagle_a");
				}
				else
					if (magazinesave==1)
					{
						deagletextures [1] = (Texture2D)Resources.Load ("deagle_b");
					}
					else
						if (magazinesave==2)
						{
							deagletextures [2] = (Texture2D)Resources.Load ("deagle_c");
						}
						else
							if (magazinesave==3)
							{
								deagletextures [3] = (Texture2D)Resources.Load ("deagle_d");
							}
							else
								if (magazinesave==4)
								{
									deagletextures [4] = (Texture2D)Resources.Load ("deagle_e");
								}
			}
			else
				if (magazinematerial[1].GetComponent<Renderer>().enabled==true)
				{
					if (magazinesave==0)
					{
						deagle2textures [0] = (Texture2D)Resources.Load ("deagle2_a");
					}
					else
						if (magazinesave==1)
						{
							deagle2textures [1] = (Texture2D)Resources.Load ("deagle2_b");
						}
						else
							if (magazinesave==2)
							{
								deagle2textures [2] = (Texture2D)Resources.Load ("deagle2_c");
							}
							else
								if (magazinesave==3)
								{
									deagle2textures [3] = (Texture2D)Resources.Load ("deagle2_d");
								}
								else
									if (magazinesave==4)
									{
										deagle2textures [4] = (Texture2D)Resources.Load ("deagle2_e");
									}
				}
			// Sight slot 0 loads reflex, and slot 4 loads scope when slot 0 is hidden. Every other
			// case, including no visible sight, falls to the sights2 set. Slots 0 and 4 are
			// indexed directly, outside the loop's length and null guards.
			if (sightsmaterial[0].GetComponent<Renderer>().enabled==true)
			{
				if (sightssave==0)
				{
					pistolreflextextures [0] = (Texture2D)Resources.Load ("pistolreflex_a");
				}
				else
					if (sightssave==1)
					{
						pistolreflextextures [1] = (Texture2D)Resources.Load ("pistolreflex_b");
					}
					else
						if (sightssave==2)
						{
							pistolreflextextures [2] = (Texture2D)Resources.Load ("pistolreflex_c");
						}
						else
							if (sightssave==3)
							{
								pistolreflextextures [3] = (Texture2D)Resources.Load ("pistolreflex_d");
							}
							else
								if (sightssave==4)
								{
									pistolreflextextures [4] = (Texture2D)Resources.Load ("pistolreflex_e");
								}
			}
			else
				if (sightsmaterial[4].GetComponent<Renderer>().enabled==true)
				{
					if (sightssave==0)
					{
						pistolscopetextures [0] = (Texture2D)Resources.Load ("pistolscope_a");
					}
					else
						if (sightssave==1)
						{
							pistolscopetextures [1] = (Texture2D)Resources.Load ("pistolscope_b");
						}
						else
							if (sightssave==2)
							{
								pistolscopetextures [2] = (Texture2D)Resources.Load ("pistolscope_c");
							}
							else
								if (sightssave==3)
								{
									pistolscopetextures [3] = (Texture2D)Resources.Load ("pistolscope_d");
								}
								else
									if (sightssave==4)
									{
										pistolscopetextures [4] = (Texture2D)Resources.Load ("pistolscope_e");
									}
				}
				else
				{
					if (sightssave==0)
					{
						sights2textures [0] = (Texture2D)Resources.Load ("2sights_a");
					}
					else
						if (sightssave==1)
						{
							sights2textures [1] = (Texture2D)Resources.Load ("2sights_b");
						}
						else
							if (sightssave==2)
							{
								sights2textures [2] = (Texture2D)Resources.Load ("2sights_c");
							}
							else
								if (sightssave==3)
								{
									sights2textures [3] = (Texture2D)Resources.Load ("2sights_d");
								}
								else
									if (sightssave==4)
									{
										sights2textures [4] = (Texture2D)Resources.Load ("2sights_e");
									}
				}
			// Only the first visible attachment among slots 0, 1 and 2 gets its texture loaded, in
			// foregrip, laser, flashlight order. With none visible, no rail texture loads.
			if (bottomrailmaterial[0].GetComponent<Renderer>().enabled==true)
			{
				if (bottomrailsave==0)
				{
					pistolforegriptextures [0] = (Texture2D)Resources.Load ("pistol_foregrip_a");
				}
				else
					if (bottomrailsave==1)
					{
						pistolforegriptextures [1] = (Texture2D)Resources.Load ("pistol_foregrip_b");
					}
					else
						if (bottomrailsave==2)
						{
							pistolforegriptextures [2] = (Texture2D)Resources.Load ("pistol_foregrip_c");
						}
						else
							if (bottomrailsave==3)
							{
								pistolforegriptextures [3] = (Texture2D)Resources.Load ("pistol_foregrip_d");
							}
							else
								if (bottomrailsave==4)
								{
									pistolforegriptextures [4] = (Texture2D)Resources.Load ("pistol_foregrip_e");
								}
			}
			else
				if (bottomrailmaterial[1].GetComponent<Renderer>().enabled==true)
				{
					if (bottomrailsave==0)
					{
						pistollasertextures [0] = (Texture2D)Resources.Load ("pistol_laser_a");
					}
					else
						if (bottomrailsave==1)
						{
							pistollasertextures [1] = (Texture2D)Resources.Load ("pistol_laser_b");
						}
						else
							if (bottomrailsave==2)
							{
								pistollasertextures [2] = (Texture2D)Resources.Load ("pistol_laser_c");
							}
							else
								if (bottomrailsave==3)
								{
									pistollasertextures [3] = (Texture2D)Resources.Load ("pistol_laser_d");
								}
								else
									if (bottomrailsave==4)
									{
										pistollasertextures [4] = (Texture2D)Resources.Load ("pistol_laser_e");
									}
				}
				else
					if (bottomrailmaterial[2].GetComponent<Renderer>().enabled==true)
					{
						if (bottomrailsave==0)
						{
							pistolflashtextures [0] = (Texture2D)Resources.Load ("pistol_flashlight_a");
						}
						else
							if (bottomrailsave==1)
							{
								pistolflashtextures [1] = (Texture2D)Resources.Load ("pistol_flashlight_b");
							}
							else
								if (bottomrailsave==2)
								{
									pistolflashtextures [2] = (Texture2D)Resources.Load ("pistol_flashlight_c");
								}
								else
									if (bottomrailsave==3)
									{
										pistolflashtextures [3] = (Texture2D)Resources.Load ("pistol_flashlight_d");
									}
									else
										if (bottomrailsave==4)
										{
											pistolflashtextures [4] = (Texture2D)Resources.Load ("pistol_flashlight_e");
										}
					}
			// Barrel slot 0 decides the set: deagle when it is visible, and deagle2 otherwise,
			// even if no barrel slot is visible.
			if (barrelmaterial[0].GetComponent<Renderer>().enabled==true)
			{
				if (barrelsave==0)
				{
					deagletextures [0] = (Texture2D)Resources.Load ("deagle_a");
				}
				else
					if (barrelsave==1)
					{
						deagletextures [1] = (Texture2D)Resources.Load ("deagle_b");
					}
					else
						if (barrelsave==2)
						{
							deagletextures [2] = (Texture2D)Resources.Load ("deagle_c");
						}
						else
							if (barrelsave==3)
							{
								deagletextures [3] = (Texture2D)Resources.Load ("deagle_d");
							}
							else
								if (barrelsave==4)
								{
									deagletextures [4] = (Texture2D)Resources.Load ("deagle_e");
								}
			}
			else
			{
				if (barrelsave==0)
				{
					deagle2textures [0] = (Texture2D)Resources.Load ("deagle2_a");
				}
				else
					if (barrelsave==1)
					{
						deagle2textures [1] = (Texture2D)Resources.Load ("deagle2_b");
					}
					else
						if (barrelsave==2)
						{
							deagle2textures [2] = (Texture2D)Resources.Load ("deagle2_c");
						}
						else
							if (barrelsave==3)
							{
								deagle2textures [3] = (Texture2D)Resources.Load ("deagle2_d");
							}
							else
								if (barrelsave==4)
								{
									deagle2textures [4] = (Texture2D)Resources.Load ("deagle2_e");
								}
			}
		}
		// Textures are assigned to every part slot whether or not it is visible. An array that was
		// not loaded above supplies whatever it already holds at that index.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = deagletextures[bodysave];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = deagletextures[bodysave];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = deagletextures[bodysave];
		// Indices 3 and 4 get the specular shader. Indices 0–2 keep the material's existing
		// shader, since nothing here sets diffuse back. A bodysave of 3 switches all three body
		// renderers.
		if (bodysave > (2))
		{
			bodymaterial[0].GetComponent<Renderer>().material.shader = specular;
			bodymaterial[1].GetComponent<Renderer>().material.shader = specular;
			bodymaterial[2].GetComponent<Renderer>().material.shader = specular;
		}
		if (slidesave > (2))
		{
			slidematerial[0].GetComponent<Renderer>().material.shader = specular;
		}
		if (gripsave > (2))
		{
			gripmaterial[0].GetComponent<Renderer>().material.shader = specular;
		}
		if (magazinesave > (2))
		{
			magazinematerial[0].GetComponent<Renderer>().material.shader = specular;
			magazinematerial[1].GetComponent<Renderer>().material.shader = specular;
		}
		if (sightssave > (2))
		{
			sightsmaterial[0].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[1].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[2].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[3].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[4].GetComponent<Renderer>().material.shader = specular;
		}
		if (bottomrailsave > (2))
		{
			bottomrailmaterial[0].GetComponent<Renderer>().material.shader = specular;
			bottomrailmaterial[1].GetComponent<Renderer>().material.shader = specular;
			bottomrailmaterial[2].GetComponent<Renderer>().material.shader = specular;
		}
		if (barrelsave > (2))
		{
			barrelmaterial[0].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[1].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[2].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[3].GetComponent<Renderer>().material.shader = specular;
		}
		// Slide, grip and magazine slot 0 share deagletextures with the body. Magazine slot 1 uses
		// deagle2textures at the same saved index.
		slidematerial[0].GetComponent<Renderer>().material.mainTexture = deagletextures[slidesave];
		gripmaterial[0].GetComponent<Renderer>().material.mainTexture = deagletextures[gripsave];
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = deagletextures[magazinesave];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = deagle2textures[magazinesave];
		// All five sight slots get a texture for sightssave, but only the array chosen by the
		// loading branch above was filled at that index outside scene 136.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = pistolreflextextures[sightssave];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sights2textures[sightssave];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sights2textures[sightssave];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sights2textures[sightssave];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = pistolscopetextures[sightssave];
		// All three rail attachments use bottomrailsave in their own arrays. The two attachments
		// not chosen above get whatever their arrays already hold.
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = pistolflashtextures[bottomrailsave];
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = pistolforegriptextures[bottomrailsave];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = pistollasertextures[bottomrailsave];
		// Barrel slot 0 takes the deagle set and slots 1–3 take deagle2, matching the split used
		// when loading.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = deagletextures[barrelsave];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = deagle2textures[barrelsave];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = deagle2textures[barrelsave];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = deagle2textures[barrelsave];
	}
}
