/*
 * Writes the local player's online score to the Firebase Realtime Database under PlayersScores,
 * keyed by the ID saved in PlayerPrefs as FBUserID. Start must run before AddScore so that the
 * root reference is set.
 */
using UnityEngine;
using System.Globalization;
using Firebase;
using Firebase.Unity.Editor;
using Firebase.Database;
using Firebase.Analytics;

public class GamePlayFireBase : MonoBehaviour {
	
	DatabaseReference reference; 
	
	// Use this for initialization
	void Start () {
		FirebaseEditorExtensions.SetEditorDatabaseUrl(FirebaseApp.DefaultInstance, "https://scores-db.example/");
		reference = FirebaseDatabase.DefaultInstance.RootReference;
    }
	
	public void AddScore()
	{
		// An empty FBUserID skips both writes.
		if (PlayerPrefs.GetString("FBUserID").Length > 0)
		{
			reference.Child("PlayersScores").Child(PlayerPrefs.GetString("FBUserID")).SetValueAsync(PlayerPrefs.GetString("FBUserID"));
			reference.Child("PlayersScores").Child(PlayerPrefs.GetString("FBUserID")).Child("score").SetValueAsync(GamePlayScore.MyOnlineScore.ToString(CultureInfo.InvariantCulture));
			
		}
	}
	
}
