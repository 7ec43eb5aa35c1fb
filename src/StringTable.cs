/*
 * Fixed message-board text for the game-select screen; each message number has a Japanese (_jp)
 * and an English (_en) constant.
 */
using UnityEngine;

public static class StringTable {
	// 1. 画面用
	public const string ST_SelectGame_MessageBoard_01_jp = "Game01から順番にクリアしてください。";
	public const string ST_SelectGame_MessageBoard_02_jp = "※クリア条件は250スコア以上";
	public const string ST_SelectGame_MessageBoard_03_jp = "エラーメッセージ予定";

	public const string ST_SelectGame_MessageBoard_01_en = "From Game01 turn clear.";
	public const string ST_SelectGame_MessageBoard_02_en = "Clear criteria are more than 100 scores";
	/// <summary>
	/// This English third message is empty.
	/// </summary>
	public const string ST_SelectGame_MessageBoard_03_en = "";
}
