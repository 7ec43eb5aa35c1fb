using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
	// A drag of 256 pixels up is 4 world units: a force that the rules leave as it is.
	const string Throw = "drag 480 100 480 356";

	public PlayTests ()
	{
		PlayerPrefs.SetInt("GP_GameStageNo", 1);
		Host.Start();
		Run("level GamePLay01");
	}

	static GameObject[] Balls () { return Player.Objects().Where(g => g.GetComponent<ballControl>() != null).ToArray(); }

	static string Text (string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

	static string First (string prefix) { return Player.Objects().First(g => g.name.StartsWith(prefix)).name; }

	[Fact]
	public void ADragThrowsTheWaitingBallSpaceThrowsAgainAndThreeFingersRestart ()
	{
		Run(Throw, "wait 0.1");
		Assert.Equal("Ball : 24", Text("BallLeft"));
		Assert.Equal(40f, Balls()[0].rigidbody.velocity.x, 3);
		Assert.Equal(1.8f, Time.timeScale);
		Assert.Equal(-9.6f, Physics.gravity.y);
		Assert.Equal(2, Balls().Length);
		Run("space", "wait 0.1");
		Assert.Equal("Ball : 23", Text("BallLeft"));
		Run("touch 3", "wait 0.1");
		Assert.Equal("Ball : 25", Text("BallLeft"));
		Assert.Single(Balls());
		// The last ball, once thrown, is not pushed again; a bonus won after it comes at the next drag.
		touchControl.ballCount = 0;
		Run(Throw, "wait 0.1", Throw, "space");
		Assert.Equal(40f, Balls().Single().rigidbody.velocity.x, 3);
		Assert.Equal(3, Count("sound touchControl: throw"));
		touchControl.ballCount = 1;
		Run(Throw);
		Assert.Equal(2, Balls().Length);
		Assert.Equal(40f, Balls()[0].rigidbody.velocity.x, 3);
	}

	[Theory]
	[InlineData(32, 0f)]     // 0.5, boosted to 0.7: too weak to throw
	[InlineData(192, 42f)]   // 3.0, boosted by 1.4
	[InlineData(288, 36f)]   // 4.5, damped by 0.8
	[InlineData(320, 45f)]   // 5.0, damped by 0.9
	public void TheForceRulesShapeTheImpulse (int pixels, float impulse)
	{
		Run("drag 480 100 480 " + (100 + pixels));
		Assert.Equal(impulse, Balls()[0].rigidbody.velocity.x, 3);
		Assert.Equal(impulse == 0f ? 25 : 24, touchControl.ballCount);
	}

	[Fact]
	public void PauseStopsThrowingUntilResumeAndHomeLeaves ()
	{
		Run("click OnclickButtonPause", Throw);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, Balls()[0].rigidbody.velocity.x);
		Assert.Equal(new[] { "ButtonHome", "ButtonResume" }, GameObject.Find("Buttons").GetComponentsInChildren<Transform>().Skip(1).Where(t => t.gameObject.activeSelf).Select(t => t.name));
		Run("click OnclickButtonResume");
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(GameObject.Find("ButtonPouse"));
		Assert.Null(GameObject.Find("ButtonHome"));
		Run("click OnclickButtonPause", "click OnclickButtonHome");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Theory]
	[InlineData("can")]
	[InlineData("target")]
	public void ABallsFirstHitPlaysTheSoundsAndScores10 (string prefix)
	{
		Run(Throw, "hit " + First(prefix), "hit " + First(prefix));
		Assert.Equal("10", Text("Score_2"));
		Assert.Equal(1, Count("sound ball: ball"));
		Assert.Equal(1, Count("sound Keepers: keeper"));
	}

	[Fact]
	public void BlastsAndExtraBallsComeAtMostOnceIn2Seconds ()
	{
		GameObject.Find(First("can0")).name = "explosive";
		GameObject.Find(First("can0")).name = "extra";
		Run(Throw, "hit explosive", "wait 1.2", "hit explosive", "hit explosive", "hit extra", "hit extra");
		Assert.Single(Player.Objects(), g => g.name == "explosion");
		Assert.Single(Player.Objects(), g => g.name == "force");
		Assert.Single(Player.Objects(), g => g.name == "+1");
		Assert.Equal(25, touchControl.ballCount);
		Run("wait 1.2", "hit explosive");
		Assert.Equal(2, Player.Objects().Count(g => g.name == "explosion"));
		Assert.DoesNotContain(Player.Objects(), g => g.name == "+1");
	}

	[Theory]
	[InlineData(5, 20)]
	[InlineData(30, 30)]
	public void TheRoundEnds3sAfterTheLastBallLeavesAndKeepsABeatenBest (int best, int kept)
	{
		PlayerPrefs.SetInt("BestScoreOF1", best);
		PlayerPrefs.SetInt("BestScore", best);
		Host.Start();
		MyGameManager.KK_SHOW_GAME_PLAY_a = 1;
		Run("level GamePLay01");
		Run(Throw, "hit " + First("can"), "out", "wait 2");
		Assert.Single(Balls());
		Assert.Equal("GamePLay01", Application.loadedLevelName);
		Run(Throw, "hit " + First("can"));
		touchControl.ballCount = 0;
		Run("out", "wait 1.5");
		Assert.Equal("GamePLay01", Application.loadedLevelName);
		Run("wait 0.2");
		Assert.Equal("GameEnd", Application.loadedLevelName);
		Assert.Equal("20", PlayerPrefs.GetString("LastGameScore"));
		Assert.Equal(kept, PlayerPrefs.GetInt("BestScoreOF1"));
		Assert.Equal(kept, PlayerPrefs.GetInt("BestScore"));
		Assert.Contains("AdMob: banner hidden", output.ToString());
	}

	[Fact]
	public void TwoCansBecomeExplosiveAndExtra ()
	{
		Transform[] cans = GameObject.Find("Cans").GetComponentsInChildren<Transform>();
		Assert.Equal("extra", cans.Single(t => t.name == "extra").renderer.material.name);
		Assert.All(cans.Where(t => t.name == "explosive"), t => Assert.Equal("explosive", t.renderer.material.name));
		Assert.InRange(cans.Count(t => t.name == "explosive" || t.name == "extra"), 1, 2);
		Assert.Null(GameObject.Find("Cans").GetComponent<ExplosiveCanRenamer>());
	}

	[Theory]
	[InlineData(1, "GSP_GoalKick", "GSP_MoveSquatLeft")]
	[InlineData(2, "WriteTicket", "Idle")]
	[InlineData(3, "Batting", "Idle")]
	public void AKeeperPlaysItsOpeningClipThenIdleAndRandomClipsInTurn (int stage, string opening, string idle)
	{
		Run("level GamePLay0" + stage);
		Animation keeper = GameObject.Find("KeeperCaracter0" + stage).animation;
		Assert.True(keeper.IsPlaying(opening));
		Run("wait 1.1");
		Assert.True(keeper.IsPlaying(idle));
		Run("wait 1");
		Assert.True(keeper.isPlaying && !keeper.IsPlaying(idle));
	}
}
