/*
 * Shows one gun panel at a time. changegun hides every other active panel together with its buy,
 * price and build controls. For the chosen gun it shows either the buy button and price or the
 * build buttons, depending on the register's purchased value, and then sets the rarity image, the
 * background and the scroll gallery. The last choice is shown again when DeselectButton.onchanged
 * or purchaseprocess.onrefresh fires.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class selectgunmenu : MonoBehaviour {

	public Image background;
	public gundata[] guns;
	public Sprite[] raritysprites;
	public Image rarityimage;
	public horizontalgunscroll scrollobj;

	/// <summary>
	/// Panel shown at Start and shown again on a purchase refresh; starts at index 5.
	/// </summary>
	private int lastindex=5;

	void OnEnable(){
		DeselectButton.onchanged += changegun;
		purchaseprocess.onrefresh += refresh;
	}

	void OnDisable(){
		DeselectButton.onchanged -= changegun;
		purchaseprocess.onrefresh -= refresh;
	}

	void refresh(){
		changegun (lastindex);
	}

	// Use this for initialization
	void Start () {
		changegun (lastindex);
	}

	public void changegun(int index){
		lastindex = index;
		for(int i=0;i<guns.Length;i++){
		
			if(i!=index){
				// Only panels that are currently active are hidden.
				if(guns[i].parent.activeSelf){
			guns[i].buybutton.SetActive(false);
					guns[i].pricetext.gameObject.SetActive(false);
					for (int j=0;j<guns[i].buildbuttons.Length;j++){
					guns[i].buildbuttons[j].SetActive(false);
					}
					guns[i].parent.SetActive(false);
				}
			}else{
				guns[index].parent.SetActive (true);

				// A purchased value of 0 means the gun is not bought, so the buy button and price
				// show and the build buttons stay hidden.
				if(register.ins.registers[index].purchased==0){
						guns[index].buybutton.SetActive(true);
					guns[index].pricetext.gameObject.SetActive(true);
					for (int j=0;j<guns[i].buildbuttons.Length;j++){
						guns[i].buildbuttons[j].SetActive(false);
					}
						guns[index].pricetext.text=register.ins.registers[index].price;
				}else{
						guns[index].buybutton.SetActive(false);
					guns[index].pricetext.gameObject.SetActive(false);
					for(int j=0;j<guns[index].buildbuttons.Length;j++){
						guns[index].buildbuttons[j].SetActive(true);
						
					}
				}


				// Guns 1 and 5 hide the rarity image, although its sprite is still assigned.
				if(index==1 || index==5){
					rarityimage.enabled=false;
				}else{
					rarityimage.enabled=true;
				}
				rarityimage.sprite=raritysprites[register.ins.registers[index].rarity];
				background.sprite=null;
				// The purchased value indexes backgrnames, so each gun needs one background name
				// for each purchased value it can have.
				background.sprite=Resources.Load<Sprite>("selectgunbackgr/"+guns[index].backgrnames[register.ins.registers[index].purchased ]);
				// Gallery sprites are loaded by name from selectgunimages and handed to the scroll
				// as a single list.
				List<Sprite> sprtlist= new List<Sprite>();
				for(int j=0;j<guns[index].imagenames.Length;j++){
				sprtlist.Add(Resources.Load<Sprite>("selectgunimages/"+guns[index].imagenames[j]));
				}
				scrollobj.changegraphics(sprtlist);
			}

		}

	}

	[Serializable]
	public class gundata{

		public string gunname;
		public string[] imagenames;
		public string[] backgrnames;
		public GameObject parent;
		public GameObject buybutton;
		public Text pricetext;
		public GameObject[] buildbuttons;

	}

}
