/*
 * Shows player one's score on this object's TextMesh and player two's on OtherScore, for a local
 * networked match (level 2) or a Firebase-backed online match (level 3). Start decrypts the local
 * online score from PlayerPrefs, and Update starts the sync coroutine once the opponent is
 * present. In level 3, each side writes its own score to its player node and listens to the other
 * side's node.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Globalization;
using UnityEngine.Networking;
using Firebase;
using Firebase.Unity.Editor;
using Firebase.Database;

public class GamePlayScore : NetworkBehaviour {
	
	public GameObject OtherScore;
	/// <summary>
	/// Static so that GamePlayFireBase.AddScore can read the value decrypted in Start.
	/// </summary>
	public static float MyOnlineScore;
	StandardEncryptor StandardEncryptors ;
	DatabaseReference reference;
	bool IamAMasterClient;
	string RoomName;
	/// <summary>
	/// Set when the sync coroutine starts, so Update starts it at most once per instance.
	/// </summary>
	bool SyncScoresOnce;
	
	
	void FireBaseLuncher()
	{
		FirebaseEditorExtensions.SetEditorDatabaseUrl(FirebaseApp.DefaultInstance, "https://scores-db.example/");
		reference = FirebaseDatabase.DefaultInstance.RootReference;
		SetMasterClientAndRoomName();
		SetFireBaseHandles();
	}
	
	void SetMasterClientAndRoomName()
	{
		IamAMasterClient = ShowManagerScript.IamAMasterClient;
		if(IamAMasterClient)
			RoomName = OnlineManager.CreatedRoomName;
		else
			RoomName = OnlineManager.ChoosedRoomName;
	}
	
	/// <summary>
	/// The master client is Player1 and listens to Player2, and the joining client is the reverse.
	/// This matches the paths written in SetOnlineScoreForOther.
	/// </summary>
	void SetFireBaseHandles()
	{
		if(IamAMasterClient)
		{
			//get other player score
			reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("OnlineScore").Child("ScoreValue").ValueChanged += HandleOnlineScore;
		}
		else
		{
			//get other player score
			reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("OnlineScore").Child("ScoreValue").ValueChanged += HandleOnlineScore;
		}
	}
	
	
	void OnDestroy()
	{
		// Unsubscribes from the same node chosen in SetFireBaseHandles, and swallows any
		// exception.
		try
		{
			if(reference != null && IamAMasterClient)
			{
				reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("OnlineScore").Child("ScoreValue").ValueChanged -= HandleOnlineScore;
			}
			else
			if(reference != null)
			{
				reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("OnlineScore").Child("ScoreValue").ValueChanged -= HandleOnlineScore;
			}
				
		}
		catch(Exception)
		{
		}
		
	}
	void HandleOnlineScore (object sender, ValueChangedEventArgs e)
	{
		if (e.Snapshot.Exists) {
			// The value was written as an invariant-culture string, so it is parsed the same way.
			// RpcOnlineScore is called directly here and only updates the local display.
			float OtherOnlineScore = float.Parse(e.Snapshot.Value.ToString(), CultureInfo.InvariantCulture);
			RpcOnlineScore(OtherOnlineScore);
		} else {
			return;
		}
	}
	
	
	// Use this for initialization
	void Start () {
		
		StandardEncryptors = new StandardEncryptor();
		SyncScoresOnce = false;
		GetComponent<MeshRenderer>().sortingOrder = 1;
		
		if(Application.loadedLevel == 3)
		{
			FireBaseLuncher();
			// On first run, the encrypted entry is seeded from the plain float preference, which
			// reads 0 if it was never set.
			if(PlayerPrefs.GetString("MyOnlineScore").Length == 0)
			{
				string EncriptedScore = StandardEncryptors.Encrypt(PlayerPrefs.GetFloat("MyOnlineScore").ToString()) ;
				PlayerPrefs.SetString("MyOnlineScore", EncriptedScore);
				PlayerPrefs.Save();
			}
		}
		MyOnlineScore =  float.Parse(StandardEncryptors.Decrypt(PlayerPrefs.GetString("MyOnlineScore")));
		
	}
	
	IEnumerator SetScoreForBothBlayers()
	{
		
		yield return new WaitForSeconds(1.5f);
		GetComponent<MeshRenderer>().sortingOrder = 1;
		
		if(Application.loadedLevel == 2)
		{
			// Only the server holds the saved scores that LocalScoreDB.SyncDB loaded, so it
			// renders both and pushes them to the client.
			if(Network.isServer)
			{
				WriteScoreInNiceformat(LocalScoreDB.PlayerOneScore, this.gameObject);
				WriteScoreInNiceformat(LocalScoreDB.PlayerTwoeScore, this.OtherScore);
				//send the scores to client
				GetComponent<NetworkView>().RPC("RpcNetworkScore", RPCMode.Others, LocalScoreDB.PlayerOneScore, LocalScoreDB.PlayerTwoeScore);
			}
		}
		
		if(Application.loadedLevel == 3)
		{
			if(IamAMasterClient)
				WriteScoreInNiceformat(MyOnlineScore, this.gameObject);
			else
				WriteScoreInNiceformat(MyOnlineScore, this.OtherScore);
			
			SetOnlineScoreForOther();
		}
		
	}
	
	void SetOnlineScoreForOther()
	{
		if(IamAMasterClient)
		{
			reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("OnlineScore").Child("ScoreValue").SetValueAsync(MyOnlineScore.ToString(CultureInfo.InvariantCulture));
		}
		else
		{
			reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("OnlineScore").Child("ScoreValue").SetValueAsync(MyOnlineScore.ToString(CultureInfo.InvariantCulture));
		}
	}
	
	public void RpcOnlineScore(float ServerScore4Client)
	{
		// The received value is the opponent's score: a non-master shows it as player one, and the
		// master shows it as player two.
		if(!IamAMasterClient)
			WriteScoreInNiceformat(ServerScore4Client, this.gameObject);
		else
			WriteScoreInNiceformat(ServerScore4Client, this.OtherScore);
	}
	
	[RPC]
	public void RpcNetworkScore(float ServerScore, float ClientScore)
	{
		SaveScoreOnOther(ServerScore, ClientScore);
		WriteScoreInNiceformat(ClientScore, this.OtherScore);
		WriteScoreInNiceformat(ServerScore, this.gameObject);
	}
	
	public void SaveScoreOnOther(float ServerScore, float ClientScore)
	{
		// Keyed by the slot LocalScoreDB assigned, so the client stores the pair under the same
		// key the server uses for this device.
		PlayerPrefs.SetFloat("PlayerOneScore_" + LocalScoreDB.UniqeID, ServerScore);
		PlayerPrefs.SetFloat("PlayerTwoeScore_" + LocalScoreDB.UniqeID, ClientScore);
		PlayerPrefs.Save();
	}
	
	void WriteScoreInNiceformat(float ScoreValue, GameObject TextGO)
	{
		// For example, 1234567 becomes 1.234567, then Round(123.4567)/100 gives 1.23, shown as
		// 1.23Mp. 1500 shows as 1.5Kp, and 12.346 shows as 12.35p.
		if(ScoreValue >= 1000000)
		{
			ScoreValue = ScoreValue / 1000000;
			ScoreValue = Mathf.Round(ScoreValue * 100) / 100;
			TextGO.GetComponent<TextMesh>().text = ScoreValue.ToString() + "Mp";
		}
		else
		if(ScoreValue >= 1000 && ScoreValue < 1000000)
		{
			ScoreValue = ScoreValue / 1000;
			ScoreValue = Mathf.Round(ScoreValue * 100) / 100;
			TextGO.GetComponent<TextMesh>().text = ScoreValue.ToString() + "Kp";
		}
		else
		{
			ScoreValue = Mathf.Round(ScoreValue * 100) / 100;
			TextGO.GetComponent<TextMesh>().text = ScoreValue.ToString() + "p";
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		// Level 2 waits until the server has at least one connection, and level 3 waits until
		// OnlineManager reports that the other player joined.
		if(Application.loadedLevel == 2 && Network.isServer && Network.connections.Length >0 && !SyncScoresOnce)
		{
			StartCoroutine(SetScoreForBothBlayers());
			SyncScoresOnce = true;
		}
		else
		if(Application.loadedLevel == 3 && !SyncScoresOnce && OnlineManager.PlayerJoined)
		{
			StartCoroutine(SetScoreForBothBlayers());
			SyncScoresOnce = true;
		}
			
	}
	
	
}
