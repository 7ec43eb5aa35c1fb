// Stand-in for Unity's Social API (the game service and its sign-in are not rebuilt): each call
// prints what it did; there is no account here, so sign-in fails.
using System;

namespace UnityEngine
{
	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();

		public static void ShowLeaderboardUI () { Console.WriteLine("Social: leaderboard shown"); }
	}

	public class LocalUser
	{
		public void Authenticate (Action<bool> callback)
		{
			Console.WriteLine("Social: sign-in failed, no account here");
			callback(false);
		}
	}
}
