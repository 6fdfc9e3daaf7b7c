/*
 * Manages the online lobby across scenes, since Awake keeps the object loaded. ConnectToFireBase
 * must come first: it sets the reference, finds MainMenuManager and starts a poll once a second.
 * Each poll replaces Rooms, redraws the numbered list and drops a choice whose room has gone.
 * Creating or joining stops the polling, empties the list and sets
 * ShowManagerScript.IamAMasterClient. Creating writes the room under CreatedRoomName with the
 * device id as its value. Joining writes a request under that room's Player2 entry and removes the
 * room from the lobby.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Threading.Tasks;
using Firebase;
using Firebase.Unity.Editor;
using Firebase.Database;
using Firebase.Extensions;

// The online lobby, on the kept "OnlineManager" object: the rooms in OnlineGaming/LobbyState (listed 1, 2, ... in
// RoomsList, chosen by number), creating and joining one.
public class OnlineManager : MonoBehaviour
{
	/// <summary>
	/// ChoosedRoomName is empty while no room is chosen.
	/// </summary>
	public static string CreatedRoomName = "", ChoosedRoomName = "";
	public static bool PlayerJoined;
	public GameObject RoomsList;
	DatabaseReference reference;
	MainMenuManager mainMenuManager;
	List<string> Rooms = new List<string> ();
	/// <summary>
	/// This is false once the list has been cleared, so a poll answer that arrives late cannot fill
	/// the list again.
	/// </summary>
	bool ListingRooms;

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
	}

	public void ConnectToFireBase ()
	{
		FirebaseEditorExtensions.SetEditorDatabaseUrl (FirebaseApp.DefaultInstance, "https://YOUR_FIREBASE_PROJECT.firebaseio.com/");
		reference = FirebaseDatabase.DefaultInstance.RootReference;
		mainMenuManager = GameObject.Find ("MainShowManager").GetComponent<MainMenuManager> ();
		ListingRooms = true;
		// Cancelling first keeps a second connect from running two repeating polls.
		CancelInvoke ("GetRoomsCronJob");
		InvokeRepeating ("GetRoomsCronJob", 0f, 1f);
	}

	void GetRoomsCronJob ()
	{
		reference.Child ("OnlineGaming").Child ("LobbyState").GetValueAsync ().ContinueWithOnMainThread (task => {
			// A read started before CancelInvoke may finish after it; the ListingRooms check then
			// ignores it.
			if (task.Status == TaskStatus.RanToCompletion && ListingRooms) {
				Dictionary<string, object> LobbyRooms = task.Result.Value as Dictionary<string, object>;
				// With no LobbyState node the value is null, and the list becomes empty.
				Rooms = LobbyRooms == null ? new List<string> () : new List<string> (LobbyRooms.Keys);
				ShowRooms ();
				if (!Rooms.Contains (ChoosedRoomName)) {
					ChoosedRoomName = "";
					mainMenuManager.HideFukinJoinBTN ();
				}
			}
		});
	}

	void ShowRooms ()
	{
		string RoomsText = "";
		for (int i = 0; i < Rooms.Count; i++) {
			// For rooms "A" and "B" this gives "1 A\n2 B".
			RoomsText += (i + 1) + " " + Rooms [i] + (i < Rooms.Count - 1 ? "\n" : "");
		}
		RoomsList.GetComponent<TextMesh> ().text = RoomsText;
	}

	public void ChooseRoomBTN (int RoomNO)
	{
		// RoomNO counts from 1; a number outside the list, such as 3 with two rooms, changes
		// nothing.
		if (RoomNO >= 1 && RoomNO <= Rooms.Count) {
			ChoosedRoomName = Rooms [RoomNO - 1];
			mainMenuManager.ShowFukinJoinBTN ();
		}
	}

	public void PunCreateOnlineGame ()
	{
		CancelInvoke ("GetRoomsCronJob");
		ClearAllRooms ();
		ShowManagerScript.IamAMasterClient = true;
		reference.Child ("OnlineGaming").Child ("LobbyState").Child (CreatedRoomName).SetValueAsync (SystemInfo.deviceUniqueIdentifier);
	}

	public void PunJoinOnlineGame ()
	{
		CancelInvoke ("GetRoomsCronJob");
		ClearAllRooms ();
		ShowManagerScript.IamAMasterClient = false;
		Dictionary<string, object> PlayerJoin = new Dictionary<string, object> ();
		PlayerJoin ["ConnectionStatus"] = true;
		PlayerJoin ["Accepted"] = false;
		PlayerJoin ["FBID"] = PlayerPrefs.GetString ("FBUserID");
		PlayerJoin ["username"] = PlayerPrefs.GetString ("FBUserName");
		reference.Child ("OnlineGaming").Child ("PlayingState").Child (ChoosedRoomName).Child ("Player2").Child ("ShowManager").Child ("PlayerJoin").SetValueAsync (PlayerJoin);
		// Removing the room from LobbyState takes it off the other players' polled lists.
		reference.Child ("OnlineGaming").Child ("LobbyState").Child (ChoosedRoomName).RemoveValueAsync ();
	}

	public void ClearAllRooms ()
	{
		ListingRooms = false;
		Rooms.Clear ();
		ShowRooms ();
	}
}
