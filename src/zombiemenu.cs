/*
 * Shows the zombie mode menu. Guns whose register level is at or below the player's level are
 * shown unlocked, and the menu displays kills, level, experience and prestige. Prestige can be
 * raised only below 5 and above level 24; raising it resets level and experience, reports an
 * achievement, and saves all three values to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class zombiemenu : MonoBehaviour {

	public zombiegundata[] guns;
	public Text leveltext;
	public Sprite[] prestigeimages;
	public Image prestigeimage;
	public Image levelbar;
	public Text totalkillnum;
	public Image resetprestige;
	// Use this for initialization
	void Start () {

		for(int i=0;i<guns.Length;i++){
			
			// A gun unlocks when its required level is at or below the player's level.
			if(register.ins.registers[guns[i].gunnumber].level<=register.ins.level){

				guns[i].img.sprite=guns[i].unlockedimage;
				guns[i].banner.enabled=false;
				guns[i].locked.enabled=false;
			}
			
		}
		totalkillnum.text = string.Empty + register.ins.totalkill;
		refreshprestige ();
		// The reset image stays hidden unless the player could call addprestige now.
		if (register.ins.prestige < 5 && register.ins.level > 24) {
			resetprestige.enabled=true;
		}
		
	}

	public void addprestige(){
		if (register.ins.prestige >= 5 || register.ins.level <= 24) {
			return;
		}
		// Prestige tops out at 5, so prestigeimages needs entries up to index 5.
		register.ins.prestige++;
		register.ins.level = 1;
		register.ins.experience = 0;
		gamecenter.ins.registerachievement (register.ins.prestige);
		refreshprestige ();
	}

	private void refreshprestige(){
		leveltext.text = string.Empty + register.ins.level;
		totalkillnum.text=string.Empty+register.ins.totalkill;
		// Each level needs level*50 experience: at level 3 with 75 experience the bar is half
		// full.
		levelbar.fillAmount = register.ins.experience / (register.ins.level*50f);
		prestigeimage.sprite = prestigeimages [register.ins.prestige];

		PlayerPrefs.SetInt ("level",register.ins.level );
		PlayerPrefs.SetInt ("prestige",register.ins.prestige);
		PlayerPrefs.SetInt ("experience", register.ins.experience);

	}

	public void achievements(){
		gamecenter.ins.achs ();
	}
	public void leaderboards(){
		gamecenter.ins.ldbs ();
	}
	public void loadzombierack(){
		// The flag is set before loading scene 3.
		PlayerPrefs.SetInt ("zombiemenu",1);

		register.ins.loadlevel (3);
	}

	[System.Serializable]
	public class zombiegundata{
		public Sprite unlockedimage;
		public int gunnumber;
		public Image img;
		public Image locked;
		public Image banner;
	}


}
