using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
	[Theory]
	[InlineData("en_US.UTF-8", "English", "AdMob: banner")]
	[InlineData("ja_JP.UTF-8", "Japanese", "NendAdIcon NendAdIcon1:")]
	public void TitlePicksTheLanguageSignsInShowsItsAdOnceAndPlayOpensStageSelect (string lang, string language, string ad)
	{
		Environment.SetEnvironmentVariable("LANG", lang);
		Host.Start();
		Assert.Equal(language, Localization.language);
		MyGameManager.KK_SHOW_GAME_TITLE_a = 1;
		Run("wait 1", "click OnclickiOS_ReaderBoardButton", "click OnclickButtonRecommendedApp");
		Assert.Equal(1, Count(ad + " shown"));
		Assert.Contains("Failed to authenticate", output.ToString());
		Assert.Contains("Social: leaderboard shown", output.ToString());
		Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=Sample.Studio&hl=ja", output.ToString());
		Run("click OnclickButtonPlay");
		Assert.Equal("SelectGame", Application.loadedLevelName);
		Assert.Contains(ad + " hidden", output.ToString());
	}

	[Fact]
	public void StartUpLoadsTheBestScoreAndFetchesTheAdFlags ()
	{
		PlayerPrefs.SetInt("BestScore", 120);
		HttpClient.DefaultProxy = new WebProxy(AdConfigServer());
		Host.Start();
		Run("wait 0.1");
		Assert.Equal(120, MyGameManager.BestScore);
		Assert.Equal(new long[] { 1, 1, 1, 0, 0, 0 }, Flags());
	}

	[Fact]
	public void AFailedFetchLogsTheErrorAndLeavesTheFlagsAtZero ()
	{
		Host.Start();
		Run("wait 0.1");
		Assert.Contains("Error: www (get json) error : Connection refused", output.ToString());
		Assert.Equal(new long[6], Flags());
	}

	[Fact]
	public void ASecondManagerArrivingWithTheTitleDestroysItself ()
	{
		Host.Start();
		GameObject first = GameObject.Find("MyGameManager");
		Run("level MainMenu");
		Assert.Same(first, Assert.Single(GameObject.FindGameObjectsWithTag("MyGameManager")));
	}

	static long[] Flags ()
	{
		return new[] { MyGameManager.KK_SHOW_GAME_TITLE_a, MyGameManager.KK_SHOW_GAME_PLAY_a, MyGameManager.KK_SHOW_GAME_END_a,
			MyGameManager.KK_SHOW_GAME_TITLE_i, MyGameManager.KK_SHOW_GAME_PLAY_i, MyGameManager.KK_SHOW_GAME_END_i };
	}

	// The ad-config stand-in server, started once in this process; returns its address.
	static string AdConfigServer ()
	{
		const string url = "http://127.0.0.1:5090";
		new Thread(() => Assembly.Load("AdConfig").EntryPoint.Invoke(null, new object[] { new[] { "--urls", url } })) { IsBackground = true }.Start();
		for (int i = 0; i < 100; i++, Thread.Sleep(100)) {
			try { new TcpClient("127.0.0.1", 5090).Dispose(); break; } catch (SocketException) { }
		}
		return url;
	}
}
