/*
 * Handles the pause menu. Pausing sets the time scale to 0 and swaps the pause button under the
 * Buttons object for the home and resume buttons. Resuming reverses both steps. Home restores
 * time, loads the main menu and hides the gameplay banner when its flag is 1.
 */
using UnityEngine;

public class pauseControl : MonoBehaviour {

		/// <summary>
		/// Stops a second pause until resume sets it back to true.
		/// </summary>
		bool canPaused = true;

		public void OnclickButtonPause() {
						if (canPaused) {
								canPaused = false;
								Time.timeScale = 0;
								GameObject obj = GameObject.Find ("Buttons");
				obj.transform.Find ("ButtonPouse").gameObject.SetActive (false);
				obj.transform.Find ("ButtonHome").gameObject.SetActive (true);
				obj.transform.Find ("ButtonResume").gameObject.SetActive (true);
						}

		}		

		public void OnclickButtonHome()
		{
				// Time.timeScale is global, so it must be reset here or the main menu would open
				// frozen.
				Time.timeScale = 1f;
				Application.LoadLevel ("MainMenu");
				
				if (MyGameManager.KK_SHOW_GAME_PLAY_a == 1) {
						if (Application.systemLanguage == SystemLanguage.Japanese) {
								NendAdBanner gmNendAdBanner1;
								gmNendAdBanner1 = NendUtils.GetBannerComponent ("NendAdBanner1");
								gmNendAdBanner1.Hide ();
						} else {
								AdMobManager.instance.hide ();
						}
				}
		}

		public void OnclickButtonResume() {
								GameObject obj = GameObject.Find ("Buttons");
								obj.transform.Find ("ButtonPouse").gameObject.SetActive (true);
								obj.transform.Find ("ButtonHome").gameObject.SetActive (false);
								obj.transform.Find ("ButtonResume").gameObject.SetActive (false);
								Time.timeScale = 1f;
								canPaused = true;
				}

}
