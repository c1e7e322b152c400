using UnityEngine;

// Game Center through the engine's Social API: signs the player in at start, opens the
// achievements and the leaderboard, and reports prestige achievements.
public class gamecenter : MonoBehaviour {

	public static gamecenter ins;

	void Awake () {
		ins = this;
	}

	void Start () {
		Social.localUser.Authenticate(ok => { });
	}

	public void achs () {
		if (Social.localUser.authenticated) Social.ShowAchievementsUI();
	}

	public void ldbs () {
		if (Social.localUser.authenticated) Social.ShowLeaderboardUI();
	}

	// Reaching prestige p completes achievement "prestige"+p (a placeholder id: the code names none).
	public void registerachievement (int prestige) {
		if (Social.localUser.authenticated) Social.ReportProgress("prestige" + prestige, 100.0, ok => { });
	}
}
