/*
 * Keeps the main menu in step with the database. Awake sets the root reference and finds the
 * MainMenuManager on the same object, and every other method uses both, so none may run before it.
 * LoadFireBase subscribes HandleChat, which rebuilds the whole chat from each snapshot into the
 * menu's messages field. EnterChatInFireBase adds one line, and SearchForFBID copies the saved
 * user's stored score into GamePlayScore.MyOnlineScore before asking the menu to save it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Firebase;
using Firebase.Unity.Editor;
using Firebase.Database;
using Firebase.Extensions;

// The main menu's link to the database: the lobby chat (OnlineGaming/LobbyChat) and the signed-in player's
// online score (PlayersScores/<FBUserID>/score).
public class FireBaseScript : MonoBehaviour
{
	DatabaseReference reference;
	MainMenuManager mainMenuManager;

	void Awake ()
	{
		FirebaseEditorExtensions.SetEditorDatabaseUrl (FirebaseApp.DefaultInstance, "https://YOUR_FIREBASE_PROJECT.firebaseio.com/");
		reference = FirebaseDatabase.DefaultInstance.RootReference;
		mainMenuManager = GetComponent<MainMenuManager> ();
	}

	public void LoadFireBase ()
	{
		// Removing before adding means repeated calls still leave one subscription, so each change
		// rebuilds the text once.
		reference.Child ("OnlineGaming").Child ("LobbyChat").ValueChanged -= HandleChat;
		reference.Child ("OnlineGaming").Child ("LobbyChat").ValueChanged += HandleChat;
	}

	void OnDestroy ()
	{
		reference.Child ("OnlineGaming").Child ("LobbyChat").ValueChanged -= HandleChat;
	}

	void HandleChat (object sender, ValueChangedEventArgs e)
	{
		string ChatText = "";
		// The cast gives null when the chat node is absent, and the field is then emptied.
		Dictionary<string, object> Messages = e.Snapshot.Value as Dictionary<string, object>;
		if (Messages != null) {
			foreach (object Message in Messages.Values) {
				Dictionary<string, object> Line = (Dictionary<string, object>)Message;
				// Lines are joined by newlines with none at the end, so two messages give "A:
				// hi\nB: yo".
				ChatText += (ChatText.Length > 0 ? "\n" : "") + Line ["Name"] + ": " + Line ["Message"];
			}
		}
		mainMenuManager.MessagesInputField.text = ChatText;
	}

	public void EnterChatInFireBase (string message)
	{
		Dictionary<string, object> Line = new Dictionary<string, object> ();
		Line ["Name"] = PlayerPrefs.GetString ("FBUserName");
		Line ["Message"] = message;
		// The key is the current UTC tick count, so each message gets its own child.
		reference.Child ("OnlineGaming").Child ("LobbyChat").Child (DateTime.UtcNow.Ticks.ToString ()).SetValueAsync (Line);
	}

	public void SearchForFBID ()
	{
		// With no saved user ID, nothing is read and the score stays as it is.
		if (PlayerPrefs.GetString ("FBUserID").Length > 0) {
			reference.Child ("PlayersScores").Child (PlayerPrefs.GetString ("FBUserID")).Child ("score").GetValueAsync ().ContinueWithOnMainThread (task => {
				if (task.Status == TaskStatus.RanToCompletion && task.Result.Exists) {
					// Parsing with the invariant culture reads "12.5" as 12.5 whatever the
					// device's culture.
					GamePlayScore.MyOnlineScore = float.Parse (task.Result.Value.ToString (), CultureInfo.InvariantCulture);
					mainMenuManager.SaveScoreFromFIREBASE ();
				}
			});
		}
	}
}
