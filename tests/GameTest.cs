// Runs the game as the example host does, one test at a time, each with its own PlayerPrefs file,
// English as the system language, the console captured and no ad-config server.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	protected GameTest ()
	{
		// Nothing listens there, so the ad flags are not fetched and stay 0.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:5089");
		MyGameManager.KK_SHOW_GAME_TITLE_a = MyGameManager.KK_SHOW_GAME_PLAY_a = MyGameManager.KK_SHOW_GAME_END_a = 0;
		MyGameManager.KK_SHOW_GAME_TITLE_i = MyGameManager.KK_SHOW_GAME_PLAY_i = MyGameManager.KK_SHOW_GAME_END_i = 0;
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		Console.SetOut(output);
	}

	protected int Count (string line) { return output.ToString().Split(line).Length - 1; }

	protected static void Run (params string[] lines) { foreach (string line in lines) Host.Run(line); }

	public void Dispose () { File.Delete(prefs); }
}
