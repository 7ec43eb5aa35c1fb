/*
 * Drives KeeperCaracter01 through legacy animations. It plays a goal kick once, then alternates
 * between holding a squat loop and crossfading into a random clip from the list.
 */
using UnityEngine;

public class KeeperControl01 : MonoBehaviour
{
	public GameObject objKeeper;
	public int AnimeCount_m;
	public int AnimeCount_s;
	public int Randam_no;
	private string[] AnimeList =
		{
				"GSP_SaveOverhead",
				"GSP_SaveAerialLeft",
				"GSP_SaveAerialRight",
				"GSP_SaveMidAir1",
				"GSP_SaveMidAir2",
				"GSP_Throw",
				"GSP_AnotherThrow"
		};

	void Start ()
	{
		objKeeper = GameObject.Find ("KeeperCaracter01");
	}
	
	void Update ()
	{
		// The parity of AnimeCount_m is the phase: odd holds the squat loop, even picks a new
		// random clip, and 0 is the one-time intro.
		if (AnimeCount_m == 0) {
			objKeeper.animation.Play ("GSP_GoalKick");
			AnimeCount_m++;
		}
		if (!objKeeper.animation.IsPlaying ("GSP_GoalKick")) {
			if (!objKeeper.animation.IsPlaying (AnimeList [Randam_no]) && AnimeCount_m % 2 != 0) {
				objKeeper.animation.CrossFade ("GSP_MoveSquatLeft");
				// After 16 counted frames (AnimeCount_s from 0 to 15), the counter resets and the
				// phase turns even.
				if (AnimeCount_s >= 15) {
					AnimeCount_m++;
					AnimeCount_s = 0;
				} else {
					AnimeCount_s++;
				}
			}
			if (!objKeeper.animation.IsPlaying ("GSP_MoveSquatLeft") && AnimeCount_m % 2 == 0) {
				Randam_no = Random.Range (0, AnimeList.Length);
				objKeeper.animation.CrossFade (AnimeList [Randam_no]);
				AnimeCount_m++;
			}
		}
	}
}
