/*
 * Runs the stage-select screen. When the remote title flag is 1, it shows an ad: an icon ad if the
 * system language is Japanese, otherwise the AdMobManager ad. On start it hides the lock icon of
 * every stage whose previous stage has a saved best score of at least ClearScore. Each button
 * handler stores the chosen stage number in PlayerPrefs under GP_GameStageNo, loads that stage's
 * scene and hides the ad with the same language check.
 */
using UnityEngine;

public class SelectGame : MonoBehaviour
{
	private	NendAdIcon	gmNendAdIcon2;
		private	int	ClearScore = 100;
		private	int	MaxStageNo = 3;
	
	//-----------------------------------------
	void Awake()
	{
			// This setting is global, so the 30 fps cap also applies to every scene loaded
			// afterwards.
			Application.targetFrameRate = 30;	
	}
	
	// Use this for initialization
	void Start ()
	{
			int	i;

			if (MyGameManager.KK_SHOW_GAME_TITLE_a == 1) {
					if (Application.systemLanguage == SystemLanguage.Japanese) {
							gmNendAdIcon2 = NendUtils.GetIconComponent ("NendAdIcon2");
							gmNendAdIcon2.Show ();
					} else {
							AdMobManager.instance.show ();
					}
			}

			// Stage 1 has no lock. For example, i = 2 checks BestScoreOF1, and a score of 100 or
			// more deactivates LockIcon02, where D2 pads the number to two digits.
			for (i=2; i<=MaxStageNo; i++) {
					if (PlayerPrefs.GetInt ("BestScoreOF" + (i - 1)) >= ClearScore) {
							GameObject.Find ("LockIcon" + string.Format ("{0:D2}", i)).SetActive (false);
					}
			}
	}
	
	public void OnclickButtonHome()
	{
			Application.LoadLevel ("MainMenu");
			if (MyGameManager.KK_SHOW_GAME_TITLE_a == 1) {
					if (Application.systemLanguage == SystemLanguage.Japanese) {
							// The icon component is looked up again here instead of reusing the
							// one found in Start.
							gmNendAdIcon2 = NendUtils.GetIconComponent ("NendAdIcon2");
							gmNendAdIcon2.Hide ();
					} else {
							AdMobManager.instance.hide ();
					}
			}
	}
	
	//-----------------------------------------
	public void OnclickButton01()
	{
			PlayerPrefs.SetInt ("GP_GameStageNo" , 1 );
			Application.LoadLevel ("GamePLay01");
			if (MyGameManager.KK_SHOW_GAME_TITLE_a == 1) {
					if (Application.systemLanguage == SystemLanguage.Japanese) {
							gmNendAdIcon2 = NendUtils.GetIconComponent ("NendAdIcon2");
							gmNendAdIcon2.Hide ();
					} else {
							AdMobManager.instance.hide ();
					}
			}
	}	
	public void OnclickButton02()
	{
			// This is the same rule that hides the lock icon in Start. Below 100, the tap does
			// nothing and no ad is hidden.
			if (PlayerPrefs.GetInt ("BestScoreOF1") >= ClearScore) {
					PlayerPrefs.SetInt ("GP_GameStageNo" , 2 );
					Application.LoadLevel ("GamePLay02");
					if (MyGameManager.KK_SHOW_GAME_TITLE_a == 1) {
							if (Application.systemLanguage == SystemLanguage.Japanese) {
									gmNendAdIcon2 = NendUtils.GetIconComponent ("NendAdIcon2");
									gmNendAdIcon2.Hide ();
							} else {
									AdMobManager.instance.hide ();
							}
					}
			}
	}

	public void OnclickButton03()
	{
			// Stage 3 needs stage 2's saved best score to reach ClearScore.
			if (PlayerPrefs.GetInt ("BestScoreOF2") >= ClearScore) {
					PlayerPrefs.SetInt ("GP_GameStageNo", 3 );
					Application.LoadLevel ("GamePLay03");
					if (MyGameManager.KK_SHOW_GAME_TITLE_a == 1) {
							if (Application.systemLanguage == SystemLanguage.Japanese) {
									gmNendAdIcon2 = NendUtils.GetIconComponent ("NendAdIcon2");
									gmNendAdIcon2.Hide ();
							} else {
									AdMobManager.instance.hide ();
							}
					}
			}
	}
	//-----------------------------------------
}
