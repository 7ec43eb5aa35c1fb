/*
 * Plays the first list entry once on KeeperCaracter03, then alternates between holding Idle and
 * crossfading into a random clip from the list, using the parity of AnimeCount_m as the phase.
 */
using UnityEngine;

public class KeeperControl03 : MonoBehaviour
{
	public GameObject objKeeper;
	public int AnimeCount_m;
	public int AnimeCount_s;
	public int Randam_no;
	private string[] AnimeList =
		{
					"Batting",
					"Disappointment",
					"Another_disappointment",
					"Exultant",
					"Hit_the_ball",
					"Another_idle",
					"Walk",
					"Run",
					"Slide"
		};
	
	void Start ()
	{
		objKeeper = GameObject.Find ("KeeperCaracter03");
	}
	
	void Update ()
	{
		if (AnimeCount_m == 0) {
			objKeeper.animation.Play (AnimeList [0]);
			AnimeCount_m++;
		}
		// Randam_no starts at 0, so the first Idle check also tests Batting, the clip used as the
		// intro; later picks can choose it again.
		if (!objKeeper.animation.IsPlaying (AnimeList [0])) {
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
			}
		}
	}
}
