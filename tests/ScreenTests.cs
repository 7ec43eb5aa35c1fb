using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
	[Theory]
	[InlineData(99, false)]
	[InlineData(100, true)]
	public void AStageUnlocksWhenThePreviousStagesBestReaches100 (int best, bool unlocked)
	{
		PlayerPrefs.SetInt("BestScoreOF1", best);
		Host.Start();
		Run("level SelectGame", "click OnclickButton03");
		Assert.Equal(unlocked, GameObject.Find("LockIcon02") == null);
		Assert.NotNull(GameObject.Find("LockIcon03"));
		Assert.Equal("SelectGame", Application.loadedLevelName);
		Run("click OnclickButton02");
		Assert.Equal(unlocked ? "GamePLay02" : "SelectGame", Application.loadedLevelName);
		Assert.Equal(unlocked ? 2 : 0, PlayerPrefs.GetInt("GP_GameStageNo"));
	}

	[Fact]
	public void StageSelectShowsItsAdAndItsButtonsHideIt ()
	{
		Host.Start();
		MyGameManager.KK_SHOW_GAME_TITLE_a = 1;
		Run("level SelectGame", "click OnclickButtonHome");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Run("level SelectGame", "click OnclickButton01");
		Assert.Equal("GamePLay01", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("GP_GameStageNo"));
		Assert.Equal(2, Count("AdMob: banner hidden"));
	}

	[Fact]
	public void APlayLevelRunsAt60AndShowsThePlayBanner ()
	{
		Host.Start();
		MyGameManager.KK_SHOW_GAME_PLAY_a = 1;
		Run("level GamePLay01");
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(1, Count("AdMob: banner shown"));
	}

	[Fact]
	public void EndScreenShowsTheScoresAndLeadsToPlayAgainOrHome ()
	{
		PlayerPrefs.SetInt("GP_GameStageNo", 2);
		PlayerPrefs.SetString("LastGameScore", "40");
		PlayerPrefs.SetInt("BestScoreOF2", 130);
		Host.Start();
		MyGameManager.KK_SHOW_GAME_END_a = 1;
		Run("level GameEnd");
		Assert.Equal(new[] { "Stage : 2", "40", "BestScore : 130" }, Enumerable.Range(1, 3).Select(i => GameObject.Find("Label_ScoreBoard" + i).GetComponent<UILabel>().text));
		Run("click OnclickButtonPlayAgain");
		Assert.Equal("GamePLay02", Application.loadedLevelName);
		Run("level GameEnd", "click OnclickButtonHome");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(2, Count("AdMob: banner shown"));
		Assert.Equal(2, Count("AdMob: banner hidden"));
	}
}
