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

	static GameTest () { HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:5089"); }

	protected GameTest ()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		Console.SetOut(output);
	}

	protected static void Run (params string[] lines) { foreach (string line in lines) Host.Run(line); }

	public void Dispose () { File.Delete(prefs); }
}
