/*
 * Plays WriteTicket once on KeeperCaracter02, then alternates. While AnimeCount_m is odd it holds
 * Idle for 16 counted frames; while it is even it crossfades to a random clip from the list.
 */
using UnityEngine;

public class KeeperControl02 : MonoBehaviour
{
	public GameObject objKeeper;
	public int AnimeCount_m;
	public int AnimeCount_s;
	public int Randam_no;
	/// <summary>
	/// Randam_no indexes this list, so an inspector value outside 0 to 19 throws when Update reads
	/// it.
	/// </summary>
	private string[] AnimeList =
		{
					"Running",
					"Walking",
					"Jump",
					"gunShooting",
					"investigate",
					"StrafeRight",
					"StrafeLeft",
					"Punch",
					"Uppercut",
					"attackIdle",
					"Kick",
					"Hit",
					"Salute",
					"WriteTicket",
					"Talking",
					"Dead",
					"Standup",
					"GunIdle",
					"Gunin",
					"Gunout"
		};
	
	void Start ()
	{
		objKeeper = GameObject.Find ("KeeperCaracter02");
	}
	
	void Update ()
	{
		if (AnimeCount_m == 0) {
			objKeeper.animation.Play ("WriteTicket");
			AnimeCount_m++;
		}
		if (!objKeeper.animation.IsPlaying ("WriteTicket")) {
			if (!objKeeper.animation.IsPlaying (AnimeList [Randam_no]) && AnimeCount_m % 2 != 0) {
				objKeeper.animation.CrossFade ("Idle");
				if (AnimeCount_s >= 15) {
					AnimeCount_m++;
					AnimeCount_s = 0;
				} else {
					AnimeCount_s++;
				}
			}
			if (!objKeeper.animation.IsPlaying ("Idle") && AnimeCount_m % 2 == 0) {
				Randam_no = Random.Range (0, AnimeList.Length);
				objKeeper.animation.CrossFade (AnimeList [Randam_no]);
				AnimeCount_m++;
				// Each new random clip places the model at a fixed x and y, with z drawn from -1.5
				// to 1.5 inclusive.
				objKeeper.transform.position = new Vector3(19.2718f,0.14045f,Random.Range(-1.5f,1.5f));
			}
		}
	}
}
