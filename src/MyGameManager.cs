/*
 * Keeps one manager alive across scene loads, reads the saved best score, and on start downloads a
 * JSON document whose six integer fields fill the static KK_SHOW_* flags. The other scripts
 * compare these flags with 1 to decide whether to show or hide ads. Because the fields are static,
 * they are shared by every script. They stay 0 until the download finishes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;

public class MyGameManager : MonoBehaviour {
	
		protected static MyGameManager	instance;
		public static bool	AudioSwich_ONOFF = true;
		public static long KK_SHOW_GAME_TITLE_a;
		public static long KK_SHOW_GAME_PLAY_a;
		public static long KK_SHOW_GAME_END_a;
		public static long KK_SHOW_GAME_TITLE_i;
		public static long KK_SHOW_GAME_PLAY_i;
		public static long KK_SHOW_GAME_END_i;
		public static int	BestScore;
	
		public static MyGameManager Instance
		{
			get {
					if( instance == null ){
						// Finds the scene instance on first access. If there is none, it logs an
						// error and returns null.
						instance = ( MyGameManager ) FindObjectOfType( typeof( MyGameManager ) );
						if( instance == null ){
							Debug.LogError( "MyGameManager Instance Error" );
						}
					}
					return		instance;
				}
					
		}

		public void Awake()
		{
					GameObject[] obj = GameObject.FindGameObjectsWithTag("MyGameManager");
					// The tag search also counts this object. More than one match means a copy was
					// already kept from an earlier scene, so the object now waking destroys
					// itself.
					if (obj.Length > 1) {
							Destroy (this.gameObject);
				}else{
							DontDestroyOnLoad (this.gameObject);
				}

			// Returns 0 when no best score has been saved yet.
			BestScore = PlayerPrefs.GetInt ( "BestScore" );
		}		
	
		void Start () {
				StartCoroutine("GetJsonFile");
		}
	
	private IEnumerator GetJsonFile()
	{ 
		string url = "http://ads-config.example/_appjson/kickthecancool/ranking_json.php";
		WWW www = new WWW(url); 
		yield return www;
		if (string.IsNullOrEmpty(www.error) && !string.IsNullOrEmpty(www.text))
		{
		    //ここでJSONファイルデータを受け取ってる
		    string ResponseCode = string.Empty;
		    foreach(KeyValuePair<string, string> kv in www.responseHeaders)
		    {
		        ResponseCode += kv.Key + " -> " + kv.Value + "|";
		    }
		
		    string JsonFile = www.text;
		    
		    var JsonData = Json.Deserialize (JsonFile) as Dictionary<string,object>;
		    Debug.Log (JsonData);
			
			// MiniJSON gives whole numbers as long, which is why the fields are cast. A missing
			// key or a body that isn't a JSON object throws, which ends the coroutine and leaves
			// the remaining flags unchanged.
			KK_SHOW_GAME_TITLE_a = (long)JsonData["KK_SHOW_GAME_TITLE_a"];
			KK_SHOW_GAME_PLAY_a = (long)JsonData["KK_SHOW_GAME_PLAY_a"];
			KK_SHOW_GAME_END_a = (long)JsonData["KK_SHOW_GAME_END_a"];
			
			KK_SHOW_GAME_TITLE_i = (long)JsonData["KK_SHOW_GAME_TITLE_i"];
			KK_SHOW_GAME_PLAY_i = (long)JsonData["KK_SHOW_GAME_PLAY_i"];
			KK_SHOW_GAME_END_i = (long)JsonData["KK_SHOW_GAME_END_i"];
			
			Debug.Log("KK_SHOW_GAME_TITLE_a gm : " + KK_SHOW_GAME_TITLE_a);
			Debug.Log("KK_SHOW_GAME_TITLE_i gm : " + KK_SHOW_GAME_TITLE_i);
	
		//ここでエラー表示
		}else{
		    Debug.LogError(string.Format("www (get json) error : {0}",www.error));
	
		}
	
	}
	
	
	/// <summary>
	/// Overwrites and persists the score without comparing it to the previous best, and always
	/// returns true.
	/// </summary>
	public static bool SetBestScore( int score )
	{
			BestScore = score;
			PlayerPrefs.SetInt ( "BestScore", score);
			return true;
	}
	
	
}
