using UnityEngine;

public class ballControl : MonoBehaviour
{
	private AudioSource sound01;
	public Transform ballTransform;
	public GameObject forceObject;
	public GameObject explosionEffect;
	private float timeDiff;
	private float timeDiff2;
	public bool canRotate = true;
	public float rotationSpeed = 50f;
	private bool played;
	public GameObject ballIncrement;

	void Start ()
	{
		ballTransform = transform;
		
		AudioSource[] sounds = GameObject.Find("Keepers").GetComponents<AudioSource>();
		sound01 = sounds[0];
	}
	
	/// <summary>
	/// The score is read from Score_2 before the scene changes, since that object belongs to this
	/// level, and kept as the stage's best and the overall best when it beats them.
	/// </summary>
	void endGameShowBestScore(){
				Destroy (gameObject);
				Debug.Log("endGameShowBestScore : ball is destroyed");
		PlayerPrefs.SetString("LastGameScore", GameObject.Find("Score_2").GetComponent<TextMesh>().text);
		int score = int.Parse(PlayerPrefs.GetString("LastGameScore"));
		string stageBest = "BestScoreOF" + PlayerPrefs.GetInt("GP_GameStageNo");
		if (score > PlayerPrefs.GetInt(stageBest)) {
			PlayerPrefs.SetInt(stageBest, score);
		}
		if (score > MyGameManager.BestScore) {
			MyGameManager.SetBestScore(score);
		}
				Application.LoadLevel ("GameEnd");

		if (MyGameManager.KK_SHOW_GAME_PLAY_a == 1) {
			if (Application.systemLanguage == SystemLanguage.Japanese) {
				NendAdBanner nABanner = NendUtils.GetBannerComponent("NendAdBanner1");
				nABanner.Hide();
			} else {
				AdMobManager.instance.hide();
			}
		}
	}

	/// <summary>
	/// The end screen waits only for a ball leaving view once the count is zero or below; earlier
	/// balls are just destroyed.
	/// </summary>
	void OnBecameInvisible() {
//		 to know until balls end
		if(touchControl.ballCount <= 0){

			// 3 second after instantiate
			Invoke("endGameShowBestScore", 3);
		}else{

			Destroy (gameObject);
			Debug.Log("OnBecameInvisible : ball is destroyed");
		}
	}
	
	void OnCollisionEnter (Collision collision)
	{
	//	@object :	  コリジョン判定
	//	@	param:		  1.衝突対象
	//	@	return:	   なし

		string hit = collision.gameObject.name;
		bool firstHit = !played;

		// hit spec
		if (played == false) {
						// Cans count only left of x 25 and targets only right of it; exactly 25
						// counts as neither.
						if (this.transform.position.x < 25f) {
								if (hit.Contains ("can") || hit.Contains ("Can")) {
										played = true;
										audio.Play (); // when collison ball occure sound
										sound01.PlayOneShot (sound01.clip);
								}
						}
				}
		if (played == false) {
				if (this.transform.position.x > 25f) {
					if (hit.Contains ("arget")) {
							played = true;
							audio.Play ();	// when collison ball occure sound
							sound01.PlayOneShot (sound01.clip);
						}
				}
	}
	
		if(hit.Contains("explosive")){
			// timeDiff starts at 0, so no blast can happen in the level's first 2 seconds; later,
			// hits within 2 seconds of the last blast are ignored.
			if(Time.timeSinceLevelLoad - timeDiff > 2.0f){ // if you didnt hit bottle with 2 seconds
				Instantiate(forceObject, transform.position, transform.rotation);
				Instantiate(explosionEffect, transform.position, transform.rotation);
				timeDiff = Time.timeSinceLevelLoad;
			}
		}else if(hit.Contains("extra")){
			// Same 2-second spacing for bonus balls, kept per ball in timeDiff2.
			if(Time.timeSinceLevelLoad - timeDiff2 > 2.0f){ // if you didnt hit bottle with 2 seconds
				touchControl.ballCount++;
				timeDiff2 = Time.timeSinceLevelLoad;
				GameObject t = Instantiate(ballIncrement) as GameObject;
				Destroy(t, 1);
				// play sound only once
				if (played == false) {
					if (this.transform.position.x < 25f) {
						played = true;
						audio.Play (); // when collison ball occure sound
						sound01.PlayOneShot (sound01.clip);
					}
				}
			}
		}

		// A ball's first hit scores 10.
		if (firstHit && played) {
			TextMesh score = GameObject.Find("Score_2").GetComponent<TextMesh>();
			score.text = (int.Parse(score.text) + 10).ToString();
		}
	}
}
