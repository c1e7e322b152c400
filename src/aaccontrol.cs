using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Build-mode controller for one rifle model. Part options are separate renderers kept in the
/// arrays on main, and an option is chosen by enabling its renderer. Several attachments have one
/// renderer per handguard or barrel shape, so choices depend on what is currently enabled.
/// </summary>
public class aaccontrol : buildmain
{
	/// <summary>
	/// Which body area colour and texture edits apply to. 0 covers bodymaterial 0, 1 and 3. Any
	/// other value covers element 2 only, which is saved as the grip.
	/// </summary>
	public int bodypart;

	/// <summary>
	/// Explodes the gun into its parts for editing. The two flags make repeat taps harmless: it
	/// returns at once while a move is running or when the gun is already apart.
	/// </summary>
	public override IEnumerator seperate()
	{
		bool flag = this.seperateprocess;
		if (flag)
		{
			yield break;
		}
		else
		{
			bool flag2 = this.seperated;
			if (flag2)
			{
				yield break;
			}
			else
			{
				// Both flags are set before any tween starts. An unseperate call in this window
				// returns early instead of fighting these tweens.
				this.seperated = true;
				this.seperateprocess = true;
				this.panelseperator.DOAnchorPos(new Vector2(700f, 0f), 0.5f, false);
				this.mainwheel.transform.DOLocalMoveY(-30f, 0.5f, false);
				// Turning off the wheel area stops wheel input while the parts are spread out.
				// unseperate turns it back on.
				this.wheelarea.enabled = false;
				// Offsets are local to each part's separator parent. unseperate sends every one
				// back to (0,0,0), so these values only set the exploded layout.
				iTween.MoveTo(this.handguardsep, iTween.Hash(new object[]
				{
					"x",
					0.51f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.magazinesep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					-0.75f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.barrelsep, iTween.Hash(new object[]
				{
					"x",
					0.55f,
					"y",
					-0.96f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.muzzlesep, iTween.Hash(new object[]
				{
					"x",
					1.18f,
					"y",
					-0.96f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.sightssep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0.5f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.bottomrailsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					-1.18f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.siderailsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					-1f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.toprailsep, iTween.Hash(new object[]
				{
					"x",
					-0.5f,
					"y",
					1.25f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.buttstocksep, iTween.Hash(new object[]
				{
					"x",
					-1.2f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// The wait is 0.6 s, slightly longer than the 0.5 s tweens. The busy flag is
				// cleared only after every part has landed.
				base.GetComponent<AudioSource>().PlayOneShot(this.pinchout);
				yield return new WaitForSeconds(0.6f);
				this.seperateprocess = false;
				yield break;
			}
		}
	}

	/// <summary>
	/// Colours a piece chosen by name. Names that match nothing change nothing. Unlike changecolor,
	/// it does not depend on the current selection, so a saved colour can be reapplied to any
	/// piece.
	/// </summary>
	public override void changecolors(Color col, string piece)
	{
		bool flag = piece == "body";
		if (flag)
		{
			bool flag2 = this.bodypart == 0;
			if (flag2)
			{
				// The colour is written to .material, which gives each renderer its own material
				// instance. Other guns that share the asset keep their colour.
				this.main.bodymaterial[0].GetComponent<Renderer>().material.color = col;
				this.main.bodymaterial[1].GetComponent<Renderer>().material.color = col;
				this.main.bodymaterial[3].GetComponent<Renderer>().material.color = col;
			}
			else
			{
				this.main.bodymaterial[2].GetComponent<Renderer>().material.color = col;
			}
		}
		else
		{
			bool flag3 = piece == "handguard";
			if (flag3)
			{
				for (int i = 0; i < this.main.handguardmaterial.Length; i++)
				{
					this.main.handguardmaterial[i].GetComponent<Renderer>().material.color = col;
				}
			}
			else
			{
				bool flag4 = piece == "magazine";
				if (flag4)
				{
					for (int j = 0; j < this.main.magazinematerial.Length; j++)
					{
						this.main.magazinematerial[j].GetComponent<Renderer>().material.color = col;
					}
				}
				else
				{
					bool flag5 = piece == "barrel";
					if (flag5)
					{
						for (int k = 0; k < this.main.barrelmaterial.Length; k++)
						{
							this.main.barrelmaterial[k].GetComponent<Renderer>().material.color = col;
						}
					}
					else
					{
						bool flag6 = piece == "muzzle";
						if (flag6)
						{
							for (int l = 0; l < this.main.muzzlematerial.Length; l++)
							{
								this.main.muzzlematerial[l].GetComponent<Renderer>().material.color = col;
							}
						}
						else
						{
							bool flag7 = piece == "sights";
							if (flag7)
							{
								for (int m = 0; m < this.main.sightsmaterial.Length; m++)
								{
									this.main.sightsmaterial[m].GetComponent<Renderer>().material.color = col;
								}
							}
							else
							{
								bool flag8 = piece == "bottomrail";
								if (flag8)
								{
									for (int n = 0; n < this.main.bottomrailmaterial.Length; n++)
									{
										this.main.bottomrailmaterial[n].GetComponent<Renderer>().material.color = col;
									}
								}
								else
								{
									bool flag9 = piece == "toprail";
									if (flag9)
									{
										for (int num = 0; num < this.main.toprailmaterial.Length; num++)
										{
											this.main.toprailmaterial[num].GetComponent<Renderer>().material.color = col;
										}
									}
									else
									{
										bool flag10 = piece == "siderail";
										if (flag10)
										{
											for (int num2 = 0; num2 < this.main.siderailmaterial.Length; num2++)
											{
												this.main.siderailmaterial[num2].GetComponent<Renderer>().material.color = col;
											}
										}
										else
										{
											bool flag11 = piece == "buttstock";
											if (flag11)
											{
												for (int num3 = 0; num3 < this.main.buttstockmaterial.Length; num3++)
												{
													this.main.buttstockmaterial[num3].GetComponent<Renderer>().material.color = col;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Colours whichever piece is currently selected. It follows the same body and grip split as
	/// changecolors.
	/// </summary>
	public override void changecolor(Color col)
	{
		bool flag = this.piece == this.body;
		if (flag)
		{
			bool flag2 = this.bodypart == 0;
			if (flag2)
			{
				this.main.bodymaterial[0].GetComponent<Renderer>().material.color = col;
				this.main.bodymaterial[1].GetComponent<Renderer>().material.color = col;
				this.main.bodymaterial[3].GetComponent<Renderer>().material.color = col;
			}
			else
			{
				this.main.bodymaterial[2].GetComponent<Renderer>().material.color = col;
			}
		}
		else
		{
			bool flag3 = this.piece == this.handguard;
			if (flag3)
			{
				for (int i = 0; i < this.main.handguardmaterial.Length; i++)
				{
					this.main.handguardmaterial[i].GetComponent<Renderer>().material.color = col;
				}
			}
			else
			{
				bool flag4 = this.piece == this.magazine;
				if (flag4)
				{
					for (int j = 0; j < this.main.magazinematerial.Length; j++)
					{
						this.main.magazinematerial[j].GetComponent<Renderer>().material.color = col;
					}
				}
				else
				{
					bool flag5 = this.piece == this.barrel;
					if (flag5)
					{
						for (int k = 0; k < this.main.barrelmaterial.Length; k++)
						{
							this.main.barrelmaterial[k].GetComponent<Renderer>().material.color = col;
						}
					}
					else
					{
						bool flag6 = this.piece == this.muzzle;
						if (flag6)
						{
							for (int l = 0; l < this.main.muzzlematerial.Length; l++)
							{
								this.main.muzzlematerial[l].GetComponent<Renderer>().material.color = col;
							}
						}
						else
						{
							bool flag7 = this.piece == this.sights;
							if (flag7)
							{
								for (int m = 0; m < this.main.sightsmaterial.Length; m++)
								{
									this.main.sightsmaterial[m].GetComponent<Renderer>().material.color = col;
								}
							}
							else
							{
								bool flag8 = this.piece == this.bottomrail;
								if (flag8)
								{
									for (int n = 0; n < this.main.bottomrailmaterial.Length; n++)
									{
										this.main.bottomrailmaterial[n].GetComponent<Renderer>().material.color = col;
									}
								}
								else
								{
									bool flag9 = this.piece == this.toprail;
									if (flag9)
									{
										for (int num = 0; num < this.main.toprailmaterial.Length; num++)
										{
											this.main.toprailmaterial[num].GetComponent<Renderer>().material.color = col;
										}
									}
									else
									{
										bool flag10 = this.piece == this.siderail;
										if (flag10)
										{
											for (int num2 = 0; num2 < this.main.siderailmaterial.Length; num2++)
											{
												this.main.siderailmaterial[num2].GetComponent<Renderer>().material.color = col;
											}
										}
										else
										{
											bool flag11 = this.piece == this.buttstock;
											if (flag11)
											{
												for (int num3 = 0; num3 < this.main.buttstockmaterial.Length; num3++)
												{
													this.main.buttstockmaterial[num3].GetComponent<Renderer>().material.color = col;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Reverses seperate. It returns early while a move is running or when the gun is already
	/// together.
	/// </summary>
	public override IEnumerator unseperate()
	{
		bool flag = this.seperateprocess;
		if (flag)
		{
			yield break;
		}
		else
		{
			bool flag2 = !this.seperated;
			if (flag2)
			{
				yield break;
			}
			else
			{
				this.seperated = false;
				this.seperateprocess = true;
				this.panelseperator.DOAnchorPos(new Vector2(0f, 0f), 0.5f, false);
				this.mainwheel.transform.DOLocalMoveY(0f, 0.5f, false);
				this.wheelarea.enabled = true;
				iTween.MoveTo(this.handguardsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.magazinesep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.barrelsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.muzzlesep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.sightssep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.bottomrailsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.siderailsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.toprailsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.buttstocksep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				yield return new WaitForSeconds(0.6f);
				// The closing sound plays after the parts arrive, whereas seperate plays its sound
				// at the start.
				base.GetComponent<AudioSource>().PlayOneShot(this.pinchin);
				this.seperateprocess = false;
				yield break;
			}
		}
	}

	/// <summary>
	/// Swaps the selected piece to option val. Each piece hides all its renderers, then shows the
	/// one for val, matched to the current handguard or barrel where needed. Pieces with
	/// attachments re-seat those attachments.
	/// </summary>
	public override void changingpart(int val)
	{
		// The crosshair is cleared for every piece. Only the sight branch can turn it back on, so
		// changing any other part removes it.
		this.crosshairobj.SetActive(false);
		bool flag = this.piece == this.body;
		if (flag)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip5);
			// For the body, only the target area for later colour and texture edits changes. No
			// renderer is switched.
			this.bodypart = val;
		}
		// A handguard swap re-seats every attachment that depends on it. It does not clear the
		// attachment. For each option currently shown in another handguard's slot, it enables the
		// same option for the new handguard and hides the other variants. Attachments that were
		// absent stay absent.
		bool flag2 = this.piece == this.handguard;
		if (flag2)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip5);
			// All handguards are hidden first, so at most one is visible afterwards. The later
			// sight and rail placement reads this state to choose a bank. If val is outside 0–3,
			// every handguard is left hidden.
			for (int i = 0; i < this.main.handguardmaterial.Length; i++)
			{
				this.main.handguardmaterial[i].GetComponent<Renderer>().enabled = false;
			}
			bool flag3 = val == 0;
			if (flag3)
			{
				this.main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
				// Sight slot 0 is handguard 0's variant of sight option 0. Only the other
				// handguards' variants, slots 6, 7 and 8, are checked. Sight options 1–5 do not
				// depend on the handguard and are left untouched.
				bool flag4 = this.main.sightsmaterial[6].GetComponent<Renderer>().enabled || this.main.sightsmaterial[7].GetComponent<Renderer>().enabled || this.main.sightsmaterial[8].GetComponent<Renderer>().enabled;
				if (flag4)
				{
					this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
					this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
					this.main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
					this.main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				}
				// Side rails for handguard 0 stay in bank 0–2. The check looks only for the
				// handguard 2 or 3 variants of each option.
				bool flag5 = this.main.siderailmaterial[3].GetComponent<Renderer>().enabled || this.main.siderailmaterial[6].GetComponent<Renderer>().enabled;
				if (flag5)
				{
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				}
				bool flag6 = this.main.siderailmaterial[4].GetComponent<Renderer>().enabled || this.main.siderailmaterial[7].GetComponent<Renderer>().enabled;
				if (flag6)
				{
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				bool flag7 = this.main.siderailmaterial[5].GetComponent<Renderer>().enabled || this.main.siderailmaterial[8].GetComponent<Renderer>().enabled;
				if (flag7)
				{
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				}
				// For handguard 0, top rail options come back to slots 0–2 from 3–5 or 6–8.
				bool flag8 = this.main.toprailmaterial[3].GetComponent<Renderer>().enabled || this.main.toprailmaterial[6].GetComponent<Renderer>().enabled;
				if (flag8)
				{
					this.main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
					this.main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					this.main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				}
				bool flag9 = this.main.toprailmaterial[4].GetComponent<Renderer>().enabled || this.main.toprailmaterial[7].GetComponent<Renderer>().enabled;
				if (flag9)
				{
					this.main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
					this.main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					this.main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				bool flag10 = this.main.toprailmaterial[5].GetComponent<Renderer>().enabled || this.main.toprailmaterial[8].GetComponent<Renderer>().enabled;
				if (flag10)
				{
					this.main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					this.main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				}
				// Each block checks the first slot of an option in the other two bottom-rail
				// banks. For handguard 0 these are +14 and +28. If either is shown, the whole
				// multi-slot option moves back into bank 0–13.
				bool flag11 = this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled;
				if (flag11)
				{
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				}
				bool flag12 = this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled;
				if (flag12)
				{
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				}
				bool flag13 = this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled;
				// Option 5 is three renderers, so all three slots of each bank are switched
				// together. Switching only the first would leave parts of the rail floating.
				if (flag13)
				{
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				}
				bool flag14 = this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled;
				if (flag14)
				{
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				}
				bool flag15 = this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled;
				if (flag15)
				{
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				}
				bool flag16 = this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled;
				if (flag16)
				{
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				}
				bool flag17 = this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled;
				if (flag17)
				{
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				}
				bool flag18 = this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled;
				if (flag18)
				{
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				}
			}
			else
			{
				bool flag19 = val == 1;
				if (flag19)
				{
					this.main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
					bool flag20 = this.main.sightsmaterial[0].GetComponent<Renderer>().enabled || this.main.sightsmaterial[7].GetComponent<Renderer>().enabled || this.main.sightsmaterial[8].GetComponent<Renderer>().enabled;
					if (flag20)
					{
						this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
						this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
						this.main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
						this.main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
					}
					// Handguard 1 shares the side-rail and bottom-rail banks with handguard 0, so
					// those moves match the val 0 branch. Only the sights and the top rail use
					// handguard-1-specific slots.
					bool flag21 = this.main.siderailmaterial[3].GetComponent<Renderer>().enabled || this.main.siderailmaterial[6].GetComponent<Renderer>().enabled;
					if (flag21)
					{
						this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
						this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
						this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					}
					bool flag22 = this.main.siderailmaterial[4].GetComponent<Renderer>().enabled || this.main.siderailmaterial[7].GetComponent<Renderer>().enabled;
					if (flag22)
					{
						this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
						this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
						this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					}
					bool flag23 = this.main.siderailmaterial[5].GetComponent<Renderer>().enabled || this.main.siderailmaterial[8].GetComponent<Renderer>().enabled;
					if (flag23)
					{
						this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
						this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
						this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					}
					// Handguard 1 takes top rail bank 3–5, so options are moved there from banks
					// 0–2 and 6–8.
					bool flag24 = this.main.toprailmaterial[0].GetComponent<Renderer>().enabled || this.main.toprailmaterial[6].GetComponent<Renderer>().enabled;
					if (flag24)
					{
						this.main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
						this.main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
						this.main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					}
					bool flag25 = this.main.toprailmaterial[1].GetComponent<Renderer>().enabled || this.main.toprailmaterial[7].GetComponent<Renderer>().enabled;
					if (flag25)
					{
						this.main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
						this.main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
						this.main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					}
					bool flag26 = this.main.toprailmaterial[2].GetComponent<Renderer>().enabled || this.main.toprailmaterial[8].GetComponent<Renderer>().enabled;
					if (flag26)
					{
						this.main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
						this.main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
						this.main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					}
					bool flag27 = this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled;
					if (flag27)
					{
						this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
					}
					bool flag28 = this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled;
					if (flag28)
					{
						this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
					}
					bool flag29 = this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled;
					if (flag29)
					{
						this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
					}
					bool flag30 = this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled;
					if (flag30)
					{
						this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
					}
					bool flag31 = this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled;
					if (flag31)
					{
						this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
					}
					bool flag32 = this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled;
					if (flag32)
					{
						this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
					}
					bool flag33 = this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled;
					if (flag33)
					{
						this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
					}
					bool flag34 = this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled;
					if (flag34)
					{
						this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
					}
				}
				else
				{
					bool flag35 = val == 2;
					if (flag35)
					{
						this.main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
						bool flag36 = this.main.sightsmaterial[0].GetComponent<Renderer>().enabled || this.main.sightsmaterial[6].GetComponent<Renderer>().enabled || this.main.sightsmaterial[8].GetComponent<Renderer>().enabled;
						if (flag36)
						{
							this.main.sightsmaterial[7].GetComponent<Renderer>().enabled = true;
							this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
							this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
							this.main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
						}
						// Handguard 2 takes side bank 3–5 and bottom bank 14–27. For the top rail
						// it falls back to bank 0–2, like handguard 0.
						bool flag37 = this.main.siderailmaterial[0].GetComponent<Renderer>().enabled || this.main.siderailmaterial[6].GetComponent<Renderer>().enabled;
						if (flag37)
						{
							this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
							this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
							this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
						}
						bool flag38 = this.main.siderailmaterial[1].GetComponent<Renderer>().enabled || this.main.siderailmaterial[7].GetComponent<Renderer>().enabled;
						if (flag38)
						{
							this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
							this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
							this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
						}
						bool flag39 = this.main.siderailmaterial[2].GetComponent<Renderer>().enabled || this.main.siderailmaterial[8].GetComponent<Renderer>().enabled;
						if (flag39)
						{
							this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
							this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
							this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
						}
						bool flag40 = this.main.toprailmaterial[3].GetComponent<Renderer>().enabled || this.main.toprailmaterial[6].GetComponent<Renderer>().enabled;
						if (flag40)
						{
							this.main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
							this.main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
							this.main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
						}
						bool flag41 = this.main.toprailmaterial[4].GetComponent<Renderer>().enabled || this.main.toprailmaterial[7].GetComponent<Renderer>().enabled;
						if (flag41)
						{
							this.main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
							this.main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
							this.main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
						}
						bool flag42 = this.main.toprailmaterial[5].GetComponent<Renderer>().enabled || this.main.toprailmaterial[8].GetComponent<Renderer>().enabled;
						if (flag42)
						{
							this.main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
							this.main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
							this.main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
						}
						bool flag43 = this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled;
						if (flag43)
						{
							this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
						}
						bool flag44 = this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled;
						if (flag44)
						{
							this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
						}
						bool flag45 = this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled;
						if (flag45)
						{
							this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
						}
						bool flag46 = this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled;
						if (flag46)
						{
							this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
						}
						bool flag47 = this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled;
						if (flag47)
						{
							this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
						}
						bool flag48 = this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled;
						if (flag48)
						{
							this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
						}
						bool flag49 = this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled;
						if (flag49)
						{
							this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
						}
						bool flag50 = this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled;
						if (flag50)
						{
							this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
						}
					}
					else
					{
						bool flag51 = val == 3;
						if (flag51)
						{
							this.main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
							bool flag52 = this.main.sightsmaterial[0].GetComponent<Renderer>().enabled || this.main.sightsmaterial[6].GetComponent<Renderer>().enabled || this.main.sightsmaterial[7].GetComponent<Renderer>().enabled;
							if (flag52)
							{
								this.main.sightsmaterial[8].GetComponent<Renderer>().enabled = true;
								this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
								this.main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
								this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
							}
							// Handguard 3 has its own bank on every rail: side 6–8, top 6–8 and
							// bottom 28–41.
							bool flag53 = this.main.siderailmaterial[3].GetComponent<Renderer>().enabled || this.main.siderailmaterial[0].GetComponent<Renderer>().enabled;
							if (flag53)
							{
								this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
								this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
								this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
							}
							bool flag54 = this.main.siderailmaterial[4].GetComponent<Renderer>().enabled || this.main.siderailmaterial[1].GetComponent<Renderer>().enabled;
							if (flag54)
							{
								this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
								this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
								this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
							}
							bool flag55 = this.main.siderailmaterial[5].GetComponent<Renderer>().enabled || this.main.siderailmaterial[2].GetComponent<Renderer>().enabled;
							if (flag55)
							{
								this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
								this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
								this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
							}
							bool flag56 = this.main.toprailmaterial[3].GetComponent<Renderer>().enabled || this.main.toprailmaterial[0].GetComponent<Renderer>().enabled;
							if (flag56)
							{
								this.main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
								this.main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
								this.main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
							}
							bool flag57 = this.main.toprailmaterial[4].GetComponent<Renderer>().enabled || this.main.toprailmaterial[1].GetComponent<Renderer>().enabled;
							if (flag57)
							{
								this.main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
								this.main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
								this.main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
							}
							bool flag58 = this.main.toprailmaterial[5].GetComponent<Renderer>().enabled || this.main.toprailmaterial[2].GetComponent<Renderer>().enabled;
							if (flag58)
							{
								this.main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
								this.main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
								this.main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
							}
							bool flag59 = this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled;
							if (flag59)
							{
								this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
							}
							bool flag60 = this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled;
							if (flag60)
							{
								this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
							}
							bool flag61 = this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled;
							if (flag61)
							{
								this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
							}
							bool flag62 = this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled;
							if (flag62)
							{
								this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
							}
							bool flag63 = this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled;
							if (flag63)
							{
								this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
							}
							bool flag64 = this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled;
							if (flag64)
							{
								this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
							}
							bool flag65 = this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled;
							if (flag65)
							{
								this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
							}
							bool flag66 = this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled;
							if (flag66)
							{
								this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
							}
						}
					}
				}
			}
		}
		bool flag67 = this.piece == this.magazine;
		if (flag67)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
			// Magazines, like barrels and buttstocks, do not depend on other parts. The chosen
			// index is shown after all are hidden. Values outside 0–3 leave none visible.
			for (int j = 0; j < this.main.magazinematerial.Length; j++)
			{
				this.main.magazinematerial[j].GetComponent<Renderer>().enabled = false;
			}
			bool flag68 = val == 0;
			if (flag68)
			{
				this.main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
			}
			else
			{
				bool flag69 = val == 1;
				if (flag69)
				{
					this.main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					bool flag70 = val == 2;
					if (flag70)
					{
						this.main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
					}
					else
					{
						bool flag71 = val == 3;
						if (flag71)
						{
							this.main.magazinematerial[3].GetComponent<Renderer>().enabled = true;
						}
					}
				}
			}
		}
		// A barrel value outside 0–2 hides every barrel and leaves the muzzle where it was.
		bool flag72 = this.piece == this.barrel;
		if (flag72)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip4);
			for (int k = 0; k < this.main.barrelmaterial.Length; k++)
			{
				this.main.barrelmaterial[k].GetComponent<Renderer>().enabled = false;
			}
			bool flag73 = val == 0;
			if (flag73)
			{
				this.main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
				// A new barrel keeps the muzzle option the player had but moves it to the matching
				// slot. Option 0 moves within slots 0–2 and option 1 within 3–5. If no muzzle is
				// shown, none is added.
				bool flag74 = this.main.muzzlematerial[1].GetComponent<Renderer>().enabled || this.main.muzzlematerial[2].GetComponent<Renderer>().enabled;
				if (flag74)
				{
					this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
					this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
					this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				}
				bool flag75 = this.main.muzzlematerial[4].GetComponent<Renderer>().enabled || this.main.muzzlematerial[5].GetComponent<Renderer>().enabled;
				if (flag75)
				{
					this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
					this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
					this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				}
			}
			else
			{
				bool flag76 = val == 1;
				if (flag76)
				{
					this.main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
					bool flag77 = this.main.muzzlematerial[0].GetComponent<Renderer>().enabled || this.main.muzzlematerial[2].GetComponent<Renderer>().enabled;
					if (flag77)
					{
						this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
						this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
						this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
					}
					bool flag78 = this.main.muzzlematerial[3].GetComponent<Renderer>().enabled || this.main.muzzlematerial[5].GetComponent<Renderer>().enabled;
					if (flag78)
					{
						this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
						this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
						this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
					}
				}
				else
				{
					bool flag79 = val == 2;
					if (flag79)
					{
						this.main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
						bool flag80 = this.main.muzzlematerial[1].GetComponent<Renderer>().enabled || this.main.muzzlematerial[0].GetComponent<Renderer>().enabled;
						if (flag80)
						{
							this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
							this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
							this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
						}
						bool flag81 = this.main.muzzlematerial[4].GetComponent<Renderer>().enabled || this.main.muzzlematerial[3].GetComponent<Renderer>().enabled;
						if (flag81)
						{
							this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
							this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
							this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
						}
					}
				}
			}
		}
		bool flag82 = this.piece == this.muzzle;
		if (flag82)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip3);
			for (int l = 0; l < this.main.muzzlematerial.Length; l++)
			{
				this.main.muzzlematerial[l].GetComponent<Renderer>().enabled = false;
			}
			// There are six muzzle renderers: two options times three barrels. Option 0 uses slot
			// equal to the barrel index. Option 1 uses slot 3 plus the barrel index, so barrel 2
			// with option 1 shows slot 5.
			bool flag83 = val == 0;
			if (flag83)
			{
				// Every barrel is read rather than using else-if. The result still relies on
				// exactly one barrel being enabled. If none is, the muzzle stays hidden.
				bool enabled = this.main.barrelmaterial[0].GetComponent<Renderer>().enabled;
				if (enabled)
				{
					this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
				}
				bool enabled2 = this.main.barrelmaterial[1].GetComponent<Renderer>().enabled;
				if (enabled2)
				{
					this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
				}
				bool enabled3 = this.main.barrelmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled3)
				{
					this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
				}
			}
			bool flag84 = val == 1;
			if (flag84)
			{
				bool enabled4 = this.main.barrelmaterial[0].GetComponent<Renderer>().enabled;
				if (enabled4)
				{
					this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
				}
				bool enabled5 = this.main.barrelmaterial[1].GetComponent<Renderer>().enabled;
				if (enabled5)
				{
					this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
				}
				bool enabled6 = this.main.barrelmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled6)
				{
					this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		bool flag85 = this.piece == this.sights;
		if (flag85)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
			for (int m = 0; m < this.main.sightsmaterial.Length; m++)
			{
				this.main.sightsmaterial[m].GetComponent<Renderer>().enabled = false;
			}
			// Sight option 0 has four renderers, one per handguard. Handguards 0, 1, 2 and 3 use
			// slots 0, 6, 7 and 8. Options 1 to 5 use slots 1 to 5 on any handguard.
			bool flag86 = val == 0;
			if (flag86)
			{
				// These reads assume exactly one handguard renderer is enabled. If none is
				// enabled, option 0 leaves the sights hidden.
				bool enabled7 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled;
				if (enabled7)
				{
					this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				bool enabled8 = this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (enabled8)
				{
					this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
				}
				bool enabled9 = this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled9)
				{
					this.main.sightsmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				bool enabled10 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled10)
				{
					this.main.sightsmaterial[8].GetComponent<Renderer>().enabled = true;
				}
				this.crosshairobj.SetActive(false);
			}
			else
			{
				bool flag87 = val == 1;
				if (flag87)
				{
					this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
					// Only sight options 1 to 3 turn the crosshair on. Option 0 and options 4 and
					// 5 keep it off. The crosshair was already switched off at the start of
					// changingpart, so each branch only has to decide whether to turn it back on.
					this.crosshairobj.SetActive(true);
				}
				else
				{
					bool flag88 = val == 2;
					if (flag88)
					{
						this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
						this.crosshairobj.SetActive(true);
					}
					else
					{
						bool flag89 = val == 3;
						if (flag89)
						{
							this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
							this.crosshairobj.SetActive(true);
						}
						else
						{
							bool flag90 = val == 4;
							if (flag90)
							{
								this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
								this.crosshairobj.SetActive(false);
							}
							else
							{
								bool flag91 = val == 5;
								if (flag91)
								{
									this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
									this.crosshairobj.SetActive(false);
								}
							}
						}
					}
				}
			}
		}
		bool flag92 = this.piece == this.bottomrail;
		if (flag92)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
			for (int n = 0; n < this.main.bottomrailmaterial.Length; n++)
			{
				this.main.bottomrailmaterial[n].GetComponent<Renderer>().enabled = false;
			}
			// These value checks are separate ifs, not an else chain. Each can match only one val,
			// so exactly one option is shown. Values above 7 leave the bottom rail hidden.
			bool flag93 = val == 0;
			if (flag93)
			{
				bool flag94 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				// The bottom rail has 42 renderers in three banks of 14, one bank per handguard
				// shape. Handguards 0 and 1 share bank 0–13, handguard 2 uses 14–27 and handguard
				// 3 uses 28–41. The same option in the next bank is always 14 slots higher. For
				// example, option 5 is 2–4, 16–18 or 30–32.
				if (flag94)
				{
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				bool enabled11 = this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled11)
				{
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
				bool enabled12 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled12)
				{
					this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = true;
				}
			}
			bool flag95 = val == 1;
			if (flag95)
			{
				bool flag96 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (flag96)
				{
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				bool enabled13 = this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled13)
				{
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
				}
				bool enabled14 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled14)
				{
					this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = true;
				}
			}
			bool flag97 = val == 2;
			if (flag97)
			{
				bool flag98 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (flag98)
				{
					// Option 2 maps to slot 13 of the bank and option 3 to slot 11. Option numbers
					// and slot numbers are not in the same order, so the handguard remap blocks
					// above must use these same slot pairs.
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
				}
				bool enabled15 = this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled15)
				{
					this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
				}
				bool enabled16 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled16)
				{
					this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = true;
				}
			}
			bool flag99 = val == 3;
			if (flag99)
			{
				bool flag100 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (flag100)
				{
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				bool enabled17 = this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled17)
				{
					this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
				}
				bool enabled18 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled18)
				{
					this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = true;
				}
			}
			bool flag101 = val == 4;
			if (flag101)
			{
				bool flag102 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (flag102)
				{
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				bool enabled19 = this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled19)
				{
					this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
				}
				bool enabled20 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled20)
				{
					this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = true;
				}
			}
			bool flag103 = val == 5;
			if (flag103)
			{
				bool flag104 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (flag104)
				{
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				bool enabled21 = this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled21)
				{
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
				}
				bool enabled22 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled22)
				{
					this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = true;
				}
			}
			bool flag105 = val == 6;
			if (flag105)
			{
				bool flag106 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (flag106)
				{
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
				bool enabled23 = this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled23)
				{
					this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
				}
				bool enabled24 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled24)
				{
					this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = true;
				}
			}
			bool flag107 = val == 7;
			if (flag107)
			{
				bool flag108 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (flag108)
				{
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
				bool enabled25 = this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled25)
				{
					this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
				}
				bool enabled26 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled26)
				{
					this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		bool flag109 = this.piece == this.siderail;
		if (flag109)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
			for (int num = 0; num < this.main.siderailmaterial.Length; num++)
			{
				this.main.siderailmaterial[num].GetComponent<Renderer>().enabled = false;
			}
			bool flag110 = val == 0;
			if (flag110)
			{
				// Side rails have 9 renderers in banks of 3. Handguards 0 and 1 share slots 0–2,
				// handguard 2 uses 3–5 and handguard 3 uses 6–8. Option n sits at n, n+3 or n+6.
				bool flag111 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (flag111)
				{
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				bool enabled27 = this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled27)
				{
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				bool enabled28 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled28)
				{
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
			}
			bool flag112 = val == 1;
			if (flag112)
			{
				bool flag113 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (flag113)
				{
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				bool enabled29 = this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled29)
				{
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				bool enabled30 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled30)
				{
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
			}
			bool flag114 = val == 2;
			if (flag114)
			{
				bool flag115 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (flag115)
				{
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				bool enabled31 = this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (enabled31)
				{
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				bool enabled32 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled32)
				{
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		bool flag116 = this.piece == this.toprail;
		if (flag116)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
			for (int num2 = 0; num2 < this.main.toprailmaterial.Length; num2++)
			{
				this.main.toprailmaterial[num2].GetComponent<Renderer>().enabled = false;
			}
			bool flag117 = val == 0;
			if (flag117)
			{
				// The top rail groups its handguards differently from the side and bottom rails.
				// Handguards 0 and 2 share slots 0–2, handguard 1 uses 3–5 and handguard 3 uses
				// 6–8. The handguard remap blocks above follow this same grouping.
				bool flag118 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (flag118)
				{
					this.main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				bool enabled33 = this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (enabled33)
				{
					this.main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				bool enabled34 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled34)
				{
					this.main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
			}
			bool flag119 = val == 1;
			if (flag119)
			{
				bool flag120 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (flag120)
				{
					this.main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				bool enabled35 = this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (enabled35)
				{
					this.main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				bool enabled36 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled36)
				{
					this.main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
			}
			bool flag121 = val == 2;
			if (flag121)
			{
				bool flag122 = this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[2].GetComponent<Renderer>().enabled;
				if (flag122)
				{
					this.main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				bool enabled37 = this.main.handguardmaterial[1].GetComponent<Renderer>().enabled;
				if (enabled37)
				{
					this.main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				bool enabled38 = this.main.handguardmaterial[3].GetComponent<Renderer>().enabled;
				if (enabled38)
				{
					this.main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		bool flag123 = this.piece == this.buttstock;
		if (flag123)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip3);
			for (int num3 = 0; num3 < this.main.buttstockmaterial.Length; num3++)
			{
				this.main.buttstockmaterial[num3].GetComponent<Renderer>().enabled = false;
			}
			bool flag124 = val == 0;
			if (flag124)
			{
				this.main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
			}
			else
			{
				bool flag125 = val == 1;
				if (flag125)
				{
					this.main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					bool flag126 = val == 2;
					if (flag126)
					{
						this.main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
					}
					else
					{
						bool flag127 = val == 3;
						if (flag127)
						{
							this.main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Only the rails, the buttstock and the muzzle can be removed. For any other piece, just the
	/// sound plays and nothing is hidden.
	/// </summary>
	public override void removingpart()
	{
		base.GetComponent<AudioSource>().PlayOneShot(this.remove);
		bool flag = this.piece == this.bottomrail;
		if (flag)
		{
			for (int i = 0; i < this.main.bottomrailmaterial.Length; i++)
			{
				this.main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
			}
		}
		else
		{
			bool flag2 = this.piece == this.siderail;
			if (flag2)
			{
				for (int j = 0; j < this.main.siderailmaterial.Length; j++)
				{
					this.main.siderailmaterial[j].GetComponent<Renderer>().enabled = false;
				}
			}
			else
			{
				bool flag3 = this.piece == this.toprail;
				if (flag3)
				{
					for (int k = 0; k < this.main.toprailmaterial.Length; k++)
					{
						this.main.toprailmaterial[k].GetComponent<Renderer>().enabled = false;
					}
				}
				else
				{
					bool flag4 = this.piece == this.buttstock;
					if (flag4)
					{
						for (int l = 0; l < this.main.buttstockmaterial.Length; l++)
						{
							this.main.buttstockmaterial[l].GetComponent<Renderer>().enabled = false;
						}
					}
					else
					{
						bool flag5 = this.piece == this.muzzle;
						if (flag5)
						{
							for (int m = 0; m < this.main.muzzlematerial.Length; m++)
							{
								this.main.muzzlematerial[m].GetComponent<Renderer>().enabled = false;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Applies texture index i from main's texture arrays to every renderer of the selected piece
	/// and records i for saving. i must be a valid index in each array used, and some pieces pull
	/// from more than one array.
	/// </summary>
	public override void guntexture(int i)
	{
		bool flag = this.piece == this.body;
		if (flag)
		{
			bool flag2 = this.bodypart == 0;
			if (flag2)
			{
				// Body area 0 and the grip share aac1textures but are saved under separate
				// indices, so each can be restored on its own.
				this.main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
				this.main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
				this.main.bodymaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
				this.main.bodysave = i;
			}
			else
			{
				this.main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
				this.main.gripsave = i;
			}
		}
		else
		{
			bool flag3 = this.piece == this.handguard;
			if (flag3)
			{
				// Handguard 0 takes its texture from aac1textures, while handguards 1–3 use
				// aac2textures. Both arrays must hold at least i+1 entries.
				this.main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
				this.main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
				this.main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
				this.main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
				this.main.handguardsave = i;
			}
			else
			{
				bool flag4 = this.piece == this.magazine;
				if (flag4)
				{
					this.main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
					this.main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = this.main.magazinetextures[i];
					this.main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = this.main.magazinetextures[i];
					this.main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = this.main.magazinetextures[i];
					this.main.magazinesave = i;
				}
				else
				{
					bool flag5 = this.piece == this.barrel;
					if (flag5)
					{
						this.main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
						this.main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
						this.main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
						this.main.barrelsave = i;
					}
					else
					{
						bool flag6 = this.piece == this.muzzle;
						if (flag6)
						{
							this.main.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
							this.main.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
							this.main.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
							this.main.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
							this.main.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
							this.main.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
							this.main.muzzlesave = i;
						}
						else
						{
							bool flag7 = this.piece == this.sights;
							if (flag7)
							{
								this.main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
								this.main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
								this.main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
								this.main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
								this.main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
								// Sight option 5 uses thermaltextures. Slots 0 and 6–8, which are
								// the handguard variants of option 0, use aac1textures.
								this.main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.thermaltextures[i];
								this.main.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
								this.main.sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
								this.main.sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
								this.main.sightssave = i;
							}
							else
							{
								bool flag8 = this.piece == this.bottomrail;
								if (flag8)
								{
									// Bottom-rail slots follow the three 14-slot banks. Slots 0,
									// 14 and 28 use handgriptextures, and slots 12, 26 and 40 use
									// aa2textures, in every bank. Any other change to this table
									// has to be repeated in all three banks to stay consistent.
									this.main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.handgriptextures[i];
									this.main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.main.aa2textures[i];
									this.main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = this.main.handgriptextures[i];
									this.main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = this.main.aa2textures[i];
									this.main.bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = this.main.handgriptextures[i];
									this.main.bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = this.main.aa2textures[i];
									this.main.bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailsave = i;
								}
								else
								{
									bool flag9 = this.piece == this.siderail;
									if (flag9)
									{
										// Side and top rails share topsiderailtextures, but each
										// records its own save index.
										this.main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailsave = i;
									}
									else
									{
										bool flag10 = this.piece == this.toprail;
										if (flag10)
										{
											this.main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailsave = i;
										}
										else
										{
											bool flag11 = this.piece == this.buttstock;
											if (flag11)
											{
												// Buttstock 0 uses aac1textures, while buttstocks
												// 1–3 use aac2textures.
												this.main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
												this.main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
												this.main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
												this.main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
												this.main.buttstocksave = i;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Writes the whole build to PlayerPrefs and then loads scene 2. The saved data has four parts.
	/// The per-piece texture indices are ints. Each piece's visible renderers are strings of
	/// '0'/'1', one character per array slot. The colours are saved through savecolor. The gun name
	/// goes under "gunnumber". Every array read below must hold at least one element, because index
	/// 0 is read without a length check.
	/// </summary>
	public override void gunsave()
	{
		this.main.savingmuzzle = string.Empty;
		this.main.savingbuttstock = string.Empty;
		this.main.savinghandguard = string.Empty;
		this.main.savingmagazine = string.Empty;
		this.main.savingbottomrail = string.Empty;
		this.main.savingsights = string.Empty;
		this.main.savingsiderail = string.Empty;
		this.main.savingtoprail = string.Empty;
		this.main.savingbarrel = string.Empty;
		// One pass covers every part array at once. Each array adds one character per index while
		// i is below its Length. The resulting string is as long as the smaller of that Length and
		// 37. For example, a 6-entry muzzle array with only slot 4 shown saves "000010".
		for (int i = 0; i < 37; i++)
		{
			// These ints do not depend on i. They are written on each of the first five passes and
			// end with the same values.
			bool flag = i < 5;
			if (flag)
			{
				PlayerPrefs.SetInt("muzzlematerial", this.main.muzzlesave);
				PlayerPrefs.SetInt("bodymaterial", this.main.bodysave);
				PlayerPrefs.SetInt("gripmaterial", this.main.gripsave);
				PlayerPrefs.SetInt("buttstockmaterial", this.main.buttstocksave);
				PlayerPrefs.SetInt("handguardmaterial", this.main.handguardsave);
				PlayerPrefs.SetInt("magazinematerial", this.main.magazinesave);
				PlayerPrefs.SetInt("bottomrailmaterial", this.main.bottomrailsave);
				PlayerPrefs.SetInt("sightsmaterial", this.main.sightssave);
				PlayerPrefs.SetInt("siderailmaterial", this.main.siderailsave);
				PlayerPrefs.SetInt("toprailmaterial", this.main.toprailsave);
				PlayerPrefs.SetInt("barrelmaterial", this.main.barrelsave);
				PlayerPrefs.SetInt("style", this.style);
				PlayerPrefs.SetInt("color", this.colornumber);
			}
			// Index i in the string matches index i in bodymaterial. Whatever reads
			// "bodymaterialon" back must keep the same array order, or the wrong renderers will be
			// switched on.
			bool flag2 = i < this.main.bodymaterial.Length;
			if (flag2)
			{
				bool enabled = this.main.bodymaterial[i].GetComponent<Renderer>().enabled;
				if (enabled)
				{
					this.main.savenumber = 1;
					// Prefixing string.Empty forces string concatenation, so the int savenumber is
					// appended as the digit "1" rather than added numerically.
					this.main.savingbody = string.Empty + this.main.savingbody + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingbody = string.Empty + this.main.savingbody + this.main.savenumber;
				}
			}
			bool flag3 = i < this.main.muzzlematerial.Length;
			if (flag3)
			{
				bool enabled2 = this.main.muzzlematerial[i].GetComponent<Renderer>().enabled;
				if (enabled2)
				{
					this.main.savenumber = 1;
					this.main.savingmuzzle = string.Empty + this.main.savingmuzzle + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingmuzzle = string.Empty + this.main.savingmuzzle + this.main.savenumber;
				}
			}
			bool flag4 = i < this.main.buttstockmaterial.Length;
			if (flag4)
			{
				// A null slot is saved as '0' rather than throwing. This keeps the string's length
				// equal to the array's length even if a slot is unassigned.
				bool flag5 = this.main.buttstockmaterial[i] != null && this.main.buttstockmaterial[i].GetComponent<Renderer>().enabled;
				if (flag5)
				{
					this.main.savenumber = 1;
					this.main.savingbuttstock = string.Empty + this.main.savingbuttstock + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingbuttstock = string.Empty + this.main.savingbuttstock + this.main.savenumber;
				}
			}
			bool flag6 = i < this.main.handguardmaterial.Length;
			if (flag6)
			{
				bool flag7 = this.main.handguardmaterial[i] != null && this.main.handguardmaterial[i].GetComponent<Renderer>().enabled;
				if (flag7)
				{
					this.main.savenumber = 1;
					this.main.savinghandguard = string.Empty + this.main.savinghandguard + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savinghandguard = string.Empty + this.main.savinghandguard + this.main.savenumber;
				}
			}
			bool flag8 = i < this.main.magazinematerial.Length;
			if (flag8)
			{
				bool flag9 = this.main.magazinematerial[i] != null && this.main.magazinematerial[i].GetComponent<Renderer>().enabled;
				if (flag9)
				{
					this.main.savenumber = 1;
					this.main.savingmagazine = string.Empty + this.main.savingmagazine + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingmagazine = string.Empty + this.main.savingmagazine + this.main.savenumber;
				}
			}
			bool flag10 = i < this.main.bottomrailmaterial.Length;
			if (flag10)
			{
				bool flag11 = this.main.bottomrailmaterial[i] != null && this.main.bottomrailmaterial[i].GetComponent<Renderer>().enabled;
				if (flag11)
				{
					this.main.savenumber = 1;
					this.main.savingbottomrail = string.Empty + this.main.savingbottomrail + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingbottomrail = string.Empty + this.main.savingbottomrail + this.main.savenumber;
				}
			}
			bool flag12 = i < this.main.sightsmaterial.Length;
			if (flag12)
			{
				bool flag13 = this.main.sightsmaterial[i] != null && this.main.sightsmaterial[i].GetComponent<Renderer>().enabled;
				if (flag13)
				{
					this.main.savenumber = 1;
					this.main.savingsights = string.Empty + this.main.savingsights + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingsights = string.Empty + this.main.savingsights + this.main.savenumber;
				}
			}
			bool flag14 = i < this.main.siderailmaterial.Length;
			if (flag14)
			{
				bool flag15 = this.main.siderailmaterial[i] != null && this.main.siderailmaterial[i].GetComponent<Renderer>().enabled;
				if (flag15)
				{
					this.main.savenumber = 1;
					this.main.savingsiderail = string.Empty + this.main.savingsiderail + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingsiderail = string.Empty + this.main.savingsiderail + this.main.savenumber;
				}
			}
			bool flag16 = i < this.main.toprailmaterial.Length;
			if (flag16)
			{
				bool flag17 = this.main.toprailmaterial[i] != null && this.main.toprailmaterial[i].GetComponent<Renderer>().enabled;
				if (flag17)
				{
					this.main.savenumber = 1;
					this.main.savingtoprail = string.Empty + this.main.savingtoprail + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingtoprail = string.Empty + this.main.savingtoprail + this.main.savenumber;
				}
			}
			bool flag18 = i < this.main.barrelmaterial.Length;
			if (flag18)
			{
				bool flag19 = this.main.barrelmaterial[i] != null && this.main.barrelmaterial[i].GetComponent<Renderer>().enabled;
				if (flag19)
				{
					this.main.savenumber = 1;
					this.main.savingbarrel = string.Empty + this.main.savingbarrel + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingbarrel = string.Empty + this.main.savingbarrel + this.main.savenumber;
				}
			}
		}
		PlayerPrefs.SetString("bodymaterialon", this.main.savingbody);
		PlayerPrefs.SetString("muzzlematerialon", this.main.savingmuzzle);
		PlayerPrefs.SetString("buttstockmaterialon", this.main.savingbuttstock);
		PlayerPrefs.SetString("handguardmaterialon", this.main.savinghandguard);
		PlayerPrefs.SetString("magazinematerialon", this.main.savingmagazine);
		PlayerPrefs.SetString("bottomrailmaterialon", this.main.savingbottomrail);
		PlayerPrefs.SetString("sightsmaterialon", this.main.savingsights);
		PlayerPrefs.SetString("siderailmaterialon", this.main.savingsiderail);
		PlayerPrefs.SetString("toprailmaterialon", this.main.savingtoprail);
		PlayerPrefs.SetString("barrelmaterialon", this.main.savingbarrel);
		// Each piece's colour is read from element 0 only. changecolor and changecolors paint
		// every element of a piece the same colour, so one sample stands for the whole piece,
		// apart from the body. Body elements 0, 1 and 3 share one colour, so element 0 is used
		// here.
		this.savecolor("body", this.main.bodymaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("muzzle", this.main.muzzlematerial[0].GetComponent<Renderer>().material.color);
		this.savecolor("handguard", this.main.handguardmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("magazine", this.main.magazinematerial[0].GetComponent<Renderer>().material.color);
		this.savecolor("bottomrail", this.main.bottomrailmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("sights", this.main.sightsmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("siderail", this.main.siderailmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("toprail", this.main.toprailmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("barrel", this.main.barrelmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("buttstock", this.main.buttstockmaterial[0].GetComponent<Renderer>().material.color);
		// The grip colour is kept apart from the body colour. bodypart 1 paints only
		// bodymaterial[2], so that element can differ from element 0.
		this.savecolor("grip", this.main.bodymaterial[2].GetComponent<Renderer>().material.color);
		PlayerPrefs.SetString("gunnumber", this.main.gunname);
		// The scene loads only after every PlayerPrefs write above. Moving this call earlier would
		// leave the next scene reading a partial build.
		register.ins.loadlevel(2);
	}
}
