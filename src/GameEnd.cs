/*
 * Drives the end-of-game screen. It shows an ad when the end-screen flag is set and fills three
 * labels from the saved stage number and scores. Its buttons hide the ad and load either the main
 * menu or the saved stage again. The stage number read in Start stays in a field so that
 * play-again can build the scene name.
 */
using UnityEngine;

public class GameEnd : MonoBehaviour {
    
    NendAdBanner gmNendAdBanner2;
    NendAdIcon gmNendAdIcon3;
	NendAdBanner gmNendAdBanner3;
    
    int GameStageNo;
	
	void Awake ()
	{
		Application.targetFrameRate = 30;
		
	}
	
	void Start () {
		
        // On Japanese systems the NendAdBanner2 banner is used; every other language uses the
        // shared AdMob manager.
        if (MyGameManager.KK_SHOW_GAME_END_a == 1) {
            if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                gmNendAdBanner2 = NendUtils.GetBannerComponent("NendAdBanner2");
                gmNendAdBanner2.Show();
            }
            else
            {
                AdMobManager.instance.show();
            }
        }
        if (MyGameManager.KK_SHOW_GAME_END_i == 1) {
        }
		
        GameStageNo = PlayerPrefs.GetInt("GP_GameStageNo");
        string LastGameScore = PlayerPrefs.GetString("LastGameScore");
		// Best scores are stored per stage under a prefix plus the stage number, so stage 3 reads
		// BestScoreOF3; a missing key yields 0.
		int BestScore = PlayerPrefs.GetInt("BestScoreOF" + GameStageNo);
		GameObject.Find("Label_ScoreBoard1").GetComponent<UILabel>().text = "Stage : " + GameStageNo;
		GameObject.Find("Label_ScoreBoard2").GetComponent<UILabel>().text = LastGameScore;
		GameObject.Find("Label_ScoreBoard3").GetComponent<UILabel>().text = "BestScore : " + BestScore;
		
	}

    public void OnclickButtonHome() {
		
        Application.LoadLevel("MainMenu");
		
        if (MyGameManager.KK_SHOW_GAME_END_a == 1) {
            if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                gmNendAdBanner2 = NendUtils.GetBannerComponent("NendAdBanner2");
                gmNendAdBanner2.Hide();
            }
            else
            {
                AdMobManager.instance.hide();
            }
        }
        if (MyGameManager.KK_SHOW_GAME_END_i == 1) {
        }
		
    }
	
	public void OnclickButtonPlayAgain() {
		
		// Time scale carries across scene loads, so it is reset to 1 here to clear any earlier
		// pause or slowdown.
		Time.timeScale = 1.0f;
        // D2 pads the stage number to two digits, so stage 3 loads GamePLay03.
        Application.LoadLevel("GamePLay" + string.Format("{0:D2}",GameStageNo));
		
        if (MyGameManager.KK_SHOW_GAME_END_a == 1) {
            if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                gmNendAdBanner2 = NendUtils.GetBannerComponent("NendAdBanner2");
                gmNendAdBanner2.Hide();
            }
            else
            {
                AdMobManager.instance.hide();
            }
        }
        if (MyGameManager.KK_SHOW_GAME_END_i == 1) {
        }
		
	}


}
