/*
 * Sets a 60 fps target for play scenes. When the in-play ad flag is 1, it shows NendAdBanner1 on
 * Japanese systems and the AdMob manager's ad on all others.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {
    
    NendAdBanner gmNendAdBanner1;
	
	void Awake ()
	{
		Application.targetFrameRate = 60;
	}
	
	void Start ()
	{
        if (MyGameManager.KK_SHOW_GAME_PLAY_a == 1) {
            if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                gmNendAdBanner1 = NendUtils.GetBannerComponent("NendAdBanner1");
                gmNendAdBanner1.Show();
            }
            else
            {
                AdMobManager.instance.show();
            }
        }
        if (MyGameManager.KK_SHOW_GAME_PLAY_i == 1) {
        }
	}

}
