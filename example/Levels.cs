// The levels that the game loads by name, built in code as Unity would load its scenes; art is
// blank placeholders (materials, sounds and animation clips are names only).
using UnityEngine;

public static class Levels
{
	public static void Register ()
	{
		Player.levels["MainMenu"] = MainMenu;
		Player.levels["SelectGame"] = SelectGame;
		for (int i = 1; i <= 3; i++) {
			int stage = i;
			Player.levels["GamePLay0" + stage] = () => GamePlay(stage);
		}
		Player.levels["GameEnd"] = GameEnd;
	}

	static void MainMenu ()
	{
		new GameObject("MainMenu").AddComponent<global::MainMenu>();
		new GameObject("MyGameManager") { tag = "MyGameManager" }.AddComponent<MyGameManager>();
	}

	static void SelectGame ()
	{
		new GameObject("SelectGame").AddComponent<global::SelectGame>();
		new GameObject("LockIcon02");
		new GameObject("LockIcon03");
	}

	static void GamePlay (int stage)
	{
		new GameObject("GamePlay").AddComponent<global::GamePlay>();
	}

	static void GameEnd ()
	{
		new GameObject("GameEnd").AddComponent<global::GameEnd>();
		for (int i = 1; i <= 3; i++) new GameObject("Label_ScoreBoard" + i).AddComponent<UILabel>();
	}
}
