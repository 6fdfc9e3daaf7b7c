/*
 * Keeps a slot number per client device so the server can store scores for each one. The server
 * loads up to 100 device IDs from PlayerPrefs, and a client sends its device ID by RPC. The server
 * then finds or assigns the client's slot, sends the slot to clients, and loads that slot's two
 * saved scores into the static fields that GamePlayScore reads.
 */
using UnityEngine;
using UnityEngine.Networking;

public class LocalScoreDB : NetworkBehaviour {
	
	public string[] PhonesID;
	public static int UniqeID ;
	public static float PlayerOneScore;
	public static float PlayerTwoeScore;
	
	// Use this for initialization
	void Start () {
			PhonesID = new string[100];
			if(Network.isServer)
			{
				for(int i = 0 ; i < PhonesID.Length ; i++)
				{
					PhonesID[i] = PlayerPrefs.GetString("PhonesID_" + i, "0");
				}
			}
			
			if(Network.isClient)
			{
				GetComponent<NetworkView>().RPC("SendIDToserver", RPCMode.Server, SystemInfo.deviceUniqueIdentifier);
			}
		
	}
	
	[RPC]
	void SendIDToserver(string ClientIDFromClient)
	{
		SyncDB(ClientIDFromClient);
	}
	
	void SyncDB(string ClientID)
	{
		
		for(int i = 0 ; i < PhonesID.Length ; i++)
		{
			if(ClientID == PhonesID[i])
			{
				UniqeID = i;
				GetComponent<NetworkView>().RPC("ChangeUniqeID", RPCMode.Others, UniqeID);
				break;
			}
			
			// This is reached only after the last slot failed to match. It takes the first free
			// slot, which is marked "0". If every slot is filled, UniqeID keeps its previous
			// value.
			if(i == PhonesID.Length - 1)
			{
				for(int j = 0 ; j < PhonesID.Length ; j++)
				{
					if(PhonesID[j] == "0")
					{
						UniqeID = j;
						PhonesID[j] = ClientID;
						PlayerPrefs.SetString("PhonesID_" + j, PhonesID[j]);
						PlayerPrefs.Save();
						GetComponent<NetworkView>().RPC("SaveIDOnClient", RPCMode.Others, SystemInfo.deviceUniqueIdentifier, j);
						GetComponent<NetworkView>().RPC("ChangeUniqeID", RPCMode.Others, UniqeID);
						break;
					}
					
				}
				
				
			}
		}

			PlayerOneScore = PlayerPrefs.GetFloat("PlayerOneScore_" + UniqeID);
			PlayerTwoeScore = PlayerPrefs.GetFloat("PlayerTwoeScore_" + UniqeID);
		
	}
	
	[RPC]
	void SaveIDOnClient(string ServerID, int IterationNO)
	{
		if(PhonesID == null || IterationNO < 0 || IterationNO >= PhonesID.Length)
		{
			return;
		}
		PlayerPrefs.SetString("PhonesID_" + IterationNO, ServerID);
		PlayerPrefs.Save();
	}
	
	[RPC]
	void ChangeUniqeID(int UniqueIDFromServer)
	{
		UniqeID = UniqueIDFromServer;
	}
	

	
}
