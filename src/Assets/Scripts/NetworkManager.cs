/*
 * Runs the online menu's networking: a host registers with the master server under
 * RegisterdServerName, and a joiner polls that list and connects to its last entry. The object
 * persists across scenes and removes later copies. Once a connection as client exists, Update
 * loads scene 2 a single time.
 */
using UnityEngine;
using System.Collections;

public class NetworkManager : MonoBehaviour {

	private static NetworkManager instance;

	public string RegisterdServerName="CalnorenServer";

	public float RefreshLength=3;

	public bool isRefreshing;

	public HostData[] hostData;

	private AsyncOperation async;


	public GameObject OnlineTypeGO;
	public GameObject WaitToJoinGO;

	public GameObject NoserverGO;

	public GameObject AdmobGONetwork;

    bool ChangesceneOnce;


    void OnLevelWasLoaded()
    {

        AdmobGONetwork = GameObject.FindGameObjectWithTag("MainCamera");
    }
    void Awake(){
		DontDestroyOnLoad (this);

		// A copy arriving with a new scene sees the persisted one too, so the count exceeds one
		// and the copy destroys itself.
		if (FindObjectsOfType (GetType ()).Length > 1) {

			Destroy (gameObject);
		}

		WaitToJoinGO.transform.GetChild (0).gameObject.SetActive (false);
		OnlineTypeGO.transform.GetChild (0).gameObject.SetActive (false);

		if (MainMenuManager.ShowOnlineMenuKey) {

			OnlineTypeGO.transform.GetChild (0).gameObject.SetActive (true);
		}
	}
	void Start(){
        AdmobGONetwork = GameObject.FindGameObjectWithTag("MainCamera");
    }
	void Singlton(){
		if (instance == null) {
			
			instance = this;
			DontDestroyOnLoad (gameObject);

		} else if (instance != this) {
			Destroy (gameObject);
			return;
		}
	}


	public void StartServer(){
		
        // One incoming connection on port 25000 with NAT punchthrough off, so a session is the
        // host plus one client.
        Network.InitializeServer (1, 25000, false);
        MasterServer.RegisterHost(RegisterdServerName, "Game Name", "Comment Or Descrtiption Is Here");
	}

	IEnumerator LoadScene(){
		async = Application.LoadLevelAsync (2);
		async.allowSceneActivation = false;
		yield return new WaitForSeconds(0.5f);
		async.allowSceneActivation = true;
		yield return async;
	}

	public void OnApplicationQuit(){

		if (Network.isServer) {

			Network.Disconnect ();
			MasterServer.UnregisterHost ();
		}
		if (Network.isClient) {
			
			Network.Disconnect ();
		}
	}

	public  void JoinGame(){

		OnlineTypeGO.transform.GetChild (0).gameObject.SetActive (false);
		WaitToJoinGO.transform.GetChild (0).gameObject.SetActive (true);
		StartCoroutine (RefreshingHostListWithJoining ());
	}

	public IEnumerator RefreshingHostListWithJoining(){

		MasterServer.RequestHostList(RegisterdServerName);
		// With the default RefreshLength of 3, hostData is overwritten every frame for about three
		// seconds.
		float timeEnd = Time.time +RefreshLength;

		while (Time.time < timeEnd) {

			hostData = MasterServer.PollHostList();
			yield return new WaitForEndOfFrame ();
		}




		// Only the last host is considered; it counts as full at two connected players, and an
		// empty list shows the same notice.
		if (hostData == null || hostData.Length == 0 || hostData[hostData.Length -1].connectedPlayers >= 2) {
			
			StartCoroutine (NoServersToJoin ());


		} else {
			
			ChooseGameType.Level = 2;
			GameObject MenuManagerGO = GameObject.Find("MainShowManager");

			MenuManagerGO.GetComponent<MainMenuManager>().RemoveOnlineGO();
			hostData = MasterServer.PollHostList();
			Network.Connect(hostData[hostData.Length -1]);
		}
		WaitToJoinGO.transform.GetChild (0).gameObject.SetActive (false);
		OnlineTypeGO.transform.GetChild (0).gameObject.SetActive (false);
	


	}

	IEnumerator NoServersToJoin(){


		NoserverGO.SetActive (true);
		yield return new WaitForSeconds (1);

		NoserverGO.SetActive (false);
	}

	void Update(){
        if (Network.isClient && !ChangesceneOnce)
        { 
            // The flag is never reset, so later frames as client start no further loads.
            ChangesceneOnce = true;
            StartCoroutine(LoadLevel(2));
        }
    }


    IEnumerator LoadLevel(int SceneNo)
    {
        async = Application.LoadLevelAsync(SceneNo);
        // Activation is allowed after half a second; the final yield resumes when loading
        // finishes.
        yield return new WaitForSeconds(0.5f);
        async.allowSceneActivation = true;
        yield return async;
    }
}
