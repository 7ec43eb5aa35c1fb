// The levels that the game loads by name, built in code as Unity would load its scenes; art is
// blank placeholders (materials, sounds and animation clips are names only).
using UnityEngine;

public static class Levels
{
	public static void Register ()
	{
		Player.levels["MainMenu"] = MainMenu;
	}

	static void MainMenu ()
	{
		new GameObject("MainMenu").AddComponent<global::MainMenu>();
		new GameObject("MyGameManager") { tag = "MyGameManager" }.AddComponent<MyGameManager>();
	}
}
