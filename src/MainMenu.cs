/*
 * Runs the title screen. It sets the UI language from the system language and signs the player in
 * to the platform's social service. Update shows the title ad once, and the buttons start play,
 * open the leaderboard or open a store page. KK_SHOW_FLAG keeps the ad from being shown again each
 * frame, and the play button hides the ad when it loads SelectGame.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	bool KK_SHOW_FLAG;
    NendAdIcon gmNendAdIcon1;
	
	void Awake ()
	{
		Application.targetFrameRate = 30;

		// Six languages are mapped explicitly; every other system language falls back to English.
		if (Application.systemLanguage == SystemLanguage.Japanese) {
			Localization.language = "Japanese";
		} else if (Application.systemLanguage == SystemLanguage.Chinese) {
			Localization.language = "Chinese";
		} else if (Application.systemLanguage == SystemLanguage.Korean) {
			Localization.language = "Korean";
		} else if (Application.systemLanguage == SystemLanguage.Turkish) {
			Localization.language = "Turkish";
		} else if (Application.systemLanguage == SystemLanguage.Spanish) {
			Localization.language = "Spanish";
		} else if (Application.systemLanguage == SystemLanguage.Russian) {
			Localization.language = "Russian";
		} else {
			Localization.language = "English";
		}
	}

	void Start ()
	{
		// The sign-in result goes only to ProcessAuthentication, which logs it; nothing else here
		// waits on sign-in.
		Social.localUser.Authenticate(ProcessAuthentication);
	}

	void Update()
    {
		
		// This check repeats every frame until either title flag is 1; setting KK_SHOW_FLAG then
		// stops it.
		if (!KK_SHOW_FLAG) {
            if (MyGameManager.KK_SHOW_GAME_TITLE_a == 1) {
                if (Application.systemLanguage == SystemLanguage.Japanese)
                {
                    gmNendAdIcon1 = NendUtils.GetIconComponent("NendAdIcon1");
                    gmNendAdIcon1.Show();
                }
                else
                {
                    AdMobManager.instance.show();
                }
                KK_SHOW_FLAG = true;
            }
            if (MyGameManager.KK_SHOW_GAME_TITLE_i == 1) {
				KK_SHOW_FLAG = true;
            }
		
		}
		
    }
	
	private static void ProcessAuthentication(bool success)
	{
        if (success) {
            Debug.Log("Authenticated, checking achievements");
        } else {
            Debug.Log("Failed to authenticate");
        }
	}
	
	public void OnclickButtonPlay()
	{
		Application.LoadLevel("SelectGame");
		if (MyGameManager.KK_SHOW_GAME_TITLE_a == 1) {
            if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                gmNendAdIcon1 = NendUtils.GetIconComponent("NendAdIcon1");
                gmNendAdIcon1.Hide();
            }
            else
            {
                AdMobManager.instance.hide();
            }
			// Setting the flag here keeps Update from showing the ad again while this scene
			// remains loaded.
			KK_SHOW_FLAG = true;
        }
        if (MyGameManager.KK_SHOW_GAME_TITLE_i == 1) {
			KK_SHOW_FLAG = true;
        }
	}
	
	public void OnclickiOS_ReaderBoardButton()
	{
		// Shows the default leaderboard UI of the active social platform.
		Social.ShowLeaderboardUI();
	}

	public void OnclickButtonRecommendedApp()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample.Studio&hl=ja");
	}
}
