/*
 * Runs a two-player online game on a 24-point board made of three rings of eight points, using a
 * phase machine that Update drives every frame: placing stones (0), choosing a stone (1), choosing
 * its destination (2), checking for completed three-point lines (3), removing an opponent stone
 * (4), passing the turn (5) and ending the game (6). The master client plays role 1 and the other
 * client role 2. Each writes its actions as JSON under its own player node of a Firebase database
 * room and listens on the peer's node, where handlers check the data and replay it through the
 * matching _RPC method. Both clients keep identical board arrays and the same PlayerRole, so the
 * line checks that follow a replayed move run the same way on each side. Stone GameObject names
 * also carry state: 0 before placement, the point number while on the board, and OUT after
 * removal. After every move and removal a pattern check crowns a stone that can swing between a
 * complete line and an open line.
 */
using UnityEngine;
using System.Collections;
using Firebase.Unity.Editor;
using Firebase.Database;

public class OnlineGameManager : MonoBehaviour {

	/// <summary>
	/// Board points, indexed 1..24 with slot 0 unused. Rename names each point after its index, and
	/// the board code parses that name back into a PlacesKeys index, so the name must stay equal to
	/// the index. A point's SpriteRenderer turns white to mark a legal destination, and its child 0
	/// is the marker shown with it.
	/// </summary>
	public GameObject[] PlacesGO;
	/// <summary>
	/// Indices 1..9 are role 1's stones and 10..18 are role 2's, matching the ranges of
	/// FirstPlayerStonesOrder and SocendPlayerStonesOrder. Child 0 of a stone is the removal marker
	/// and child 1 is the crown shown by InnerBrwinjeaCheck.
	/// </summary>
	public GameObject[] StonesGO;
	/// <summary>
	/// One line sprite per three-point line, indices 1..16. MillFun lights a line white and the
	/// removal code clears all of them.
	/// </summary>
	public GameObject[] MillLines;

	public Sprite FirstPlayerStoneAfterRemove;
	public Sprite SocendPlayerStoneAfterRemove;

	/// <summary>
	/// Occupancy of points 1..24: 0 means never occupied, 1 a role 1 stone, 2 a role 2 stone, and 3
	/// vacated after a stone moved off or was removed. Every free-point test accepts both 0 and 3,
	/// and a 3 also re-arms the lines through that point in CheckMillKeysFun.
	/// </summary>
	public int[] PlacesKeys;
	public bool[] MillsKeys;
	public bool[] MillFound;
	/// <summary>
	/// Complete lines split by owner: slots 1..16 hold role 1's lines and slots 17..32 hold the
	/// same lines for role 2. CheckMills4Barwanjya refreshes it.
	/// </summary>
	public bool[] MillFoundBarwanjya;
	/// <summary>
	/// Latches that CheckBarwajya sets so each swing pattern fires only once. ChangeTurnsPhase
	/// clears all of them when no pattern is left on the board.
	/// </summary>
	public bool[] BarwanjyaKeys;

	/// <summary>
	/// Starting world positions of each side's stones, in slots 1..9, captured in Start. Removed
	/// stones are sent back to these slots in the order they are removed.
	/// </summary>
	public Vector3[] FirstPlayerStones1STPlace;
	public Vector3[] SocendPlayerStones1STPlace;

	/// <summary>
	/// SmoothMove lerps this stone towards ChoosedPlace. During the move phase it is also the stone
	/// whose Animator shows the selection.
	/// </summary>
	public GameObject ChoosedStone;
	/// <summary>
	/// Board point that the selected stone stands on. Its name is the origin whose neighbours
	/// SetStonePlacePhase highlights.
	/// </summary>
	public GameObject ChoosedPlace4Available;
	/// <summary>
	/// Stone being taken off the board. SmoothMoveAfterRemove lerps it to ChoosedPlace4Remove.
	/// </summary>
	public GameObject ChoosedStone4Remove;
	/// <summary>
	/// BrwinjeyaAnimation pulses this object's Animator and instantiates StarsGoBrwinjeya for each
	/// swing pattern it shows.
	/// </summary>
	public GameObject BrwinjeyaGO;
	public GameObject StarsGoBrwinjeya;
	public GameObject ADMOBGO;

	/// <summary>
	/// SmoothMove sets this false while a placement or move animation runs, which blocks new board
	/// clicks. CheckMillPhase sets it back to true.
	/// </summary>
	public bool CourotinDone = true;
	/// <summary>
	/// MillFun sets this when a line forms during the check. While it stays false, CheckMillPhase
	/// passes the turn.
	/// </summary>
	public bool ThereisMill;
	public bool EndRemoving;
	/// <summary>
	/// Set when the game ends because a player is stuck or an end message arrives. After a move
	/// animation, SmoothMove then goes to phase 6 instead of phase 3.
	/// </summary>
	public bool NoMoves;
	public bool StartGameCounteronce;
	/// <summary>
	/// HeCanMove and Finished together limit CheckIfHeCanMove to one scan per turn. CheckMillPhase
	/// and ChangeTurnsPhase reset both.
	/// </summary>
	public bool HeCanMove;
	public bool Finished;
	/// <summary>
	/// Limits ShowRemoveSign to one pass per removal phase.
	/// </summary>
	public bool ShowSignsOnce;
	/// <summary>
	/// Allows CheckMillPhase to pass the turn when no line forms. Placement and the choose phase
	/// set it, while ChangeTurnsPhase and CheckEndGamePhase clear it. While it is false,
	/// CheckMillPhase just repeats every frame.
	/// </summary>
	public bool GoToPhase5 = true;

	/// <summary>
	/// Index into StonesGO of the next stone each side will place. Role 1 counts 1..9 and sits at
	/// 10 when done; role 2 counts 10..18 and sits at 19. ChangeTurnsPhase compares against 10 and
	/// 19 to leave placement.
	/// </summary>
	public int FirstPlayerStonesOrder = 1;
	public int SocendPlayerStonesOrder = 10;
	/// <summary>
	/// Next tray slot in the Stones1STPlace arrays for a stone taken from that side. Each removal
	/// uses the current slot and then increments the counter.
	/// </summary>
	public int FirstPlayerTransformCounter = 1;
	public int SocendPlayerTransformCounter = 1;

	/// <summary>
	/// Stones each side still has in play, starting at 9. A side with 2 or fewer stones has lost,
	/// and the end-game paths force the loser's count to 2 so the same test applies.
	/// </summary>
	public int FirstPlayrStonesCounter = 9;
	public int SocendPlayrStonesCounter = 9;


	/// <summary>
	/// Set to 1 while the current placement or move animation must be driven each frame.
	/// CheckMillPhase resets it to 0.
	/// </summary>
	public int SmoothMovingPhase;
	/// <summary>
	/// Holds -1 until one second has passed, then 0..6 as dispatched in Update.
	/// </summary>
	public int Phase;
	/// <summary>
	/// Seconds since the move animation began. The drop sound plays at 0.3 s and the animation
	/// finishes at 0.301 s.
	/// </summary>
	public float SmoothMoveCounter;
	/// <summary>
	/// Seconds since the removal animation began. A small positive start value (0.001) arms it,
	/// because RemovePhase only drives the animation while the counter is above 0.0001.
	/// </summary>
	public float AfterRemoveCounter;
	/// <summary>
	/// Whose turn it is, 1 or 2. The master client acts on role 1 turns and the other client on
	/// role 2 turns, and both clients flip the value together in ChangeTurnsPhase.
	/// </summary>
	public int PlayerRole = 1;

	public Transform ChoosedPlace;
	/// <summary>
	/// Tray position that the removed stone is lerped towards.
	/// </summary>
	public Vector3 ChoosedPlace4Remove;

	/// <summary>
	/// Makes the drop sound play only once. ChangeTurnsPhase resets it.
	/// </summary>
	public bool DropOnce;
	/// <summary>
	/// Limits the line sound to one per turn, even when two lines form at the same time.
	/// </summary>
	public bool MillsOnce;
	public float MillSoundVolume= 0.3f;

	AudioSource audioSrcLocal;
	public AudioClip StoneClickSFXLocal;
	public AudioClip StoneDropSFXLocal;
	public AudioClip OneMillSFXLocal;
	public AudioClip BarwanjyaSFXLocal;
	public float StoneDropSFXVolum=0.7f;
	public float StoneClickSFXVolum=0.3f;

	public float StartGameCounter;
	/// <summary>
	/// While a window is open, SomeWindowsActiveNow on this script blocks board clicks.
	/// </summary>
	ShowManagerScript showmanagerscript;
	public float MoveSpeed;

	/// <summary>
	/// Encrypts the online score before EndGamePhase stores it in PlayerPrefs.
	/// </summary>
	StandardEncryptor StandardEnctyptors;

	DatabaseReference reference;
	/// <summary>
	/// Copied from ShowManagerScript. It makes this client role 1 when true, and it decides which
	/// player node this client writes to and which one it listens on.
	/// </summary>
	bool IamAMasterClient;
	/// <summary>
	/// Room key used in every database path. It is set before any handler is attached.
	/// </summary>
	string RoomName = "";
	bool JustOnce;

	void SetMasterClientAndRoomName()
	{
		// The master client created the room, so it reads the room name from CreatedRoomName; the
		// joining client reads ChoosedRoomName.
		IamAMasterClient = ShowManagerScript.IamAMasterClient;
		if (IamAMasterClient) 
		{
			RoomName = OnlineManager.CreatedRoomName;
		}
		else
			RoomName = OnlineManager.ChoosedRoomName;

	}


	// Use this for initialization
	void Start () 
	{
		// Start builds all the board state first and attaches the network handlers last, in
		// FireBaseLuncher, so incoming events never meet unallocated arrays.
		StandardEnctyptors = new StandardEncryptor ();

		// Phase -1 keeps Update's switch idle until StartGameCounter reaches one second.
		StartGameCounteronce = false;
		Phase = -1; 
		StartGameCounter = 0;
		audioSrcLocal = GetComponent<AudioSource>();

		// These arrays are indexed from 1, so each is one longer than its highest index: 24
		// points, 16 lines (MillsKeys is larger than needed), 32 owner-specific lines, latch
		// indices up to 326, and 9 tray slots per side.
		PlacesKeys = new int[25];
		MillsKeys = new bool[25];
		MillFound = new bool[19];
		BarwanjyaKeys = new bool[330];
		MillFoundBarwanjya = new bool[35];
		FirstPlayerStones1STPlace = new Vector3[10];
		SocendPlayerStones1STPlace = new Vector3[10];


		// Needs an active object named ShowManager in the scene.
		GameObject ShowManager = GameObject.Find("ShowManager");
		showmanagerscript = ShowManager.GetComponent <ShowManagerScript>();

		// Rename names every stone 0 (off the board), which Check4RemoveOutBoard later uses to
		// find stones that were never placed.
		Rename();
		// Slot i stores where stone i (role 1) or stone i+9 (role 2) starts. For example, slot 1
		// of the second array holds StonesGO[10]'s position.
		for (int PlcesOne1st=1;PlcesOne1st<FirstPlayerStones1STPlace.Length;PlcesOne1st++) 
		{
			FirstPlayerStones1STPlace[PlcesOne1st]=StonesGO[PlcesOne1st].transform.position;
		}
		for (int PlcesOne1st=1;PlcesOne1st<SocendPlayerStones1STPlace.Length;PlcesOne1st++) 
		{
			SocendPlayerStones1STPlace[PlcesOne1st]=StonesGO[PlcesOne1st+9].transform.position;
		}
		// Hides all destination highlights and their markers.
		for (int D=1;D<PlacesGO.Length;D++) 
		{
			PlacesGO[D].GetComponent<SpriteRenderer>().color=Color.clear;	
			PlacesGO[D].transform.GetChild(0).gameObject.SetActive (false);
		}

		// Hides every crown (child 1).
		for (int Q=1;Q<StonesGO.Length;Q++) 
		{
			StonesGO[Q].transform.GetChild(1).gameObject.SetActive (false);
		}

		// Arms every line so its first formation scores. Only indices 1..16 are used later.
		for (int E=1;E<MillsKeys.Length;E++) 
		{
			MillsKeys[E]=true;
		}
		for (int E=1;E<MillFound.Length;E++) 
		{
			MillFound[E]=false;
		}
		// Line sprites start invisible.
		for (int S=1;S<MillLines.Length;S++) 
		{
			MillLines[S].GetComponent<SpriteRenderer>().color=Color.clear;
		}

		FireBaseLuncher ();


	}

	void FireBaseLuncher()
	{
		// Points the Firebase app at the project database. The root reference taken next is where
		// every path in this class begins.
		FirebaseEditorExtensions.SetEditorDatabaseUrl (Firebase.FirebaseApp.DefaultInstance, "https://YOUR_FIREBASE_PROJECT.firebaseio.com/");
		reference = FirebaseDatabase.DefaultInstance.RootReference;

		// The role and the room name must be known before the handlers are attached, because both
		// select the database path.
		SetMasterClientAndRoomName ();

		SetFireBaseHandles();
	}

	void SetFireBaseHandles()
	{
		// Each client listens only on the peer's node: the master on Player2 and the other client
		// on Player1, mirroring where the *Network methods write. The five event nodes correspond
		// to the five kinds of remote action.
		if (IamAMasterClient) 
		{
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("FirstStonesSetPhase").ValueChanged += FirstStonesSetPhaseHandle;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("moveStoneOnlineFB").ValueChanged += MoveStoneOnlineHanlde;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("RemovePhaseOnline").ValueChanged += RemovePhaseOnlineHandle;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("RpcEndGameOnline").ValueChanged += RpcEndGameOnlineHandle;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("RpcEndGameInternal").ValueChanged += RpcEndGameInternalHandle;

		}
		else
		{
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("FirstStonesSetPhase").ValueChanged += FirstStonesSetPhaseHandle;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("moveStoneOnlineFB").ValueChanged += MoveStoneOnlineHanlde;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("RemovePhaseOnline").ValueChanged += RemovePhaseOnlineHandle;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("RpcEndGameOnline").ValueChanged += RpcEndGameOnlineHandle;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("RpcEndGameInternal").ValueChanged += RpcEndGameInternalHandle;

		}

	}

	/// <summary>
	/// Detaches the same five handlers on the same paths that SetFireBaseHandles used, which stops
	/// the database callbacks from calling into this component after it is destroyed.
	/// </summary>
	void OnDestroy()
	{
		if (IamAMasterClient) 
		{
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("FirstStonesSetPhase").ValueChanged -= FirstStonesSetPhaseHandle;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("moveStoneOnlineFB").ValueChanged -= MoveStoneOnlineHanlde;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("RemovePhaseOnline").ValueChanged -= RemovePhaseOnlineHandle;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("RpcEndGameOnline").ValueChanged -= RpcEndGameOnlineHandle;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("RpcEndGameInternal").ValueChanged -= RpcEndGameInternalHandle;

		}
		else
		{
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("FirstStonesSetPhase").ValueChanged -= FirstStonesSetPhaseHandle;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("moveStoneOnlineFB").ValueChanged -= MoveStoneOnlineHanlde;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("RemovePhaseOnline").ValueChanged -= RemovePhaseOnlineHandle;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("RpcEndGameOnline").ValueChanged -= RpcEndGameOnlineHandle;
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("RpcEndGameInternal").ValueChanged -= RpcEndGameInternalHandle;

		}
	}


	/// <summary>
	/// Replays a placement made by the peer. The child keys read here must match the field names of
	/// the object that SetStonesFirstPhaseNetwork serializes, because JsonUtility uses field names
	/// as JSON keys.
	/// </summary>
	void FirstStonesSetPhaseHandle(object sender, ValueChangedEventArgs e)
	{
		// A missing node, for example after RemoveBoardStateFromFB deletes BoardState, is ignored.
		if (e.Snapshot.Exists) 
		{
			// Concatenation turns the boxed snapshot value into text for int.Parse. A value that
			// is not an integer throws an exception inside the handler.
			int ChoosedPlaceNO = int.Parse ("" + e.Snapshot.Child ("ChoosedPlaceNO").Value);
			int ChoosedStoneNO = int.Parse ("" + e.Snapshot.Child ("ChoosedStoneNO").Value);
			int PlaceKeyNO = int.Parse ("" + e.Snapshot.Child ("PlaceKeyNO").Value);
			int FromWho = int.Parse ("" + e.Snapshot.Child ("FromWho").Value);

			// Numbers outside 1..length-1 drop the event before they can index PlacesGO, StonesGO
			// or PlacesKeys.
			if (!IsIndexInRange (ChoosedPlaceNO, PlacesGO.Length) || !IsIndexInRange (ChoosedStoneNO, StonesGO.Length) || !IsIndexInRange (PlaceKeyNO, PlacesKeys.Length))
				return;

			// When SetStonesFirstPhase is the sender, ChoosedPlaceNO and PlaceKeyNO carry the same
			// point number.
			SetStonesFirstPhaseClientInvoke_RPC (ChoosedPlaceNO,ChoosedStoneNO,PlaceKeyNO,FromWho);

		}
	}

	/// <summary>
	/// Replays a move made by the peer. Its keys must match the fields of the object that
	/// MoveStoneNetwork serializes.
	/// </summary>
	void MoveStoneOnlineHanlde(object sender, ValueChangedEventArgs e)
	{
		if (e.Snapshot.Exists) 
		{
			// The moving stone's identifier is its name, which equals its old point number.
			// MoveStoneInvoke_RPC searches for the stone by that name.
			int ChoosedStone4moveNetwork = int.Parse ("" + e.Snapshot.Child ("ChoosedStone4moveNetwork").Value);
			int OldPlaceNetwork = int.Parse ("" + e.Snapshot.Child ("OldPlaceNetwork").Value);
			int NewPlaceNetwork = int.Parse ("" + e.Snapshot.Child ("NewPlaceNetwork").Value);
			int FromWho = int.Parse ("" + e.Snapshot.Child ("FromWho").Value);

			// Only the point indices are range-checked here. The stone identifier is only compared
			// against names, so an unknown value matches no stone.
			if (!IsIndexInRange (OldPlaceNetwork, PlacesKeys.Length) || !IsIndexInRange (NewPlaceNetwork, PlacesKeys.Length) || !IsIndexInRange (NewPlaceNetwork, PlacesGO.Length))
				return;

			MoveStoneInvoke_RPC (ChoosedStone4moveNetwork,OldPlaceNetwork,NewPlaceNetwork,FromWho);


		}
	}

	/// <summary>
	/// Replays a removal made by the peer. Its keys must match the fields of the object that
	/// RemovePhaseOnline serializes.
	/// </summary>
	void RemovePhaseOnlineHandle(object sender, ValueChangedEventArgs e)
	{
		if (e.Snapshot.Exists) 
		{
			// The removed stone's name from before it became OUT, which is its point number, so it
			// must parse as a valid point.
			string StoneName4Remove=""+e.Snapshot.Child ("StoneName4Remove").Value;
			int PlayerTransformCounter = int.Parse ("" + e.Snapshot.Child ("PlayerTransformCounter").Value);;
			int FromWho = int.Parse ("" + e.Snapshot.Child ("FromWho").Value);

			int RemovedPlaceNO;
			if (!int.TryParse (StoneName4Remove, out RemovedPlaceNO) || !IsIndexInRange (RemovedPlaceNO, PlacesKeys.Length))
				return;
			// The sender increments its tray counter before sending, so the receiver uses
			// PlayerTransformCounter-1 as the slot. For example, a first removal sends 2 and slot
			// 1 is used. The two tray arrays have the same length, so both checks guard the same
			// index.
			if (!IsIndexInRange (PlayerTransformCounter - 1, FirstPlayerStones1STPlace.Length) || !IsIndexInRange (PlayerTransformCounter - 1, SocendPlayerStones1STPlace.Length))
				return;

			RemovePhaseOnlineClientInvoke_RPC (StoneName4Remove,PlayerTransformCounter,FromWho);
		}
	}

	/// <summary>
	/// True for 1..length-1. Index 0 is never a valid point, stone or slot index in this class.
	/// </summary>
	bool IsIndexInRange(int index, int length)
	{
		return index >= 1 && index < length;
	}
	/// <summary>
	/// Applies the peer's end-of-game message, which also schedules the scene change, and then
	/// deletes both players' BoardState nodes.
	/// </summary>
	void RpcEndGameOnlineHandle(object sender, ValueChangedEventArgs e)
	{
		if (e.Snapshot.Exists) 
		{
			// Uses the key LoserNO, while the internal end message uses LosserNO; each must match
			// what its sender serializes.
			int LoserNO = int.Parse ("" + e.Snapshot.Child ("LoserNO").Value);
			int RestartOrEnd = int.Parse ("" + e.Snapshot.Child ("RestartOrEnd").Value);

			RpcEndGame_RPC(LoserNO,RestartOrEnd);
			RemoveBoardStateFromFB ();
		}
	}
	/// <summary>
	/// Applies a peer's end notice that carries no scene change (sent by EndGameShorted) and then
	/// clears both BoardState nodes.
	/// </summary>
	void RpcEndGameInternalHandle(object sender, ValueChangedEventArgs e)
	{
		if (e.Snapshot.Exists) 
		{
			int LosserNO= int.Parse ("" + e.Snapshot.Child ("LosserNO").Value);

			RpcEndGameInternal_RPC (LosserNO);
			RemoveBoardStateFromFB ();
		}

	}

	/// <summary>
	/// Deletes both players' event nodes in the room but keeps the room node itself; RemoveAllFB
	/// deletes the whole room instead. The async removals are started and not awaited.
	/// </summary>
	void RemoveBoardStateFromFB ()
	{
		try{
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").RemoveValueAsync ();
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").RemoveValueAsync ();
		}
		catch(System.Exception)
		{

		}

	}
	/// <summary>
	/// The fixed bounds assume the inspector arrays hold at least 19 stones, 25 points and 17 line
	/// objects, slot 0 included. Point and line names become their indices, which the board code
	/// reads back with int.Parse.
	/// </summary>
	public void Rename()
	{
		for (int K=1; K<19; K++)
		{
			StonesGO [K].transform.name = "" + 0;
		}
		for (int K=1; K<25; K++)
		{
			PlacesGO [K].transform.name = "" + K;
		}
		for (int K=1; K<17; K++)
		{
			MillLines [K].transform.name = "" + K;
		}



	}
	/// <summary>
	/// Waits for about one second of frames before switching from phase -1 to 0. After that it
	/// calls the handler for the current phase every frame. The switch reads Phase once per frame,
	/// so a phase that a handler or RPC assigns takes effect on the next frame.
	/// </summary>
	public void Update()
	{	
		
		if(StartGameCounter <1f)
		{
			// The wait is frame-rate independent: for example, 60 frames at 60 fps add up to one
			// second.
			StartGameCounter +=1f*Time.deltaTime;
		}
		// StartGameCounteronce stops Phase from being reset to 0 on every frame after the first
		// second.
		if (StartGameCounter >=1f && StartGameCounteronce==false)
		{
			Phase = 0;
			StartGameCounteronce=true;
		}
		switch (Phase)
		{
		// Phase 0 is both the placement phase and the waiting state during the peer's turn.
		case 0:
			SetStonesFirstPhase();
			break;
		case 1:
			StoneChoosePhase();
			break;
		// Phase 2 also runs the chooser, so the player can pick a different stone of their own
		// before choosing a destination.
		case 2:
			StoneChoosePhase ();
			SetStonePlacePhase ();
			break;
		// Phases 3 and later are only entered when a handler assigns them, never through input
		// directly.
		case 3:
			CheckMillPhase ();
			break;
		case 4:
			RemovePhase();
			break;
		case 5:
			ChangeTurnsPhase ();
			break;
		case 6:
			EndGamePhase();
			break;
		}
	}

	/// <summary>
	/// Serializes the placement and writes it under this client's own player node, which is the
	/// node the peer listens on. Each write replaces the previous placement record there.
	/// </summary>
	void SetStonesFirstPhaseNetwork (int ChoosedPlaceNO, int ChoosedStoneNO, int PlaceKeyNO, int FromWho)
	{
		var setstonesfirst = new SetStonesFirstPhaseOnlineFB (ChoosedPlaceNO, ChoosedStoneNO, PlaceKeyNO, FromWho);
		// JsonUtility writes the object's serializable fields, using their names as keys, which
		// the peer's handler reads.
		string JSONObj = JsonUtility.ToJson (setstonesfirst);

		if (IamAMasterClient) 
		{
			
			// The master writes under Player1, the node the other client listens on.
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("FirstStonesSetPhase").SetRawJsonValueAsync (JSONObj);
		}
		else
		{
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("FirstStonesSetPhase").SetRawJsonValueAsync (JSONObj);
		}
	}
	/// <summary>
	/// Mirrors a peer placement: the stone takes the point's name, the point takes the sender's
	/// role and MillFound is refreshed. Setting SmoothMovingPhase to 1 makes SetStonesFirstPhase,
	/// running in phase 0 while this client waits, animate the stone and then go to phase 3.
	/// </summary>
	public void SetStonesFirstPhaseClientInvoke_RPC (int ChoosedPlaceNO, int ChoosedStoneNO, int PlaceKeyNO, int FromWho)
	{
		ChoosedPlace = PlacesGO[ChoosedPlaceNO].transform;
		ChoosedStone = StonesGO[ChoosedStoneNO];
		ChoosedStone.name = ChoosedPlace.name;
		PlacesKeys[PlaceKeyNO]=FromWho;
		StonesRemovableKeysModifyingFun();
		GoToPhase5 = true;
		SmoothMovingPhase=1;
	}

	public void SetStonesFirstPhase()
	{
		if (CourotinDone) 
		{
			// Requiring SmoothMovingPhase to be 0 keeps the highlight from being reapplied while
			// the animation runs.
			if (PlayerRole==1 && SmoothMovingPhase==0 && IamAMasterClient) 
			{	
				if(FirstPlayerStonesOrder<10)
				{
					// Setting isClicked to true plays the selection animation on the stone that is
					// next to be placed.
					StonesGO [FirstPlayerStonesOrder].GetComponent<Animator> ().SetBool ("isClicked", true);
				}
				else
					Phase=1;
			}
			else if (PlayerRole==2 && SmoothMovingPhase==0 && !IamAMasterClient) 
			{
				if(SocendPlayerStonesOrder<19)
				{
					StonesGO [SocendPlayerStonesOrder].GetComponent<Animator> ().SetBool ("isClicked", true);
				}
				else
					Phase=1;
			}
		}
		// Board clicks are ignored while a window is open, during the peer's turn, and while an
		// animation runs (CourotinDone is false).
		if(Input.GetMouseButtonDown(0) && !showmanagerscript.SomeWindowsActiveNow)
		{
			if (IamAMasterClient && PlayerRole == 1 || !IamAMasterClient && PlayerRole == 2) 
			{				
				if (CourotinDone)
				{
					RaycastHit hit;
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Physics.Raycast reports only the nearest hit, so the first collider under
					// the cursor must be a board point.
					if (Physics.Raycast (ray,out hit) && hit.collider.transform.tag=="StonePlaces")
					{
						
						// The point's name is its index. Only 0 (never used) and 3 (vacated) count
						// as free.
						if(PlacesKeys[int.Parse(hit.collider.transform.name)]==0 || PlacesKeys[int.Parse(hit.collider.transform.name)]==3)
						{
							
							ChoosedPlace = hit.collider.transform;
							if (PlayerRole==1) 
							{
								
								ChoosedStone = StonesGO[FirstPlayerStonesOrder].gameObject;
								
								StonesGO [FirstPlayerStonesOrder].GetComponent<Animator> ().SetBool ("isClicked", false);

								// The stone is renamed to the point number, which is how the rest
								// of the code finds the stone that stands on a point.
								StonesGO[FirstPlayerStonesOrder].transform.name = hit.collider.transform.name;

								PlacesKeys[int.Parse(hit.collider.transform.name)]=1;

								// The order advances before sending, so the index sent is
								// FirstPlayerStonesOrder-1, the stone just placed. For example,
								// the first placement places stone 1 and leaves the order at 2.
								FirstPlayerStonesOrder++;
								// MillFound must be up to date before any removal check later in
								// this turn.
								StonesRemovableKeysModifyingFun();

								// Sends the stone index order-1, the point number twice, and the
								// sender's role.
								SetStonesFirstPhaseNetwork(int.Parse(ChoosedPlace.name),FirstPlayerStonesOrder-1,int.Parse(ChoosedPlace.name),1);
							}
							if (PlayerRole==2) 
							{
								
								ChoosedStone = StonesGO[SocendPlayerStonesOrder].gameObject;

								StonesGO[SocendPlayerStonesOrder].transform.name = hit.collider.transform.name;

								StonesGO [SocendPlayerStonesOrder].GetComponent<Animator> ().SetBool ("isClicked", false);

								PlacesKeys[int.Parse(hit.collider.transform.name)]=2;

								SocendPlayerStonesOrder++;
								StonesRemovableKeysModifyingFun();

								SetStonesFirstPhaseNetwork(int.Parse(ChoosedPlace.name),SocendPlayerStonesOrder-1,int.Parse(ChoosedPlace.name),2);

							}

							// Setting GoToPhase5 lets CheckMillPhase pass the turn if no line
							// forms.
							GoToPhase5 = true;
							SmoothMovingPhase=1;

						}
					}
				}	
			}
		}

		// This also drives the animation that SetStonesFirstPhaseClientInvoke_RPC starts for the
		// peer's stone.
		if (SmoothMovingPhase==1)
		{
			SmoothMove(false);

		}
	}

	/// <summary>
	/// Runs every frame while a placement or move animation is active. Each call moves ChoosedStone
	/// a fraction 15*deltaTime of the remaining way to ChoosedPlace, plays the drop sound at 0.3 s,
	/// and after 0.301 s runs the swing-pattern check and hands over to phase 3 (or phase 6 when
	/// NoMoves is set). FinishSetting is true for moves, where the stone takes its new point name
	/// only at the end of the animation.
	/// </summary>
	public void SmoothMove(bool FinishSetting)
	{
		for (int d=1; d<PlacesGO.Length; d++) 
		{
			PlacesGO [d].GetComponent<SpriteRenderer> ().color = Color.clear;
			PlacesGO [d].transform.GetChild (0).gameObject.SetActive (false);
		}
		// Blocks clicks until CheckMillPhase sets it back to true.
		CourotinDone = false;
		Vector3 ChoosedStoneTarget;
		// The target keeps the point's x and z and sets y to 1.
		ChoosedStoneTarget = new Vector3 (ChoosedPlace.position.x, 1, ChoosedPlace.position.z);

		// At 60 fps t is 0.25, so each frame covers a quarter of the remaining distance, about 99%
		// after 18 frames (0.3 s). Vector3.Lerp clamps t at 1, so a frame longer than 1/15 s snaps
		// the stone onto its target.
		ChoosedStone.transform.position = Vector3.Lerp (ChoosedStone.transform.position, ChoosedStoneTarget, 15*Time.deltaTime);


		SmoothMoveCounter += 1f*Time.deltaTime;
		if (SmoothMoveCounter > 0.3f && DropOnce == false)
		{
			audioSrcLocal.PlayOneShot (StoneDropSFXLocal, StoneDropSFXVolum);
			DropOnce = true;
		}

		// Both thresholds can be crossed in the same frame. The sound check comes first, so the
		// sound still plays.
		if (SmoothMoveCounter>0.301f)
		{

			// Runs on both clients after each placement or move, so the crown check happens on
			// both sides.
			Smoothbrwanjya ();

			if (FinishSetting) 
			{
				// The moved stone takes its new point number as its name only here, after the
				// animation. Until then it keeps the old point number.
				ChoosedStone.transform.name = ChoosedPlace.transform.name;

				// NoMoves is set when a player cannot move or an end message has arrived. Phase 6
				// then skips the line check.
				if (NoMoves) 
				{
					Phase=6;
				}
				else
					Phase=3;
			} 
			else
				Phase = 3;
		}
	}

	/// <summary>
	/// Refreshes the owner-specific complete lines, then asks CheckBarwajya for the first unlatched
	/// swing pattern. The returned code is stored in BrwyinjyaReturendValue, and a nonzero code
	/// starts BrwinjeyaAnimation, which reads it to choose the point to crown.
	/// </summary>
	public void Smoothbrwanjya()
	{
		CheckMills4Barwanjya();
		BrwyinjyaReturendValue = CheckBarwajya ();
		if (BrwyinjyaReturendValue != 0) {
			try{
				StartCoroutine (BrwinjeyaAnimation ());
			}
			catch{

			}
		}
	}

	/// <summary>
	/// Finds the stone standing on point PlaceNo by its name, as a child of a root object named
	/// Stones, and shows its crown (child 1). The pattern tests that lead here require a stone of
	/// the pattern's owner on that point.
	/// </summary>
	public void InnerBrwinjeaCheck(int PlaceNo)
	{
		GameObject Crown = GameObject.Find ("/Stones/" + PlaceNo);
		Crown.transform.GetChild (1).gameObject.SetActive (true);
	}



	/// <summary>
	/// Selects the stone for a move. Stone and Place index into ChooseStonesHits because RaycastAll
	/// returns hits in no guaranteed order, and the caller tries both orders. It plays a click,
	/// clears the highlights and every stone's selection animation, animates the chosen stone,
	/// records the move data and enters phase 2.
	/// </summary>
	public void StoneChooseCorrection(int Stone,int Place)
	{
		audioSrcLocal.PlayOneShot (StoneClickSFXLocal, StoneClickSFXVolum);

		for (int d=1; d<PlacesGO.Length; d++) 
		{
			PlacesGO [d].GetComponent<SpriteRenderer> ().color = Color.clear;
			PlacesGO [d].transform.GetChild (0).gameObject.SetActive (false);
		}

		for (int Gr=1; Gr<StonesGO.Length; Gr++) 
		{
			StonesGO [Gr].transform.GetComponent<Animator> ().SetBool ("isClicked", false);

		}

		// Only the chosen stone keeps its selection animation.
		ChooseStonesHits [Stone].transform.GetComponent<Animator> ().SetBool ("isClicked", true);

		ChoosedStone = ChooseStonesHits [Stone].transform.gameObject;
		ChoosedPlace4Available = ChooseStonesHits [Place].collider.transform.gameObject;
		// A placed stone's name is its point number, so the stone identifier and the old point are
		// the same number here.
		ChoosedStone4moveNetwork = int.Parse (ChoosedStone.transform.name);
		OldPlaceNetwork = int.Parse (ChoosedPlace4Available.transform.name);
		Phase = 2;

	}

	/// <summary>
	/// Raycast hits from the latest selection click, read by StoneChooseCorrection.
	/// </summary>
	RaycastHit[] ChooseStonesHits;
	/// <summary>
	/// Makes CheckIfHeCanMove run once per turn. ChangeTurnsPhase clears it.
	/// </summary>
	bool Check4MovesOnce;
	/// <summary>
	/// Move record for MoveStoneNetwork: the old point and stone identifier come from the
	/// selection, the new point from the destination click.
	/// </summary>
	int OldPlaceNetwork;
	int NewPlaceNetwork;
	int ChoosedStone4moveNetwork;
	/// <summary>
	/// Selection step of the move phase, run in phases 1 and 2. On the first frame of a turn it
	/// checks whether the side to move has any legal move, and ends the game if it has none. A
	/// click must hit both one of that side's stones and a board point within 100 units, and the
	/// two hits may come back in either order.
	/// </summary>
	public void StoneChoosePhase()
	{
		if (Check4MovesOnce == false) {
			CheckIfHeCanMove ();
			Check4MovesOnce = true;
		}

		// Set every frame so CheckMillPhase can pass the turn after the move.
		GoToPhase5 = true;

		if (PlayerRole == 1) 
		{		
			if (Input.GetMouseButtonDown (0) && !showmanagerscript.SomeWindowsActiveNow && CourotinDone) {
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				// RaycastAll returns every collider along a ray of length 100.
				ChooseStonesHits = Physics.RaycastAll (ray, 100);

				// Fewer than two hits means the click did not hit a stone standing on a point.
				if (ChooseStonesHits.Length >= 2) 
				{
					// For role 1 the stone must be tagged 1stStones. Both hit orders are accepted.
					if (ChooseStonesHits [0].collider.transform.tag == "1stStones" && ChooseStonesHits [1].collider.transform.tag == "StonePlaces") 
					{
						StoneChooseCorrection (0, 1);
					} else if (ChooseStonesHits [0].collider.transform.tag == "StonePlaces" && ChooseStonesHits [1].collider.transform.tag == "1stStones") {
						StoneChooseCorrection (1, 0);
					}
				}
			}
		}
		else if ( PlayerRole == 2 ) 
		{
			if (Input.GetMouseButtonDown (0) && !showmanagerscript.SomeWindowsActiveNow && CourotinDone) {
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				ChooseStonesHits = Physics.RaycastAll (ray, 100);


				if (ChooseStonesHits.Length >= 2) 
				{
					// Role 2's version of the same test, using the tag 2stStones.
					if (ChooseStonesHits [0].collider.transform.tag == "2stStones" && ChooseStonesHits [1].collider.transform.tag == "StonePlaces") 
					{
						StoneChooseCorrection (0, 1);
					} else if (ChooseStonesHits [0].collider.transform.tag == "StonePlaces" && ChooseStonesHits [1].collider.transform.tag == "2stStones") {
						StoneChooseCorrection (1, 0);
					}
				}
			}
		}
	}


	/// <summary>
	/// Writes the move under this client's node, where the peer's MoveStoneOnlineHanlde reads it.
	/// </summary>
	public void MoveStoneNetwork (int ChoosedStone4moveNetwork, int OldPlaceNetwork, int NewPlaceNetwork, int FromWho)
	{
		var movestone = new MoveStoneOnlineFB (ChoosedStone4moveNetwork, OldPlaceNetwork, NewPlaceNetwork, FromWho);
		string JSONObj = JsonUtility.ToJson (movestone);

		if (IamAMasterClient) 
		{

			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("moveStoneOnlineFB").SetRawJsonValueAsync (JSONObj);
		}
		else
		{
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("moveStoneOnlineFB").SetRawJsonValueAsync (JSONObj);
		}
	}
	/// <summary>
	/// Replays a peer move. The stone is found by its name (its old point), the old point becomes
	/// 3, the new point takes the sender's role, and the lines through the vacated point are
	/// re-armed. Phase 2 with SmoothMovingPhase set to 1 lets SetStonePlacePhase keep calling
	/// SmoothMove(true) until phase 3. If no name matches, ChoosedStone keeps its previous value.
	/// </summary>
	public void MoveStoneInvoke_RPC(int ChoosedStone4moveNetwork, int OldPlaceNetwork, int NewPlaceNetwork, int FromWho)
	{		
		for (int R=1; R<StonesGO.Length; R++)
		{
			// Removed stones are named OUT and unplaced stones 0, so neither matches a point
			// number 1..24.
			if (StonesGO [R].name == "" + ChoosedStone4moveNetwork)
			{
				ChoosedStone = StonesGO[R];
				break;
			}
		}

		// Marking the point 3 rather than 0 lets CheckMillKeysFun below re-arm the lines through
		// it.
		PlacesKeys[OldPlaceNetwork]=3;

		// Any sender other than 1 is treated as role 2.
		if (FromWho == 1)
		{
			PlacesKeys[NewPlaceNetwork]=1;
		}
		else
			PlacesKeys[NewPlaceNetwork]=2;


		ChoosedPlace = PlacesGO [NewPlaceNetwork].transform;
		CheckMillKeysFun ();
		Phase = 2;
		SmoothMovingPhase = 1;
		// Calling SmoothMove once here starts the animation on this frame. Later frames continue
		// it from SetStonePlacePhase.
		SmoothMove(true);

	}
	/// <summary>
	/// Destination step of a move, run in phase 2. On the local turn it repaints the free
	/// neighbours of the selected stone every frame. A click on a free, highlighted point hands the
	/// point to the mover, vacates the origin, re-arms the lines through it, sends the move and
	/// starts the animation, which ends in phase 3.
	/// </summary>
	public void SetStonePlacePhase()
	{		
		if (IamAMasterClient && PlayerRole == 1 || !IamAMasterClient && PlayerRole == 2) 
		{		
			// Repainted every frame from the origin point. SmoothMove clears all highlights once
			// the animation is running.
			ShowAvailabePlaces(int.Parse(ChoosedPlace4Available.transform.name));
		}

		if(Input.GetMouseButtonDown(0) && !showmanagerscript.SomeWindowsActiveNow && CourotinDone)
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray,out hit) && hit.collider.transform.tag=="StonePlaces")
			{
				
				// The point's name is its index. Only free points (0 or 3) are accepted.
				if(PlacesKeys[int.Parse(hit.collider.transform.name)]==0 || PlacesKeys[int.Parse(hit.collider.transform.name)]==3)
				{					
					// White means ShowAvailabePlaces marked this point as a free neighbour, so the
					// colour serves as the adjacency test.
					if(hit.collider.transform.GetComponent <SpriteRenderer>().color == Color.white)
					{						
					
						if (PlayerRole==1) 
						{
							PlacesKeys[int.Parse(hit.collider.transform.name)]=1;
						}
						else if (PlayerRole==2)
						{
							PlacesKeys[int.Parse(hit.collider.transform.name)]=2;
						}
						

						// Stops the selection animation before the stone moves.
						ChoosedStone.GetComponent <Animator>().SetBool("isClicked",false);
					
						// The origin becomes 3 (vacated) only after the new point has been taken.
						PlacesKeys[int.Parse(ChoosedPlace4Available.transform.name)]=3;

					


						// Re-arms any line that lost this stone, so forming it again later scores
						// again.
						CheckMillKeysFun ();
						// Highlights are cleared here; SmoothMove clears the point markers.
						for (int d=1; d<PlacesGO.Length; d++) 
						{
							PlacesGO [d].GetComponent<SpriteRenderer> ().color = Color.clear;
						}

					
						ChoosedPlace = hit.collider.transform;

						// The destination's name is its point number and goes into the move
						// record.
						NewPlaceNetwork=int.Parse(ChoosedPlace.name);

						if (PlayerRole == 1) 
						{
							MoveStoneNetwork (ChoosedStone4moveNetwork, OldPlaceNetwork, NewPlaceNetwork,1);

						} 
						else
							MoveStoneNetwork (ChoosedStone4moveNetwork, OldPlaceNetwork, NewPlaceNetwork,2);

						// Starts the animation that the block below drives until phase 3.
						SmoothMovingPhase=1;
					}
				}
			}
		}
		// This also continues a peer move replayed by MoveStoneInvoke_RPC.
		if (SmoothMovingPhase==1) 
		{
			SmoothMove (true);
		}
	}
	/// <summary>
	/// Called from CheckMillPhase for each newly formed line. It disarms the line so it does not
	/// score again while it stands, plays the line sound once per turn, lights the line and moves
	/// to phase 4. If two lines form at once, both are lit and disarmed, and phase 4 still removes
	/// one stone.
	/// </summary>
	public void MillFun(int privateMillKeyNo)
	{
		MillsKeys [privateMillKeyNo] = false;
		ThereisMill = true;

		if (MillsOnce == false) 
		{
			audioSrcLocal.PlayOneShot (OneMillSFXLocal, MillSoundVolume);
			MillsOnce=true;
		}

		MillLines [privateMillKeyNo].GetComponent<SpriteRenderer> ().color = Color.white;

		Phase=4;   //Removing phase Transform to remove Phase

	}
	/// <summary>
	/// True when the opponent of the side to move has at least one stone that
	/// CheckStoneMillRemovable allows to be taken, that is, a stone outside every complete line.
	/// </summary>
	bool ThereIsStones4Remove()
	{
		int TrnasFormOne2Two;
		// The side to move removes the other side's stones: role 1 looks for 2s and role 2 looks
		// for 1s.
		if (PlayerRole == 1) {
			TrnasFormOne2Two = 2;
		} else
			TrnasFormOne2Two = 1;


		for (int Q=1; Q<PlacesKeys.Length; Q++) 
		{
			if (PlacesKeys [Q] == TrnasFormOne2Two)
			{
				if(CheckStoneMillRemovable(Q))
				return true;
			}

		}
		return false;
	}


	/// <summary>
	/// RemovePhase calls this every frame while AfterRemoveCounter is above 0.0001. It hides the
	/// removal markers, blocks further removal clicks, lerps the removed stone towards its tray
	/// slot for half a second with the drop sound at 0.5 s, and after 0.501 s runs the
	/// swing-pattern check. It then goes to phase 6 if a side is down to two stones, otherwise to
	/// phase 5.
	/// </summary>
	public void SmoothMoveAfterRemove()
	{
		for (int r=1; r<StonesGO.Length; r++) 
		{
			// Child 0 is the removal marker that ShowRemoveSign shows.
			StonesGO [r].transform.GetChild(0).gameObject.SetActive (false);
		}

		AfterRemoveCounter += 1f * Time.deltaTime;
		// Set on every call, so only one removal click per phase is accepted.
		RemoveOnce = true;
		if (AfterRemoveCounter >0.5f && DropOnce == false) 
		{
			audioSrcLocal.PlayOneShot (StoneDropSFXLocal, StoneDropSFXVolum);
			DropOnce = true;
		}
		// The stone stops moving at 0.5 s.
		if (AfterRemoveCounter < 0.5f)
		{
			// Uses the same 15*deltaTime lerp as SmoothMove.
			ChoosedStone4Remove.transform.position = Vector3.Lerp (ChoosedStone4Remove.transform.position, ChoosedPlace4Remove, 15*Time.deltaTime);
		}
		if (AfterRemoveCounter >0.501f)
		{

			Smoothbrwanjya ();
			// CheckEndGamePhase also assigns phase 6 itself; the assignment here covers both
			// outcomes.
			if (CheckEndGamePhase ())
				Phase=6;
			else
				Phase=5;
			
		}
	}






	/// <summary>
	/// Runs once per removal phase on both clients, because RemovePhase calls it without a turn
	/// check, so each client applies it to its own copy of the board rather than through the
	/// database. When every opponent stone on the board sits in a complete line and either side is
	/// still placing, the opponent's first stone that was never placed is taken instead. It goes to
	/// the next tray slot, gets the after-removal sprite, loses its collider and is named OUT.
	/// </summary>
	public void Check4RemoveOutBoard()
	{
		if (!CheckForStones4RemoveOtherThanMillsStones()) 
		{
			// It is enough that either side is still placing for a tray stone to be taken.
			if (FirstPlayerStonesOrder <10 || SocendPlayerStonesOrder<19) 
			{
				if (PlayerRole==1)
				{
					
					for (int X = 1; X < StonesGO.Length; X++) 
					{
						
						// Role 1 takes a role 2 stone, identified by its tag.
						if (StonesGO [X].tag == "2stStones") 
						{
							// The name 0 identifies a stone that was never placed.
							if (StonesGO [X].name == "" + 0) 
							{
								ChoosedStone4Remove = StonesGO [X];
								// The tray slot comes from the counter: for example, the first
								// tray removal uses slot 1 and leaves the counter at 2.
								ChoosedPlace4Remove = SocendPlayerStones1STPlace [SocendPlayerTransformCounter];
								// A small positive value makes RemovePhase start
								// SmoothMoveAfterRemove.
								AfterRemoveCounter = 0.001f;
								SocendPlayerTransformCounter++;
								ChoosedStone4Remove.GetComponent <SpriteRenderer> ().sprite = SocendPlayerStoneAfterRemove;
								ChoosedStone4Remove.GetComponent <BoxCollider> ().enabled = false;
								ChoosedStone4Remove.name = "OUT";
								ChoosedStone4Remove.transform.GetChild(1).gameObject.SetActive (false);
								// The opponent loses one stone from its count.
								SocendPlayrStonesCounter--;
								// The opponent also skips its next placement, since that stone is
								// gone. For example, with the order at 14 and stone 14 the first
								// unplaced one, the next stone placed will be StonesGO[15].
								SocendPlayerStonesOrder++;
								for (int H = 1; H < MillLines.Length; H++) 
								{
									// Any line lit during this turn is cleared.
									MillLines [H].GetComponent<SpriteRenderer> ().color = Color.clear;
								}
								break;
							}
						}
					}
					

				} 
				else if (PlayerRole==2)
				{
					
					for (int X = 1; X < StonesGO.Length; X++) 
					{
						
						// Role 2's version of the same steps, taking a role 1 stone and using the
						// first tray.
						if (StonesGO [X].tag == "1stStones") 
						{
							if (StonesGO [X].name == "" + 0) 
							{
								ChoosedStone4Remove = StonesGO [X];
								ChoosedPlace4Remove = FirstPlayerStones1STPlace [FirstPlayerTransformCounter];
								AfterRemoveCounter = 0.001f;
								FirstPlayerTransformCounter++;
								ChoosedStone4Remove.GetComponent <SpriteRenderer> ().sprite = FirstPlayerStoneAfterRemove;
								ChoosedStone4Remove.GetComponent <BoxCollider> ().enabled = false;
								ChoosedStone4Remove.name = "OUT";
								ChoosedStone4Remove.transform.GetChild(1).gameObject.SetActive (false);
								FirstPlayrStonesCounter--;
								FirstPlayerStonesOrder++;
								for (int H = 1; H < MillLines.Length; H++) 
								{
									MillLines [H].GetComponent<SpriteRenderer> ().color = Color.clear;
								}
								break;
							}
						}
					}

				}	
			}
		}
	}

	/// <summary>
	/// Writes the removal under this client's node. The counter it sends has already been
	/// incremented.
	/// </summary>
	public void RemovePhaseOnline(string StoneName4Remove, int PlayerTransformCounter, int FromWho)
	{		
		var removephaseonlinefb = new RemovePhaseOnlineFB (StoneName4Remove, PlayerTransformCounter,FromWho);
		string JSONObj = JsonUtility.ToJson (removephaseonlinefb);

		if (IamAMasterClient) 
		{
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("RemovePhaseOnline").SetRawJsonValueAsync (JSONObj);
		}
		else
		{
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("RemovePhaseOnline").SetRawJsonValueAsync (JSONObj);
		}
	}

	/// <summary>
	/// Replays a peer removal. It locates the stone by its name, sends it to the tray slot
	/// PlayerTransformCounter-1 and syncs the local tray counter to the sender's. The point becomes
	/// 3, the lines through it re-arm and all line sprites clear. One call to SmoothMoveAfterRemove
	/// lifts AfterRemoveCounter above 0.0001, so RemovePhase carries the animation on while Phase
	/// is 4.
	/// </summary>
	public void RemovePhaseOnlineClientInvoke_RPC(string StoneName4Remove, int PlayerTransformCounter, int FromWho)
	{
		// The stone's name equals its point, which arrives as StoneName4Remove.
		for (int X = 1; X < StonesGO.Length; X++) 
		{
			
			if (StonesGO [X].name == StoneName4Remove)
			{
				ChoosedStone4Remove = StonesGO [X];
				break;
			}
		}

		// FromWho 1 means role 1 removed a role 2 stone, so the second tray and role 2's counts
		// are used. FromWho 2 is the mirror case.
		if (FromWho == 1)
		{
			ChoosedPlace4Remove = SocendPlayerStones1STPlace [PlayerTransformCounter-1];
			SocendPlayerTransformCounter = PlayerTransformCounter;
			ChoosedStone4Remove.GetComponent <SpriteRenderer> ().sprite = SocendPlayerStoneAfterRemove;
			ChoosedStone4Remove.GetComponent <BoxCollider> ().enabled = false;
			// The point becomes vacated (3), the same as after a local removal.
			PlacesKeys[int.Parse(StoneName4Remove)]=3;
			ChoosedStone4Remove.transform.name="OUT";
			SocendPlayrStonesCounter--;
		}
		else if (FromWho == 2)
		{		
			ChoosedPlace4Remove = FirstPlayerStones1STPlace [PlayerTransformCounter-1];
			FirstPlayerTransformCounter = PlayerTransformCounter;
			ChoosedStone4Remove.GetComponent <SpriteRenderer> ().sprite = FirstPlayerStoneAfterRemove;
			ChoosedStone4Remove.GetComponent <BoxCollider> ().enabled = false;
			PlacesKeys[int.Parse(StoneName4Remove)]=3;
			ChoosedStone4Remove.transform.name="OUT";
			FirstPlayrStonesCounter--;
		}
		// Re-arms the lines through the vacated point.
		CheckMillKeysFun ();
		for (int H = 1; H < MillLines.Length; H++) 
		{
			MillLines [H].GetComponent<SpriteRenderer> ().color = Color.clear;
		}

		// Starts the removal animation on this frame.
		SmoothMoveAfterRemove();
	}
	/// <summary>
	/// Validates and applies a local removal click. If the opponent has any stone outside complete
	/// lines, only such a stone may be taken; otherwise only stones inside complete lines, which by
	/// then are all of them. The stone must carry the opponent's tag. Stone and Place index
	/// RemoveHits in either order.
	/// </summary>
	public void RemoveCorrection(int Stone, int Place)
	{
		if (RemoveHits [Place].collider.transform.tag == "StonePlaces") 
		{
			if (CheckForStones4RemoveOtherThanMillsStones())
			{
				// The stone's name is its point, so CheckStoneMillRemovable can look up the two
				// lines that pass through it.
				if (CheckStoneMillRemovable (int.Parse (RemoveHits [Stone].collider.transform.name)))
				{
					

					// The tag decides whose stone may be taken: 2stStones for role 1 and 1stStones
					// for role 2.
					if (RemoveHits [Stone].collider.transform.tag == "2stStones" && PlayerRole==1 || RemoveHits[Stone].collider.transform.tag == "1stStones" && PlayerRole==2) 
					{
						
						ChoosedStone4Remove = RemoveHits [Stone].collider.gameObject;
						if (PlayerRole == 1) 
						{
							// The target slot is the current counter. The counter is then
							// incremented and sent: for example, counter 3 sends the stone to slot
							// 3 and sends 4, which the peer turns back into slot 3.
							ChoosedPlace4Remove = SocendPlayerStones1STPlace [SocendPlayerTransformCounter];
						}
						else
							ChoosedPlace4Remove=FirstPlayerStones1STPlace[FirstPlayerTransformCounter];


						// Arms the animation that RemovePhase drives every frame.
						AfterRemoveCounter = 0.001f;
						if (PlayerRole == 1) 
						{
							SocendPlayerTransformCounter ++;
						}
						else
							FirstPlayerTransformCounter++;

						if (PlayerRole == 1) 
						{
							ChoosedStone4Remove.GetComponent <SpriteRenderer> ().sprite = SocendPlayerStoneAfterRemove;
						}
						else
							ChoosedStone4Remove.GetComponent <SpriteRenderer> ().sprite = FirstPlayerStoneAfterRemove;

						// Disabling the collider keeps later raycasts from hitting the removed
						// stone.
						ChoosedStone4Remove.GetComponent <BoxCollider> ().enabled = false;

						// The stone's point becomes vacated (3).
						PlacesKeys[int.Parse(RemoveHits[Stone].collider.transform.name)]=3;

						// The name is still the point number at this moment. It is sent so the
						// peer can find the same stone.
						StoneNameBeforeRemove=ChoosedStone4Remove.name;
						ChoosedStone4Remove.transform.name="OUT";
						// Hides the stone's crown.
						ChoosedStone4Remove.transform.GetChild(1).gameObject.SetActive (false);

						if(PlayerRole==1)
						{
							// The opponent loses one stone from its count.
							SocendPlayrStonesCounter--;
						}
						else
							FirstPlayrStonesCounter--;

						if (PlayerRole == 1)
						{
							RemovePhaseOnline(StoneNameBeforeRemove,SocendPlayerTransformCounter,1);
						}
						else 
							RemovePhaseOnline(StoneNameBeforeRemove,FirstPlayerTransformCounter,2);

						// Re-arms the lines through the vacated point, then clears all line
						// sprites.
						CheckMillKeysFun();

						for (int F = 1; F < MillLines.Length; F++) {
							MillLines [F].GetComponent<SpriteRenderer> ().color = Color.clear;
						}
					} 
				}
			}
			else if (!CheckStoneMillRemovable (int.Parse (RemoveHits [Stone].collider.transform.name)))
			{				
				if (RemoveHits [Stone].collider.transform.tag == "2stStones" && PlayerRole==1 || RemoveHits[Stone].collider.transform.tag == "1stStones" && PlayerRole==2) 
				{
					ChoosedStone4Remove = RemoveHits [Stone].collider.gameObject;
					if (PlayerRole == 1) 
					{
						ChoosedPlace4Remove = SocendPlayerStones1STPlace [SocendPlayerTransformCounter];
					}
					else
						ChoosedPlace4Remove=FirstPlayerStones1STPlace[FirstPlayerTransformCounter];

					if (PlayerRole == 1) 
					{
						RemoveHits [Stone].collider.GetComponent <SpriteRenderer> ().sprite = SocendPlayerStoneAfterRemove;
					}
					else
						RemoveHits [Stone].collider.GetComponent <SpriteRenderer> ().sprite = FirstPlayerStoneAfterRemove;

					RemoveHits [Stone].collider.GetComponent <BoxCollider> ().enabled = false;
					AfterRemoveCounter = 0.001f;

					if (PlayerRole == 1) 
					{
						SocendPlayerTransformCounter ++;
					}
					else
						FirstPlayerTransformCounter++;

					PlacesKeys[int.Parse(RemoveHits[Stone].collider.transform.name)]=3;

					StoneNameBeforeRemove=ChoosedStone4Remove.name;
					RemoveHits [Stone].collider.transform.name="OUT";
					RemoveHits [Stone].transform.GetChild(1).gameObject.SetActive (false);

					if(PlayerRole==1)
					{
						SocendPlayrStonesCounter--;
					}
					else
						FirstPlayrStonesCounter--;

					if (PlayerRole == 1)
					{
						RemovePhaseOnline(StoneNameBeforeRemove,SocendPlayerTransformCounter,1);
					}
					else 
						RemovePhaseOnline(StoneNameBeforeRemove,FirstPlayerTransformCounter,2);


					CheckMillKeysFun();
					for (int F = 1; F < MillLines.Length; F++) {
						MillLines [F].GetComponent<SpriteRenderer> ().color = Color.clear;
					}
				}
			}
		}
	}

	/// <summary>
	/// Makes RemovePhase run Check4RemoveOutBoard only once per removal phase.
	/// </summary>
	bool SearchOutboardOnce;
	/// <summary>
	/// Point number of the removed stone, saved before it is renamed OUT.
	/// </summary>
	string StoneNameBeforeRemove;
	/// <summary>
	/// Raycast hits from the latest removal click.
	/// </summary>
	RaycastHit[] RemoveHits;
	/// <summary>
	/// Set once a removal animation starts, so no second stone can be clicked in the same phase.
	/// ChangeTurnsPhase clears it.
	/// </summary>
	bool RemoveOnce;
	/// <summary>
	/// Phase 6 runs every frame, so this flag makes EndGamePhase change the stored score only once.
	/// </summary>
	bool ScoreChanged;
	/// <summary>
	/// Makes EndGamePhase call AddScore only once.
	/// </summary>
	bool AddtoFireBaseOnce;

	/// <summary>
	/// Phase 4, run on both clients. The player whose turn it is sees markers on the opponent
	/// stones that may be taken and can click one, while the other client waits for
	/// RemovePhaseOnlineClientInvoke_RPC. Either way, once AfterRemoveCounter is armed the removal
	/// animation runs from here and ends the phase.
	/// </summary>
	public void RemovePhase()
	{
		// Markers are drawn only on the client whose turn it is.
		if (ShowSignsOnce == false) {
			if (IamAMasterClient && PlayerRole == 1 || !IamAMasterClient && PlayerRole == 2) 
			{
				ShowRemoveSign ();
			}
		}
		// Cleared here so the next CheckMillPhase starts with no line found.
		ThereisMill = false;

		if (SearchOutboardOnce == false) 
		{
			// Runs on both clients, so a tray removal happens on both sides from the same board
			// state.
			Check4RemoveOutBoard ();
			SearchOutboardOnce = true;
		}

		if(Input.GetMouseButtonDown(0) && !showmanagerscript.SomeWindowsActiveNow)

			if (PlayerRole == 1 && IamAMasterClient || PlayerRole == 2 && !IamAMasterClient) 
			{
			// Once the removal animation has started, further clicks do nothing.
			if (RemoveOnce == false) {			
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				RemoveHits = Physics.RaycastAll (ray, 100);
				// The removing side's click must hit an opponent stone and a board point together.
				if (PlayerRole == 1 && RemoveHits.Length >= 2) 
				{
					if (RemoveHits [0].collider.transform.tag == "2stStones" && RemoveHits [1].collider.transform.tag == "StonePlaces") 
					{
						RemoveCorrection (0, 1);
					} else if (RemoveHits [0].collider.transform.tag == "StonePlaces" && RemoveHits [1].collider.transform.tag == "2stStones") {

						RemoveCorrection (1, 0);
					}
				} 
				else if (PlayerRole == 2 && RemoveHits.Length >= 2) 
				{

					if (RemoveHits [0].collider.transform.tag == "1stStones" && RemoveHits [1].collider.transform.tag == "StonePlaces") {
						RemoveCorrection (0, 1);
					} else if (RemoveHits [0].collider.transform.tag == "StonePlaces" && RemoveHits [1].collider.transform.tag == "1stStones") {
						RemoveCorrection (1, 0);
					}
				}
			}
		}
		// The threshold 0.0001 lies below the start value 0.001, so an armed animation keeps
		// running until it changes phase. ChangeTurnsPhase resets the counter to 0.
		if(AfterRemoveCounter >0.0001f)
		{
			SmoothMoveAfterRemove();
		}
			
	}
	/// <summary>
	/// Phase 5. It clears all per-turn guards, refreshes MillFound and flips PlayerRole. Phase 1
	/// (moving) is chosen only when the new turn belongs to this client and it has placed all nine
	/// stones; otherwise phase 0, which is also the waiting state during the peer's turn.
	/// </summary>
	public void ChangeTurnsPhase()
	{
		// The one-time steps of the next turn depend on these guards being reset.
		RemoveOnce = false;
		Check4MovesOnce = false;
		SearchOutboardOnce = false;

		// MillFound must match the board before the next turn's removal checks.
		StonesRemovableKeysModifyingFun();
		AfterRemoveCounter = 0;
		DropOnce = false;
		MillsOnce = false;
		Finished = false;
		HeCanMove = false;
		GoToPhase5 = false;
		ShowSignsOnce = false;

		// When no swing pattern is left on the board, the crowns are hidden and every latch is
		// cleared, so a pattern can fire again when it reappears. While any pattern stands, the
		// latches stay set and patterns already shown stay silent.
		if (CheckBarwajyaWithoutKeys () == 0) 
		{
			for (int q = 1; q < StonesGO.Length; q++) 
			{
				StonesGO [q].transform.GetChild (1).gameObject.SetActive (false);
			}
			for (int v = 1; v < BarwanjyaKeys.Length; v++) 
			{
				BarwanjyaKeys [v] = false;
			}
		}
			

		// Both clients flip the role at the same point, which keeps their turns in step.
		if (PlayerRole == 1)
			PlayerRole = 2;
		else
			PlayerRole = 1;
		
		// FirstPlayerStonesOrder at 10 or SocendPlayerStonesOrder at 19 means all nine of that
		// side's stones are placed.
		if ((IamAMasterClient && PlayerRole == 1 && FirstPlayerStonesOrder == 10) || (!IamAMasterClient && PlayerRole == 2 && SocendPlayerStonesOrder == 19)) 
		{
			Phase = 1;
		} 
		else
			Phase = 0;
	}

	/// <summary>
	/// Returns true and sets phase 6 when either side has two or fewer stones left. It also clears
	/// GoToPhase5, which stops CheckMillPhase from passing the turn.
	/// </summary>
	bool CheckEndGamePhase()
	{
		GoToPhase5 = false;
		if(FirstPlayrStonesCounter<=2) 
		{
			Phase=6;
			return true;
		}
		else if(SocendPlayrStonesCounter<=2) 
		{
			Phase=6;
			return true;
		}

		return false;
	}

	/// <summary>
	/// Phase 6, run every frame. Each client updates its own score from the opponent's remaining
	/// stones: the master reads role 2's count and the other client reads role 1's. An opponent at
	/// 2 or fewer gives +50, otherwise -25. For example, after RpcEndGame_RPC with loser 1, the
	/// master loses 25 and the other client gains 50. The score is encrypted and saved once.
	/// </summary>
	public void EndGamePhase()
	{
		if (IamAMasterClient) 
		{
			if (SocendPlayrStonesCounter <= 2)
			{
				if (ScoreChanged == false) 
				{
					// GamePlayScore holds the running score; the change is applied once, guarded
					// by ScoreChanged.
					GamePlayScore.MyOnlineScore += 50;
					// The score is stored as encrypted text under the key MyOnlineScore.
					string EncriptedMyOnlineScore = StandardEnctyptors.Encrypt (GamePlayScore.MyOnlineScore.ToString ());
					PlayerPrefs.SetString ("MyOnlineScore", EncriptedMyOnlineScore);
					PlayerPrefs.Save ();
					ScoreChanged = true;
				}
			}
			else if (SocendPlayrStonesCounter >= 3) 
			{
				if (ScoreChanged == false) 
				{
					// Role 2 still has 3 or more stones, so the master lost this game.
					GamePlayScore.MyOnlineScore -= 25;
					string EncriptedMyOnlineScore = StandardEnctyptors.Encrypt (GamePlayScore.MyOnlineScore.ToString ());
					PlayerPrefs.SetString ("MyOnlineScore", EncriptedMyOnlineScore);
					PlayerPrefs.Save ();
					ScoreChanged = true;
				}
			}
		}
		else if(!IamAMasterClient)
		{
			// The joining client plays role 2, so its opponent is role 1.
			if (FirstPlayrStonesCounter <= 2)
			{
				if (ScoreChanged == false) 
				{
					GamePlayScore.MyOnlineScore += 50;
					string EncriptedMyOnlineScore = StandardEnctyptors.Encrypt (GamePlayScore.MyOnlineScore.ToString ());
					PlayerPrefs.SetString ("MyOnlineScore", EncriptedMyOnlineScore);
					PlayerPrefs.Save ();
					ScoreChanged = true;
				}
			}
			else if (FirstPlayrStonesCounter>=3) 
			{
				if (ScoreChanged == false) 
				{
					GamePlayScore.MyOnlineScore -= 25;
					string EncriptedMyOnlineScore = StandardEnctyptors.Encrypt (GamePlayScore.MyOnlineScore.ToString ());
					PlayerPrefs.SetString ("MyOnlineScore", EncriptedMyOnlineScore);
					PlayerPrefs.Save ();
					ScoreChanged = true;
				}
			}
		}


		// Reports the score through GamePlayFireBase once per game, after the local update above.
		if (AddtoFireBaseOnce == false) 
		{
			showmanagerscript.GetComponent <GamePlayFireBase>().AddScore();
			AddtoFireBaseOnce = true;
		}

	}

	/// <summary>
	/// Shows the removal marker (child 0) on each opponent stone that may be taken: only those
	/// outside complete lines when any exist, otherwise all of them. Stones are matched to points
	/// by name.
	/// </summary>
	public void ShowRemoveSign()
	{	
		
		if (ShowSignsOnce == false) 
		{
			if (CheckForStones4RemoveOtherThanMillsStones () == true) 
			{
				for (int r = 1; r < PlacesKeys.Length; r++) 
				{
					// The opponent of the side to move: role 2 stones for role 1, and role 1
					// stones for role 2.
					if ((PlayerRole == 1 && PlacesKeys [r] == 2) || (PlayerRole == 2 && PlacesKeys [r] == 1)) 
					{	
						if(CheckStoneMillRemovable(r)==true)
						{
							for (int w = 1; w < StonesGO.Length; w++)
							{										
								if (StonesGO [w].transform.name == "" + r) 
								{					
									// Only stones whose current sprite is named 3 or 4 get a
									// marker.
									if (StonesGO [w].GetComponent <SpriteRenderer> ().sprite.name == "" + 3 ||
										StonesGO [w].GetComponent <SpriteRenderer> ().sprite.name == "" + 4) 
									{

										StonesGO [w].transform.GetChild (0).gameObject.SetActive (true);
										break;										
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// Every opponent stone is in a complete line, so every one of them is marked.
				for (int r = 1; r < PlacesKeys.Length; r++) 
				{
					if ((PlayerRole == 1 && PlacesKeys [r] == 2) || (PlayerRole == 2 && PlacesKeys [r] == 1)) 
					{
						for (int w = 1; w < StonesGO.Length; w++)
						{
							if (StonesGO [w].transform.name == "" + r) 
							{					
								if (StonesGO [w].GetComponent <SpriteRenderer> ().sprite.name == "" + 3 ||
									StonesGO [w].GetComponent <SpriteRenderer> ().sprite.name == "" + 4) 
								{

									StonesGO [w].transform.GetChild (0).gameObject.SetActive (true);
									break;										
								}
							}
						}
					}
				}
			}

			// Set after one pass; ChangeTurnsPhase clears it.
			ShowSignsOnce = true;		
		}
	}

	/// <summary>
	/// Public entry point for ending the game from this client. Mode 3 applies the end locally as
	/// mode 2 and writes nothing. Other modes are written to RpcEndGameOnline for the peer and
	/// applied locally with the same mode.
	/// </summary>
	public void EndGameNowOnline(int LosserNo, int RestartOrEndOrOtherQuit)
	{
		if (RestartOrEndOrOtherQuit != 3)
		{
			var endgameonlinefb = new RpcEndGameOnlineFB (LosserNo, RestartOrEndOrOtherQuit);
			string JSONObj = JsonUtility.ToJson (endgameonlinefb);

			if (IamAMasterClient) 
			{

				reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("RpcEndGameOnline").SetRawJsonValueAsync (JSONObj);
			}
			else
			{
				reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("RpcEndGameOnline").SetRawJsonValueAsync (JSONObj);
			}
			// The local side applies the same loser and mode that it sent.
			RpcEndGame_RPC(LosserNo,RestartOrEndOrOtherQuit);
		}
		else
			RpcEndGame_RPC(LosserNo,2);
	}

		

	IEnumerator RestartGameAfter(float WaitTime, int RestartOrEnd)
	{   
		// Waits for the end-of-game delay before leaving the scene.
		yield return new WaitForSeconds (WaitTime);

		if(RestartOrEnd == 2)
		{
			// Mode 2 first calls RemoveConnections on the show manager and then falls through to
			// the else branch below.
			showmanagerscript.RemoveConnections ();	
		}
		if(RestartOrEnd == 1)
		{
			// Mode 1 clears only the BoardState nodes, keeping the room, ends the ads and loads
			// build index 3.
			RemoveBoardStateFromFB ();	
			ADMOBGO.GetComponent <GoogleMobileAdsDemoScript> ().EndAds ();
			Application.LoadLevel (3);

		}
		else
		{
			
			// Every other mode, including 2, deletes the whole room node, ends the ads and loads
			// build index 0.
			RemoveAllFB ();	
			ADMOBGO.GetComponent <GoogleMobileAdsDemoScript> ().EndAds ();
			Application.LoadLevel (0);
		}
	}

	/// <summary>
	/// Deletes the room's whole PlayingState node, including both players' BoardState nodes.
	/// </summary>
	public void RemoveAllFB ()
	{
		try
		{
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).RemoveValueAsync ();
		}
		catch(System.Exception)
		{

		}
	}
	/// <summary>
	/// Ignores loser 0. Otherwise it forces the loser's count to 2 so EndGamePhase scores the
	/// result, enters phase 6, sets NoMoves so a running move animation does not go to phase 3, and
	/// changes scene after 4.7 s according to RestartOrEnd.
	/// </summary>
	public void RpcEndGame_RPC(int LoserNO, int RestartOrEnd)
	{
		if (LoserNO == 0)
		return;

		if (LoserNO == 1) 
		{

			FirstPlayrStonesCounter = 2;
			Phase = 6;
			NoMoves = true;
		}
		else
		{
			SocendPlayrStonesCounter = 2;
			Phase = 6; 
			NoMoves = true;
		}


		// RestartGameAfter reads RestartOrEnd after the wait to pick between reloading and
		// leaving.
		StartCoroutine(RestartGameAfter(4.7f,RestartOrEnd));

	}
	/// <summary>
	/// Sends an end notice without a scene change to the peer's RpcEndGameInternalHandle. It does
	/// not change the local board.
	/// </summary>
	void EndGameShorted(int LosserNO)
	{	
		var endgameinternal = new RpcEndGameInternal (LosserNO);
		string JSONObj = JsonUtility.ToJson (endgameinternal);

		if (IamAMasterClient) 
		{

			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player1").Child ("BoardState").Child ("RpcEndGameInternal").SetRawJsonValueAsync (JSONObj);
		}
		else
		{
			reference.Child("OnlineGaming").Child ("PlayingState").Child (RoomName).Child ("Player2").Child ("BoardState").Child ("RpcEndGameInternal").SetRawJsonValueAsync (JSONObj);
		}
	}


	bool SmoothBrwiynjeyaOnce;
	/// <summary>
	/// Last code from CheckBarwajya: 0 for none, 1..64 for role 1 patterns and 65..128 for role 2.
	/// </summary>
	int BrwyinjyaReturendValue;
	/// <summary>
	/// Runs once per turn from StoneChoosePhase. It highlights the free neighbours of every stone
	/// of the side to move and counts that side as able to move if any point turned white. If none
	/// did, that side loses: its count is forced to 2, phase 6 starts, the peer is notified and
	/// NoMoves is set. The highlights and markers are cleared afterwards.
	/// </summary>
	public void CheckIfHeCanMove()
	{
		if (Finished == false) 
		{
			if (HeCanMove == false)
			{
				// ShowAvailabePlaces adds to the highlights from earlier calls, so after this loop
				// every free neighbour of every stone of the mover is white.
				for (int d = 1; d < PlacesKeys.Length; d++) 
				{
					if (PlayerRole == 1 && PlacesKeys [d] == 1) 
					{
						ShowAvailabePlaces (d);
					}
					if (PlayerRole == 2 && PlacesKeys [d] == 2) 
					{
						ShowAvailabePlaces (d);									
					}
				}

				// One white point is enough for the side to have a move.
				for (int U = 1; U < PlacesGO.Length; U++) 
				{
					if (PlacesGO [U].GetComponent<SpriteRenderer> ().color == Color.white) 
					{
						HeCanMove = true;
					}

				}

				// A side with no free neighbour for any of its stones loses.
				if (HeCanMove == false)  //You can't move
				{
					if (PlayerRole == 1) 
					{
						
						// Forcing the count to 2 routes the loss through the usual two-stone end
						// test.
						FirstPlayrStonesCounter = 2;
						Phase = 6; //End game 
						// The peer applies the same loser through RpcEndGameInternal_RPC.
						EndGameShorted (1);
						NoMoves = true;
					}
					else
					{
						
						SocendPlayrStonesCounter = 2;
						Phase = 6; //End game
						EndGameShorted (2);
						NoMoves = true;
					}
				}
			}
			// Clears the scan's highlights and markers so the player does not see them.
			for (int u = 1; u < PlacesGO.Length; u++)
			{
				PlacesGO [u].GetComponent<SpriteRenderer> ().color = Color.clear;
				PlacesGO [u].transform.GetChild (0).gameObject.SetActive (false);
				// Finished becomes true at index 24, so PlacesGO needs at least 25 entries.
				if (u == 24) 
				{
					Finished = true;
				}
			}
		}
	}


	/// <summary>
	/// Ends the game with the given loser on both clients, without a scene change.
	/// </summary>
	public void EndGameFun(int LosserNO)
	{
		EndGameShorted(LosserNO);
		RpcEndGameInternal_RPC(LosserNO);

	}

	/// <summary>
	/// Has the same board effect as RpcEndGame_RPC, but schedules no scene change.
	/// </summary>
	void RpcEndGameInternal_RPC(int LosserNO)
	{
		if (LosserNO == 0)
		return;

		if (LosserNO == 1) 
		{

			FirstPlayrStonesCounter = 2;
			Phase = 6;
			NoMoves = true;
		}
		else
		{
			SocendPlayrStonesCounter = 2;
			Phase = 6;
			NoMoves = true;
		}
	}
	/// <summary>
	/// Scans points 1..24 for a stone of the side to move's opponent that is outside every complete
	/// line, and returns true at the first one found. The N==24 branch returns false, the same
	/// result as finishing the loop.
	/// </summary>
	bool CheckForStones4RemoveOtherThanMillsStones()
	{
		
		for (int N = 1; N < PlacesKeys.Length; N++) {
			if (PlayerRole == 1 && PlacesKeys [N] == 2) {
				if (CheckStoneMillRemovable (N))
					return true;
				else if (N == 24)
					return false;
			} else if (PlayerRole == 2 && PlacesKeys [N] == 1) {
				if (CheckStoneMillRemovable (N))
					return true;
				else if (N == 24)
					return false;
			}

		}
		return false;
	}


	/// <summary>
	/// Phase 3, run after every placement or move on both clients. It first resets the animation
	/// state so the next animation starts fresh. It then tests the 16 lines for the side to move: a
	/// line counts when all three of its points hold that side's stones and MillsKeys has it armed.
	/// Each such line calls MillFun. With no line found and GoToPhase5 set, the turn passes.
	/// </summary>
	public void CheckMillPhase()
	{
		Finished = false;
		HeCanMove = false;
		SmoothMoveCounter = 0;
		SmoothMovingPhase = 0;
		// Board clicks are allowed again from here on.
		CourotinDone = true;

		if (PlayerRole == 1)
		{
			if (PlacesKeys [1] == 1 && PlacesKeys [2] == 1 && PlacesKeys [3] == 1 && MillsKeys [1] == true)
			{
				MillFun (1);
			}
			if (PlacesKeys [3] == 1 && PlacesKeys [4] == 1 && PlacesKeys [5] == 1 && MillsKeys [2] == true) 
			{
				MillFun (2);
			}
			if (PlacesKeys [5] == 1 && PlacesKeys [6] == 1 && PlacesKeys [7] == 1 && MillsKeys [3] == true)
			{
				MillFun (3);
			}
			if (PlacesKeys [7] == 1 && PlacesKeys [8] == 1 && PlacesKeys [1] == 1 && MillsKeys [4] == true)
			{
				MillFun (4);
			}
			if (PlacesKeys [9] == 1 && PlacesKeys [10] == 1 && PlacesKeys [11] == 1 && MillsKeys [5] == true) 
			{
				MillFun (5);
			}
			if (PlacesKeys [11] == 1 && PlacesKeys [12] == 1 && PlacesKeys [13] == 1 && MillsKeys [6] == true) 
			{
				MillFun (6);
			}
			if (PlacesKeys [13] == 1 && PlacesKeys [14] == 1 && PlacesKeys [15] == 1 && MillsKeys [7] == true) 
			{
				MillFun (7);
			}
			if (PlacesKeys [15] == 1 && PlacesKeys [16] == 1 && PlacesKeys [9] == 1 && MillsKeys [8] == true) {
				MillFun (8);
			}
			if (PlacesKeys [17] == 1 && PlacesKeys [18] == 1 && PlacesKeys [19] == 1 && MillsKeys [9] == true) 
			{
				MillFun (9);
			}
			if (PlacesKeys [19] == 1 && PlacesKeys [20] == 1 && PlacesKeys [21] == 1 && MillsKeys [10] == true) 
			{
				MillFun (10);
			}
			if (PlacesKeys [21] == 1 && PlacesKeys [22] == 1 && PlacesKeys [23] == 1 && MillsKeys [11] == true){
				MillFun (11);
			}
			if (PlacesKeys [23] == 1 && PlacesKeys [24] == 1 && PlacesKeys [17] == 1 && MillsKeys [12] == true){
				MillFun (12);
			}
			if (PlacesKeys [2] == 1 && PlacesKeys [10] == 1 && PlacesKeys [18] == 1 && MillsKeys [13] == true) 
			{
				MillFun (13);
			}
			if (PlacesKeys [4] == 1 && PlacesKeys [12] == 1 && PlacesKeys [20] == 1 && MillsKeys [14] == true) 
			{
				MillFun (14);
			}
			if (PlacesKeys [6] == 1 && PlacesKeys [14] == 1 && PlacesKeys [22] == 1 && MillsKeys [15] == true)
			{
				MillFun (15);
			}
			if (PlacesKeys [8] == 1 && PlacesKeys [16] == 1 && PlacesKeys [24] == 1 && MillsKeys [16] == true)
			{
				MillFun (16);
			}


		}
		// The same 16 tests for role 2.
		if (PlayerRole == 2)
		{
			if (PlacesKeys [1] == 2 && PlacesKeys [2] == 2 && PlacesKeys [3] == 2 && MillsKeys [1] == true) 
			{
				MillFun (1);
			}
			if (PlacesKeys [3] == 2 && PlacesKeys [4] == 2 && PlacesKeys [5] == 2 && MillsKeys [2] == true) 
			{
				MillFun (2);
			}
			if (PlacesKeys [5] == 2 && PlacesKeys [6] == 2 && PlacesKeys [7] == 2 && MillsKeys [3] == true)
			{
				MillFun (3);
			}
			if (PlacesKeys [7] == 2 && PlacesKeys [8] == 2 && PlacesKeys [1] == 2 && MillsKeys [4] == true) 
			{
				MillFun (4);
			}
			if (PlacesKeys [9] == 2 && PlacesKeys [10] == 2 && PlacesKeys [11] == 2 && MillsKeys [5] == true)
			{
				MillFun (5);
			}
			if (PlacesKeys [11] == 2 && PlacesKeys [12] == 2 && PlacesKeys [13] == 2 && MillsKeys [6] == true)
			{
				MillFun (6);
			}
			if (PlacesKeys [13] == 2 && PlacesKeys [14] == 2 && PlacesKeys [15] == 2 && MillsKeys [7] == true)
			{
				MillFun (7);
			}
			if (PlacesKeys [15] == 2 && PlacesKeys [16] == 2 && PlacesKeys [9] == 2 && MillsKeys [8] == true) 
			{
				MillFun (8);
			}
			if (PlacesKeys [17] == 2 && PlacesKeys [18] == 2 && PlacesKeys [19] == 2 && MillsKeys [9] == true)
			{
				MillFun (9);
			}
			if (PlacesKeys [19] == 2 && PlacesKeys [20] == 2 && PlacesKeys [21] == 2 && MillsKeys [10] == true)
			{
				MillFun (10);
			}
			if (PlacesKeys [21] == 2 && PlacesKeys [22] == 2 && PlacesKeys [23] == 2 && MillsKeys [11] == true) 
			{
				MillFun (11);
			}
			if (PlacesKeys [23] == 2 && PlacesKeys [24] == 2 && PlacesKeys [17] == 2 && MillsKeys [12] == true) 
			{
				MillFun (12);
			}
			if (PlacesKeys [2] == 2 && PlacesKeys [10] == 2 && PlacesKeys [18] == 2 && MillsKeys [13] == true)
			{
				MillFun (13);
			}
			if (PlacesKeys [4] == 2 && PlacesKeys [12] == 2 && PlacesKeys [20] == 2 && MillsKeys [14] == true) 
			{
				MillFun (14);
			}
			if (PlacesKeys [6] == 2 && PlacesKeys [14] == 2 && PlacesKeys [22] == 2 && MillsKeys [15] == true) 
			{
				MillFun (15);
			}
			if (PlacesKeys [8] == 2 && PlacesKeys [16] == 2 && PlacesKeys [24] == 2 && MillsKeys [16] == true) 
			{
				MillFun (16);
			}
		}
		// MillFun has already set phase 4 when a line formed; otherwise the turn passes to phase
		// 5.
		if (ThereisMill == false && GoToPhase5 == true) 
		{
			Phase = 5; //End Of Mills
		}
	}

	/// <summary>
	/// Rebuilds MillFound for both players: line i is true while its three points hold stones of a
	/// single owner. It uses the same 16 point triples as CheckMillPhase.
	/// </summary>
	public void StonesRemovableKeysModifyingFun()
	{
		// A full line of either owner counts, because the protection applies to both sides.
		if (PlacesKeys [1] == 1 && PlacesKeys [2] == 1 && PlacesKeys [3] == 1 || 
			PlacesKeys [1] == 2 && PlacesKeys [2] == 2 && PlacesKeys [3] == 2) 
		{
			MillFound [1] = true;
		} 
		else
			MillFound [1] = false;		
		
		if (PlacesKeys [3] == 1 && PlacesKeys [4] == 1 && PlacesKeys [5] == 1 ||
			PlacesKeys [3] == 2 && PlacesKeys [4] == 2 && PlacesKeys [5] == 2) 
		{
			MillFound [2] = true;
		} 
		else
			MillFound [2] = false;
		if (PlacesKeys [5] == 1 && PlacesKeys [6] == 1 && PlacesKeys [7] == 1 || 
			PlacesKeys [5] == 2 && PlacesKeys [6] == 2 && PlacesKeys [7] == 2) 
		{
			MillFound [3] = true;
		} 
		else
			MillFound [3] = false;
		if (PlacesKeys [7] == 1 && PlacesKeys [8] == 1 && PlacesKeys [1] == 1 || 
			PlacesKeys [7] == 2 && PlacesKeys [8] == 2 && PlacesKeys [1] == 2) 
		{
			MillFound [4] = true;
		} 
		else
			MillFound [4] = false;
		if (PlacesKeys [9] == 1 && PlacesKeys [10] == 1 && PlacesKeys [11] == 1 || 
			PlacesKeys [9] == 2 && PlacesKeys [10] == 2 && PlacesKeys [11] == 2) 
		{
			MillFound [5] = true;
		} 
		else
			MillFound [5] = false;
		if (PlacesKeys [11] == 1 && PlacesKeys [12] == 1 && PlacesKeys [13] == 1 || 
			PlacesKeys [11] == 2 && PlacesKeys [12] == 2 && PlacesKeys [13] == 2) 
		{
			MillFound [6] = true;
		} 
		else
			MillFound [6] = false;
		if (PlacesKeys [13] == 1 && PlacesKeys [14] == 1 && PlacesKeys [15] == 1 || 
			PlacesKeys [13] == 2 && PlacesKeys [14] == 2 && PlacesKeys [15] == 2) 
		{
			MillFound [7] = true;
		} 
		else
			MillFound [7] = false;
		if (PlacesKeys [15] == 1 && PlacesKeys [16] == 1 && PlacesKeys [9] == 1 || 
			PlacesKeys [15] == 2 && PlacesKeys [16] == 2 && PlacesKeys [9] == 2) 
		{
			MillFound [8] = true;
		} 
		else
			MillFound [8] = false;
		if (PlacesKeys [17] == 1 && PlacesKeys [18] == 1 && PlacesKeys [19] == 1 || 
			PlacesKeys [17] == 2 && PlacesKeys [18] == 2 && PlacesKeys [19] == 2) 
		{
			MillFound [9] = true;
		} 
		else
			MillFound [9] = false;
		if (PlacesKeys [19] == 1 && PlacesKeys [20] == 1 && PlacesKeys [21] == 1 || 
			PlacesKeys [19] == 2 && PlacesKeys [20] == 2 && PlacesKeys [21] == 2) 
		{
			MillFound [10] = true;
		} 
		else
			MillFound [10] = false;
		if (PlacesKeys [21] == 1 && PlacesKeys [22] == 1 && PlacesKeys [23] == 1 || 
			PlacesKeys [21] == 2 && PlacesKeys [22] == 2 && PlacesKeys [23] == 2) 
		{
			MillFound [11] = true;
		} 
		else
			MillFound [11] = false;
		if (PlacesKeys [23] == 1 && PlacesKeys [24] == 1 && PlacesKeys [17] == 1 || 
			PlacesKeys [23] == 2 && PlacesKeys [24] == 2 && PlacesKeys [17] == 2) 
		{
			MillFound [12] = true;
		} 
		else
			MillFound [12] = false;
		if (PlacesKeys [2] == 1 && PlacesKeys [10] == 1 && PlacesKeys [18] == 1 || 
			PlacesKeys [2] == 2 && PlacesKeys [10] == 2 && PlacesKeys [18] == 2) 
		{
			MillFound [13] = true;
		} 
		else
			MillFound [13] = false;
		if (PlacesKeys [4] == 1 && PlacesKeys [12] == 1 && PlacesKeys [20] == 1 || 
			PlacesKeys [4] == 2 && PlacesKeys [12] == 2 && PlacesKeys [20] == 2) 
		{
			MillFound [14] = true;
		} 
		else
			MillFound [14] = false;
		if (PlacesKeys [6] == 1 && PlacesKeys [14] == 1 && PlacesKeys [22] == 1 || 
			PlacesKeys [6] == 2 && PlacesKeys [14] == 2 && PlacesKeys [22] == 2) 
		{
			MillFound [15] = true;
		} 
		else
			MillFound [15] = false;
		if (PlacesKeys [8] == 1 && PlacesKeys [16] == 1 && PlacesKeys [24] == 1 || 
			PlacesKeys [8] == 2 && PlacesKeys [16] == 2 && PlacesKeys [24] == 2) 
		{
			MillFound [16] = true;
		} 
		else
			MillFound [16] = false;
	}

	/// <summary>
	/// Each point lies on exactly two lines, and the stone there may be taken only if neither line
	/// is complete in MillFound. A complete line through a point that holds a stone must belong to
	/// that stone's owner, so no owner check is needed. Points outside 1..24 return true.
	/// </summary>
	bool CheckStoneMillRemovable(int PlaceNo4Remove)
	{
		
		if (PlaceNo4Remove == 1)
		{
			if (MillFound [1] == true || MillFound [4] == true)
				return false;
		}
		if (PlaceNo4Remove == 2)
		{
			if (MillFound [1] == true || MillFound [13] == true)
				return false;
		}
		if (PlaceNo4Remove == 3)
		{
			if (MillFound [1] == true || MillFound [2] == true)
				return false;
		}
		if (PlaceNo4Remove == 4)
		{
			if (MillFound [2] == true || MillFound [14] == true)
				return false;
		}
		if (PlaceNo4Remove == 5)
		{
			if (MillFound [2] == true || MillFound [3] == true)
				return false;
		}
		if (PlaceNo4Remove == 6)
		{
			if (MillFound [3] == true || MillFound [15] == true)
				return false;
		}
		if (PlaceNo4Remove == 7)
		{
			if (MillFound [3] == true || MillFound [4] == true)
				return false;
		}
		if (PlaceNo4Remove == 8)
		{
			if (MillFound [4] == true || MillFound [16] == true)
				return false;
		}
		if (PlaceNo4Remove == 9)
		{
			if (MillFound [5] == true || MillFound [8] == true)
				return false;
		}
		if (PlaceNo4Remove == 10)
		{
			if (MillFound [5] == true || MillFound [13] == true)
				return false;
		}
		if (PlaceNo4Remove == 11)
		{
			if (MillFound [5] == true || MillFound [6] == true)
				return false;
		}
		if (PlaceNo4Remove == 12)
		{
			if (MillFound [6] == true || MillFound [14] == true)
				return false;
		}
		if (PlaceNo4Remove == 13)
		{
			if (MillFound [6] == true || MillFound [7] == true)
				return false;
		}
		if (PlaceNo4Remove == 14)
		{
			if (MillFound [7] == true || MillFound [15] == true)
				return false;
		}
		if (PlaceNo4Remove == 15)
		{
			if (MillFound [7] == true || MillFound [8] == true)
				return false;
		}
		if (PlaceNo4Remove == 16)
		{
			if (MillFound [8] == true || MillFound [16] == true)
				return false;
		}
		if (PlaceNo4Remove == 17)
		{
			if (MillFound [9] == true || MillFound [12] == true)
				return false;
		}
		if (PlaceNo4Remove == 18)
		{
			if (MillFound [9] == true || MillFound [13] == true)
				return false;
		}
		if (PlaceNo4Remove == 19)
		{
			if (MillFound [9] == true || MillFound [10] == true)
				return false;
		}
		if (PlaceNo4Remove == 20)
		{
			if (MillFound [10] == true || MillFound [14] == true)
				return false;
		}
		if (PlaceNo4Remove == 21)
		{
			if (MillFound [10] == true || MillFound [11] == true)
				return false;
		}
		if (PlaceNo4Remove == 22)
		{
			if (MillFound [11] == true || MillFound [15] == true)
				return false;
		}
		if (PlaceNo4Remove == 23)
		{
			if (MillFound [11] == true || MillFound [12] == true)
				return false;
		}
		if (PlaceNo4Remove == 24)
		{
			if (MillFound [12] == true || MillFound [16] == true)
				return false;
		}
		// No complete line passes through the point, so its stone may be taken.
		return true;

	}

	public void CheckMillKeysFun()
	{
		if (PlacesKeys [1] == 3 || PlacesKeys [2] == 3 || PlacesKeys [3] == 3) 
		{
			MillsKeys [1] = true;
		}	
		if (PlacesKeys [3] == 3 || PlacesKeys [4] == 3   || PlacesKeys [5] == 3) 
		{
			MillsKeys [2] = true;
		}
		if (PlacesKeys [5] == 3 ||   PlacesKeys [6] == 3  || PlacesKeys [7] == 3) 
		{
			MillsKeys [3] = true;
		}
		if(PlacesKeys[7] == 3 || PlacesKeys[8] == 3   || PlacesKeys[1] == 3)
		{
			MillsKeys[4] = true;
		}
		if (PlacesKeys [9] == 3 ||   PlacesKeys [10] == 3  || PlacesKeys [11] == 3) 
		{
			MillsKeys [5] = true;
		}
		if (PlacesKeys [11] == 3 ||  PlacesKeys [12] == 3  || PlacesKeys [13] == 3) 
		{
			MillsKeys [6] = true;
		}		
		if (PlacesKeys [13] == 3 ||   PlacesKeys [14] == 3  || PlacesKeys [15] == 3) 
		{
			MillsKeys [7] = true;
		}
		if (PlacesKeys [15] == 3 ||   PlacesKeys [16] == 3  || PlacesKeys [9] == 3) 
		{
			MillsKeys [8] = true;
		}
		if (PlacesKeys [17] == 3 ||   PlacesKeys [18] == 3  || PlacesKeys [19] == 3) 
		{
			MillsKeys [9] = true;
		}
		if (PlacesKeys [19] == 3 ||   PlacesKeys [20] == 3  ||  PlacesKeys [21] == 3) 
		{
			MillsKeys [10] = true;
		}
		if (PlacesKeys [21] == 3 ||   PlacesKeys [22] == 3  || PlacesKeys [23] == 3) 
		{
			MillsKeys [11] = true;
		}
		if (PlacesKeys [23] == 3 ||   PlacesKeys [24] == 3  || PlacesKeys [17] == 3) 
		{
			MillsKeys [12] = true;
		}
		if (PlacesKeys [2] == 3 ||   PlacesKeys [10] == 3  || PlacesKeys [18] == 3) 
		{
			MillsKeys [13] = true;
		}
		if (PlacesKeys [4] == 3 ||   PlacesKeys [12] == 3  || PlacesKeys [20] == 3) 
		{
			MillsKeys [14] = true;
		}
		if (PlacesKeys [6] == 3 ||   PlacesKeys [14] == 3  || PlacesKeys [22] == 3) 
		{
			MillsKeys [15] = true;
		}
		if (PlacesKeys [8] == 3 ||   PlacesKeys [16] == 3  || PlacesKeys [24] == 3) 
		{
			MillsKeys [16] = true;
		}
	}



	/// <summary>
	/// Adjacency table of the board: for PlaceNo it paints each free neighbour (0 or 3) white.
	/// Corner (odd) points have two neighbours, the middle points of the middle ring have four, and
	/// the other middle points have three. Any other PlaceNo paints nothing.
	/// </summary>
	public void ShowAvailabePlaces(int PlaceNo)
	{
		switch (PlaceNo)
		{
		// Point 1 is a corner with neighbours 2 and 8.
		case 1:	if(PlacesKeys[2]==0 || PlacesKeys[2]==3)
				{
					PlacesGO[2].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[8]==0 || PlacesKeys[8]==3)
				{
					PlacesGO[8].GetComponent <SpriteRenderer>().color = Color.white;
				}		
				break;
		case 2:if(PlacesKeys[1]==0 || PlacesKeys[1]==3)
				{
					PlacesGO[1].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[3]==0  || PlacesKeys[3]==3)
				{
					PlacesGO[3].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[10]==0 || PlacesKeys[10]==3)
				{
					PlacesGO[10].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		case 3:	if(PlacesKeys[2]==0 || PlacesKeys[2]==3)
				{
					PlacesGO[2].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[4]==0 || PlacesKeys[4]==3)
				{
					PlacesGO[4].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		case 4:
				if(PlacesKeys[3]==0  || PlacesKeys[3]==3)
				{
					PlacesGO[3].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[5]==0 || PlacesKeys[5]==3)
				{
					PlacesGO[5].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[12]==0 || PlacesKeys[12]==3)
				{
					PlacesGO[12].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;		
		case 5:
				if(PlacesKeys[4]==0 || PlacesKeys[4]==3)
				{
					PlacesGO[4].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[6]==0 || PlacesKeys[6]==3)
				{
					PlacesGO[6].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		case 6:
				if(PlacesKeys[5]==0 || PlacesKeys[5]==3)
				{
					PlacesGO[5].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[14]==0 || PlacesKeys[14]==3)
				{
					PlacesGO[14].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[7]==0 || PlacesKeys[7]==3)
				{
					PlacesGO[7].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		case 7:
				if(PlacesKeys[6]==0 || PlacesKeys[6]==3)
				{
					PlacesGO[6].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[8]==0 || PlacesKeys[8]==3)
				{
					PlacesGO[8].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		case 8:
				if(PlacesKeys[1]==0 || PlacesKeys[1]==3)
				{
					PlacesGO[1].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[7]==0 || PlacesKeys[7]==3)
				{
					PlacesGO[7].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[16]==0 || PlacesKeys[16]==3)
				{
					PlacesGO[16].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		case 9:
				if(PlacesKeys[10]==0 || PlacesKeys[10]==3)
				{
					
					PlacesGO[10].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[16]==0 || PlacesKeys[16]==3)
				{
					
					PlacesGO[16].GetComponent <SpriteRenderer>().color = Color.white;
				}		
				break;
		// Point 10 is a middle point of the middle ring, linked to 2, 9, 11 and 18.
		case 10:
				if(PlacesKeys[2]==0 || PlacesKeys[2]==3)
				{
					PlacesGO[2].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[9]==0 || PlacesKeys[9]==3)
				{
					PlacesGO[9].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[11]==0 || PlacesKeys[11]==3)
				{
					PlacesGO[11].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[18]==0 || PlacesKeys[18]==3)
				{	
					PlacesGO[18].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;		
		case 11:
				if(PlacesKeys[12]==0 || PlacesKeys[12]==3)
				{
					
					PlacesGO[12].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[10]==0 || PlacesKeys[10]==3)
				{
					
					PlacesGO[10].GetComponent <SpriteRenderer>().color = Color.white;
				}		
				break;
		case 12:
				if(PlacesKeys[11]==0 || PlacesKeys[11]==3)
				{
					
					PlacesGO[11].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[4]==0 || PlacesKeys[4]==3)
				{
					
					PlacesGO[4].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[13]==0 || PlacesKeys[13]==3)
				{
					
					PlacesGO[13].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[20]==0 || PlacesKeys[20]==3)
				{
					
					PlacesGO[20].GetComponent <SpriteRenderer>().color = Color.white;
				}		
				break;
		case 13:
				if(PlacesKeys[12]==0 || PlacesKeys[12]==3)
				{
					
					PlacesGO[12].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[14]==0 || PlacesKeys[14]==3)
				{
					
					PlacesGO[14].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		case 14:
				if(PlacesKeys[13]==0 || PlacesKeys[13]==3)
				{
					
					PlacesGO[13].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[6]==0 || PlacesKeys[6]==3 )
				{
					
					PlacesGO[6].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[15]==0 || PlacesKeys[15]==3)
				{
					
					PlacesGO[15].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[22]==0 || PlacesKeys[22]==3)
				{
					
					PlacesGO[22].GetComponent <SpriteRenderer>().color = Color.white;
				}		
				break;
		case 15:
				if(PlacesKeys[14]==0 || PlacesKeys[14]==3)
				{
					
					PlacesGO[14].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[16]==0 || PlacesKeys[16]==3)
				{
					
					PlacesGO[16].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		case 16:
				if(PlacesKeys[9]==0 || PlacesKeys[9]==3)
				{
					
					PlacesGO[9].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[8]==0 || PlacesKeys[8]==3)
				{
					
					PlacesGO[8].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[24]==0 || PlacesKeys[24]==3)
				{
					
					PlacesGO[24].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[15]==0 || PlacesKeys[15]==3)
				{
					
					PlacesGO[15].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		case 17:
				if(PlacesKeys[18]==0 || PlacesKeys[18]==3)
				{
					
					PlacesGO[18].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[24]==0 || PlacesKeys[24]==3)
				{
					PlacesGO[24].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		case 18:
				if(PlacesKeys[17]==0 || PlacesKeys[17]==3)
				{
					PlacesGO[17].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[10]==0 || PlacesKeys[10]==3)
				{
					PlacesGO[10].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[19]==0 || PlacesKeys[19]==3)
				{
					PlacesGO[19].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;		
		case 19:
				if(PlacesKeys[20]==0 || PlacesKeys[20]==3)
				{
					PlacesGO[20].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[18]==0 || PlacesKeys[18]==3)
				{
					PlacesGO[18].GetComponent <SpriteRenderer>().color = Color.white;
				}			
				break;
		case 20:
				if(PlacesKeys[21]==0 || PlacesKeys[21]==3)
				{
					PlacesGO[21].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[19]==0 || PlacesKeys[19]==3)
				{
					PlacesGO[19].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[12]==0 || PlacesKeys[12]==3)
				{
					PlacesGO[12].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;		
		case 21:
				if(PlacesKeys[20]==0 || PlacesKeys[20]==3)
				{
					PlacesGO[20].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[22]==0 || PlacesKeys[22]==3)
				{
					PlacesGO[22].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		case 22:
				if(PlacesKeys[21]==0 || PlacesKeys[21]==3)
				{
					PlacesGO[21].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[23]==0 || PlacesKeys[23]==3)
				{
					PlacesGO[23].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[14]==0 || PlacesKeys[14]==3)
				{
					PlacesGO[14].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		case 23:
				if(PlacesKeys[22]==0 || PlacesKeys[22]==3)
				{
					
					PlacesGO[22].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[24]==0 || PlacesKeys[24]==3)
				{
					
					PlacesGO[24].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		// Point 24 is linked to 17 and 23 in its ring and to 16 across.
		case 24:
				if(PlacesKeys[17]==0 || PlacesKeys[17]==3)
				{
					
					PlacesGO[17].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[23]==0 || PlacesKeys[23]==3)
				{
					
					PlacesGO[23].GetComponent <SpriteRenderer>().color = Color.white;
				}
				if(PlacesKeys[16]==0 || PlacesKeys[16]==3)
				{
					
					PlacesGO[16].GetComponent <SpriteRenderer>().color = Color.white;
				}
				break;
		}
		// Every white point gets its marker, including points painted by earlier calls in the same
		// scan.
		for (int u = 1; u < PlacesGO.Length; u++)
		{
			if (PlacesGO [u].GetComponent <SpriteRenderer> ().color == Color.white)
			{
				PlacesGO [u].transform.GetChild (0).gameObject.SetActive (true);
			}

		}

	}

	/// <summary>
	/// True when line MillAndFoundKeyNo, through points FirstNo, SocendNo and ThirdNo, holds at
	/// least two role 1 stones, no role 2 stone, and is not complete. That means exactly two role 1
	/// stones and one free point.
	/// </summary>
	bool InnerThereisOpenMillOther(int FirstNo, int SocendNo, int ThirdNo, int MillAndFoundKeyNo)
	{		
		if (PlacesKeys [FirstNo] == 1 && PlacesKeys [SocendNo] == 1 || PlacesKeys [FirstNo] == 1 && PlacesKeys [ThirdNo] == 1 || PlacesKeys [SocendNo] == 1 && PlacesKeys [ThirdNo] == 1) 
		{
			// Rules out a role 2 stone and a complete line. With two role 1 stones and no role 2
			// stone, the third point is free.
			if (MillFound [MillAndFoundKeyNo] == false && PlacesKeys [FirstNo] != 2 && PlacesKeys [SocendNo] != 2 && PlacesKeys [ThirdNo] != 2) 
			{
				return true;
			}
		} 
		else
			return false;
		return false;
	}
	/// <summary>
	/// True when the first point does not hold role 1 and the second point does. Callers pass the
	/// open line's gap first and a neighbour of that gap second.
	/// </summary>
	bool InerThereisOpenMillOtherCondition2(int FirstNoCondition2, int SocendNoCondition2)
	{
		if (PlacesKeys [FirstNoCondition2] != 1 && PlacesKeys [SocendNoCondition2]==1) 
		{
			return true;
		}
		else
			return false;
	}

	/// <summary>
	/// Role 2's version of InnerThereisOpenMillOther.
	/// </summary>
	bool InnerThereisOpenMillPC(int FirstNo, int SocendNo, int ThirdNo, int MillAndFoundKeyNo)
	{
		if (PlacesKeys [FirstNo] == 2 && PlacesKeys [SocendNo] == 2 || PlacesKeys [FirstNo] == 2 && PlacesKeys [ThirdNo] == 2 || PlacesKeys [SocendNo] == 2 && PlacesKeys [ThirdNo] == 2) 
		{
			if (MillFound [MillAndFoundKeyNo] == false && PlacesKeys [FirstNo] != 1 && PlacesKeys [SocendNo] != 1 && PlacesKeys [ThirdNo] != 1 ) 
			{
				return true;
			}
		} 
		else
			return false;
		
		return false; 
	}
	/// <summary>
	/// Role 2's version of the gap-and-neighbour test.
	/// </summary>
	bool InerThereisOpenMillPCCondition2(int FirstNoCondition2, int SocendNoCondition2)
	{
		if (PlacesKeys [FirstNoCondition2] != 2 && PlacesKeys [SocendNoCondition2]==2) 
		{
			return true;
		}
		else
			return false;
	}

	/// <summary>
	/// Uses the same triples as MillFound, but per owner: slots 1..16 are role 1's complete lines
	/// and slots 17..32 are the same lines complete for role 2.
	/// </summary>
	public void CheckMills4Barwanjya()
	{
		// Slot 1 is true when points 1, 2 and 3 all hold role 1 stones.
		if (PlacesKeys [1] == 1 && PlacesKeys [2] == 1 && PlacesKeys [3] == 1) 
		{
			MillFoundBarwanjya [1] = true;
		} 
		else
			MillFoundBarwanjya [1] = false;
		if (PlacesKeys [3] == 1 && PlacesKeys [4] == 1 && PlacesKeys [5] == 1) 
		{
			MillFoundBarwanjya [2] = true;
		} 
		else
			MillFoundBarwanjya [2] = false;
		if (PlacesKeys [5] == 1 && PlacesKeys [6] == 1 && PlacesKeys [7] == 1) 
		{
			MillFoundBarwanjya [3] = true;
		} 
		else
			MillFoundBarwanjya [3] = false;
		if (PlacesKeys [7] == 1 && PlacesKeys [8] == 1 && PlacesKeys [1] == 1) 
		{
			MillFoundBarwanjya [4] = true;
		} 
		else
			MillFoundBarwanjya [4] = false;
		if (PlacesKeys [9] == 1 && PlacesKeys [10] == 1 && PlacesKeys [11] == 1) 
		{
			MillFoundBarwanjya [5] = true;
		} 
		else
			MillFoundBarwanjya [5] = false;
		if (PlacesKeys [11] == 1 && PlacesKeys [12] == 1 && PlacesKeys [13] == 1) 
		{
			MillFoundBarwanjya [6] = true;
		} 
		else
			MillFoundBarwanjya [6] = false;
		if (PlacesKeys [13] == 1 && PlacesKeys [14] == 1 && PlacesKeys [15] == 1) 
		{
			MillFoundBarwanjya [7] = true;
		} 
		else
			MillFoundBarwanjya [7] = false;
		if (PlacesKeys [15] == 1 && PlacesKeys [16] == 1 && PlacesKeys [9] == 1) 
		{
			MillFoundBarwanjya [8] = true;
		} 
		else
			MillFoundBarwanjya [8] = false;
		if (PlacesKeys [17] == 1 && PlacesKeys [18] == 1 && PlacesKeys [19] == 1) 
		{
			MillFoundBarwanjya [9] = true;
		} 
		else
			MillFoundBarwanjya [9] = false;
		if (PlacesKeys [19] == 1 && PlacesKeys [20] == 1 && PlacesKeys [21] == 1) 
		{
			MillFoundBarwanjya [10] = true;
		} 
		else
			MillFoundBarwanjya [10] = false;
		if (PlacesKeys [21] == 1 && PlacesKeys [22] == 1 && PlacesKeys [23] == 1) 
		{
			MillFoundBarwanjya [11] = true;
		} 
		else
			MillFoundBarwanjya [11] = false;
		if (PlacesKeys [23] == 1 && PlacesKeys [24] == 1 && PlacesKeys [17] == 1) 
		{
			MillFoundBarwanjya [12] = true;
		} 
		else
			MillFoundBarwanjya [12] = false;
		if (PlacesKeys [2] == 1 && PlacesKeys [10] == 1 && PlacesKeys [18] == 1) 
		{
			MillFoundBarwanjya [13] = true;
		} 
		else
			MillFoundBarwanjya [13] = false;
		if (PlacesKeys [4] == 1 && PlacesKeys [12] == 1 && PlacesKeys [20] == 1) 
		{
			MillFoundBarwanjya [14] = true;
		} 
		else
			MillFoundBarwanjya [14] = false;
		if (PlacesKeys [6] == 1 && PlacesKeys [14] == 1 && PlacesKeys [22] == 1) 
		{
			MillFoundBarwanjya [15] = true;
		} 
		else
			MillFoundBarwanjya [15] = false;
		if (PlacesKeys [8] == 1 && PlacesKeys [16] == 1 && PlacesKeys [24] == 1) 
		{
			MillFoundBarwanjya [16] = true;
		} 
		else
			MillFoundBarwanjya [16] = false;

		/////////////
		///Player Two
		/////////////
		if (PlacesKeys [1] == 2 && PlacesKeys [2] == 2 && PlacesKeys [3] == 2) 
		{
			MillFoundBarwanjya [17] = true;
		} 
		else
			MillFoundBarwanjya [17] = false;
		if (PlacesKeys [3] == 2 && PlacesKeys [4] == 2 && PlacesKeys [5] == 2) 
		{
			MillFoundBarwanjya [18] = true;
		} 
		else
			MillFoundBarwanjya [18] = false;
		if (PlacesKeys [5] == 2 && PlacesKeys [6] == 2 && PlacesKeys [7] == 2) 
		{
			MillFoundBarwanjya [19] = true;
		} 
		else
			MillFoundBarwanjya [19] = false;
		if (PlacesKeys [7] == 2 && PlacesKeys [8] == 2 && PlacesKeys [1] == 2) 
		{
			MillFoundBarwanjya [20] = true;
		} 
		else
			MillFoundBarwanjya [20] = false;
		if (PlacesKeys [9] == 2 && PlacesKeys [10] == 2 && PlacesKeys [11] == 2) 
		{
			MillFoundBarwanjya [21] = true;
		} 
		else
			MillFoundBarwanjya [21] = false;
		if (PlacesKeys [11] == 2 && PlacesKeys [12] == 2 && PlacesKeys [13] == 2) 
		{
			MillFoundBarwanjya [22] = true;
		} 
		else
			MillFoundBarwanjya [22] = false;
		if (PlacesKeys [13] == 2 && PlacesKeys [14] == 2 && PlacesKeys [15] == 2) 
		{
			MillFoundBarwanjya [23] = true;
		} 
		else
			MillFoundBarwanjya [23] = false;
		if (PlacesKeys [15] == 2 && PlacesKeys [16] == 2 && PlacesKeys [9] == 2) 
		{
			MillFoundBarwanjya [24] = true;
		} 
		else
			MillFoundBarwanjya [24] = false;
		if (PlacesKeys [17] == 2 && PlacesKeys [18] == 2 && PlacesKeys [19] == 2) 
		{
			MillFoundBarwanjya [25] = true;
		} 
		else
			MillFoundBarwanjya [25] = false;
		if (PlacesKeys [19] == 2 && PlacesKeys [20] == 2 && PlacesKeys [21] == 2) 
		{
			MillFoundBarwanjya [26] = true;
		} 
		else
			MillFoundBarwanjya [26] = false;
		if (PlacesKeys [21] == 2 && PlacesKeys [22] == 2 && PlacesKeys [23] == 2) 
		{
			MillFoundBarwanjya [27] = true;
		} 
		else
			MillFoundBarwanjya [27] = false;
		if (PlacesKeys [23] == 2 && PlacesKeys [24] == 2 && PlacesKeys [17] == 2) 
		{
			MillFoundBarwanjya [28] = true;
		} 
		else
			MillFoundBarwanjya [28] = false;
		if (PlacesKeys [2] == 2 && PlacesKeys [10] == 2 && PlacesKeys [18] == 2) 
		{
			MillFoundBarwanjya [29] = true;
		} 
		else
			MillFoundBarwanjya [29] = false;
		if (PlacesKeys [4] == 2 && PlacesKeys [12] == 2 && PlacesKeys [20] == 2) 
		{
			MillFoundBarwanjya [30] = true;
		} 
		else
			MillFoundBarwanjya [30] = false;
		if (PlacesKeys [6] == 2 && PlacesKeys [14] == 2 && PlacesKeys [22] == 2) 
		{
			MillFoundBarwanjya [31] = true;
		} 
		else
			MillFoundBarwanjya [31] = false;
		if (PlacesKeys [8] == 2 && PlacesKeys [16] == 2 && PlacesKeys [24] == 2) 
		{
			MillFoundBarwanjya [32] = true;
		} 
		else
			MillFoundBarwanjya [32] = false;
	}
	/// <summary>
	/// Finds the first swing pattern on the board for either player and latches it. A pattern is an
	/// open line (two own stones and a free gap) whose gap is next to an own stone that stands in a
	/// complete own line, so moving that stone across breaks one line and completes the other.
	/// Codes 1..64 are role 1 patterns and 65..128 the same patterns for role 2. Each code tests
	/// and sets one or two BarwanjyaKeys.
	/// </summary>
	int CheckBarwajya()
	{		

		if (InnerThereisOpenMillOther (1, 2, 3, 1)) 
		{
			// Key 161 is shared with code 59, the state after that stone moves from 8 to 1, so
			// swinging the stone back and forth does not fire again. Key 1 is shared with code 3,
			// so only one corner case on this open line fires.
			if (InerThereisOpenMillOtherCondition2 (1, 8) && MillFoundBarwanjya [16] == true && BarwanjyaKeys [161] == false && BarwanjyaKeys[1] == false) 
			{
				BarwanjyaKeys [1] = true;
				BarwanjyaKeys [161] = true;
				return 1;
			} 
			else if (InerThereisOpenMillOtherCondition2 (2, 10) && MillFoundBarwanjya [5] == true && BarwanjyaKeys [80] == false) 
			{
				BarwanjyaKeys [80] = true;
				return 2;  			
			} 	
			else if (InerThereisOpenMillOtherCondition2 (3, 4) && MillFoundBarwanjya [14] == true && BarwanjyaKeys [141] == false && BarwanjyaKeys[1] == false) 
			{
				BarwanjyaKeys [1] = true;
				BarwanjyaKeys [141] = true;
				return 3;  				
			}
		} 

		if (InnerThereisOpenMillOther (3, 4, 5, 2)) 
		{
			if (InerThereisOpenMillOtherCondition2 (3, 2) && MillFoundBarwanjya [13] == true && BarwanjyaKeys [132] == false && BarwanjyaKeys[2] == false) 
			{
				BarwanjyaKeys [2] = true;
				BarwanjyaKeys [132] = true;
				return 4;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (4, 12) && MillFoundBarwanjya [6] == true && BarwanjyaKeys [82] == false) 
			{
				BarwanjyaKeys [82] = true;
				return 5;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (5, 6) && MillFoundBarwanjya [15] == true && BarwanjyaKeys [151] == false && BarwanjyaKeys[2] == false) 
			{
				BarwanjyaKeys [2] = true;
				BarwanjyaKeys [151] = true;
				return 6;  				
			}
		} 
		if (InnerThereisOpenMillOther (5, 6, 7, 3)) 
		{
			if (InerThereisOpenMillOtherCondition2 (5, 4) && MillFoundBarwanjya [14] == true && BarwanjyaKeys [142] == false && BarwanjyaKeys[3] == false) 
			{
				BarwanjyaKeys [3] = true;
				BarwanjyaKeys [142] = true;
				return 7;  			
			} 
			else if (InerThereisOpenMillOtherCondition2 (6, 14) && MillFoundBarwanjya [7] == true && BarwanjyaKeys [85] == false) 
			{
				BarwanjyaKeys [85] = true;
				return 8;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (7, 8) && MillFoundBarwanjya [16] == true && BarwanjyaKeys [162] == false && BarwanjyaKeys[3] == false) 
			{
				BarwanjyaKeys [3] = true;
				BarwanjyaKeys [162] = true;
				return 9;  				
			}
		} 
		if (InnerThereisOpenMillOther (7, 8, 1, 4)) 
		{
			if (InerThereisOpenMillOtherCondition2 (7, 6) && MillFoundBarwanjya [15] == true && BarwanjyaKeys [152] == false && BarwanjyaKeys[4] == false) 
			{
				BarwanjyaKeys [4] = true;
				BarwanjyaKeys [152] = true;
				return 10;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (8, 16) && MillFoundBarwanjya [8] == true && BarwanjyaKeys [87] == false) 
			{
				BarwanjyaKeys [87] = true;
				return 11;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (1, 2) && MillFoundBarwanjya [13] == true && BarwanjyaKeys [131] == false && BarwanjyaKeys[4] == false) 
			{
				BarwanjyaKeys [4] = true;
				BarwanjyaKeys [131] = true;
				return 12;  				
			}
		} 
		if (InnerThereisOpenMillOther (9, 10, 11, 5)) 
		{
			if (InerThereisOpenMillOtherCondition2 (9, 16) && MillFoundBarwanjya [16] == true && BarwanjyaKeys [163] == false && BarwanjyaKeys[5] == false) 
			{
				BarwanjyaKeys [5] = true;
				BarwanjyaKeys [163] = true;
				return 13;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (10, 2) && MillFoundBarwanjya [1] == true && BarwanjyaKeys [80] == false) 
			{
				BarwanjyaKeys [80] = true;
				return 14;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (10, 18) && MillFoundBarwanjya [9] == true && BarwanjyaKeys [81] == false) 
			{
				BarwanjyaKeys [81] = true;
				return 15;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (11, 12) && MillFoundBarwanjya [14] == true && BarwanjyaKeys [143] == false && BarwanjyaKeys[5] == false) 
			{
				BarwanjyaKeys [5] = true;
				BarwanjyaKeys [143] = true;
				return 16;  				
			}
		} 
		if (InnerThereisOpenMillOther (11, 12, 13, 6)) 
		{
			if (InerThereisOpenMillOtherCondition2 (11, 10) && MillFoundBarwanjya [13] == true && BarwanjyaKeys [134] == false && BarwanjyaKeys[6] == false) 
			{
				BarwanjyaKeys [6] = true;
				BarwanjyaKeys [134] = true;
				return 17;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (12, 4) && MillFoundBarwanjya [2] == true && BarwanjyaKeys [82] == false) 
			{
				BarwanjyaKeys [82] = true;
				return 18;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (12, 20) && MillFoundBarwanjya [10] == true && BarwanjyaKeys [83] == false) 
			{
				BarwanjyaKeys [83] = true;
				return 19;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (13, 14) && MillFoundBarwanjya [15] == true && BarwanjyaKeys [153] == false && BarwanjyaKeys[6] == false) 
			{
				BarwanjyaKeys [6] = true;
				BarwanjyaKeys [153] = true;
				return 20;  				
			}
		} 
		if (InnerThereisOpenMillOther (13, 14, 15, 7)) 
		{
			if (InerThereisOpenMillOtherCondition2 (13, 12) && MillFoundBarwanjya [14] == true && BarwanjyaKeys [144] == false && BarwanjyaKeys[7] == false) 
			{
				BarwanjyaKeys [7] = true;
				BarwanjyaKeys [144] = true;
				return 21;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (14, 6) && MillFoundBarwanjya [3] == true && BarwanjyaKeys [85] == false) 
			{
				BarwanjyaKeys [85] = true;
				return 22;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (14, 22) && MillFoundBarwanjya [11] == true && BarwanjyaKeys [84] == false) 
			{
				BarwanjyaKeys [84] = true;
				return 23;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (15, 16) && MillFoundBarwanjya [16] == true && BarwanjyaKeys [164] == false && BarwanjyaKeys[7] == false) 
			{
				BarwanjyaKeys [7] = true;
				BarwanjyaKeys [164] = true;
				return 24;  				
			}
		} 
		if (InnerThereisOpenMillOther (15, 16, 9, 8)) 
		{
			if (InerThereisOpenMillOtherCondition2 (15, 14) && MillFoundBarwanjya [15] == true && BarwanjyaKeys [154] == false && BarwanjyaKeys[8] == false) 
			{
				BarwanjyaKeys [8] = true;
				BarwanjyaKeys [154] = true;
				return 25;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (16, 8) && MillFoundBarwanjya [4] == true && BarwanjyaKeys [87] == false) 
			{
				BarwanjyaKeys [87] = true;
				return 26;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (16, 24) && MillFoundBarwanjya [12] == true && BarwanjyaKeys [86] == false) 
			{
				BarwanjyaKeys [86] = true;
				return 27;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (9, 10) && MillFoundBarwanjya [13] == true && BarwanjyaKeys [133] == false && BarwanjyaKeys[8] == false) 
			{
				BarwanjyaKeys [8] = true;
				BarwanjyaKeys [133] = true;
				return 28;  				
			}
		} 
		if (InnerThereisOpenMillOther (17, 18, 19, 9)) 
		{
			if (InerThereisOpenMillOtherCondition2 (17, 24) && MillFoundBarwanjya [16] == true && BarwanjyaKeys [165] == false && BarwanjyaKeys[9] == false) 
			{
				BarwanjyaKeys [9] = true;
				BarwanjyaKeys [165] = true;
				return 29;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (18, 10) && MillFoundBarwanjya [5] == true && BarwanjyaKeys [81] == false) 
			{
				BarwanjyaKeys [81] = true;
				return 30;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (19, 20) && MillFoundBarwanjya [14] == true && BarwanjyaKeys [145] == false && BarwanjyaKeys[9] == false) 
			{
				BarwanjyaKeys [9] = true;
				BarwanjyaKeys [145] = true;
				return 31;  				
			}
		} 
		if (InnerThereisOpenMillOther (19, 20, 21, 10)) 
		{
			if (InerThereisOpenMillOtherCondition2 (19, 18) && MillFoundBarwanjya [13] == true && BarwanjyaKeys [136] == false && BarwanjyaKeys[10] == false) 
			{
				BarwanjyaKeys [10] = true;
				BarwanjyaKeys [136] = true;
				return 32;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (20, 12) && MillFoundBarwanjya [6] == true && BarwanjyaKeys [83] == false) 
			{
				BarwanjyaKeys [83] = true;
				return 33;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (21, 22) && MillFoundBarwanjya [15] == true && BarwanjyaKeys [155] == false && BarwanjyaKeys[10] == false) 
			{
				BarwanjyaKeys [10] = true;
				BarwanjyaKeys [155] = true;
				return 34;  				
			}
		} 
		if (InnerThereisOpenMillOther (21, 22, 23, 11)) 
		{
			if (InerThereisOpenMillOtherCondition2 (21, 20) && MillFoundBarwanjya [14] == true && BarwanjyaKeys [146] == false && BarwanjyaKeys[11] == false) 
			{
				BarwanjyaKeys [11] = true;
				BarwanjyaKeys [146] = true;
				return 35;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (22, 14) && MillFoundBarwanjya [7] == true && BarwanjyaKeys [84] == false) 
			{
				BarwanjyaKeys [84] = true;
				return 36;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (23, 24) && MillFoundBarwanjya [16] == true && BarwanjyaKeys [166] == false && BarwanjyaKeys[11] == false) 
			{
				BarwanjyaKeys [11] = true;
				BarwanjyaKeys [166] = true;
				return 37;  				
			}
		} 
		if (InnerThereisOpenMillOther (23, 24, 17, 12)) 
		{
			if (InerThereisOpenMillOtherCondition2 (23, 22) && MillFoundBarwanjya [15] == true && BarwanjyaKeys [156] == false && BarwanjyaKeys[12] == false) 
			{
				BarwanjyaKeys [12] = true;
				BarwanjyaKeys [156] = true;
				return 38; 			
			} 
			else if (InerThereisOpenMillOtherCondition2 (24, 16) && MillFoundBarwanjya [8] == true && BarwanjyaKeys [86] == false) 
			{
				BarwanjyaKeys [86] = true;
				return 39;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (17, 18) && MillFoundBarwanjya [13] == true && BarwanjyaKeys [135] == false && BarwanjyaKeys[12] == false) 
			{
				BarwanjyaKeys [12] = true;
				BarwanjyaKeys [135] = true;
				return 40;  				
			}
		} 
		if (InnerThereisOpenMillOther (2, 10, 18, 13)) 
		{
			if (InerThereisOpenMillOtherCondition2 (2, 1) && MillFoundBarwanjya [4] == true && BarwanjyaKeys [131] == false) 
			{
				BarwanjyaKeys [131] = true;
				return 41;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (2, 3) && MillFoundBarwanjya [2] == true && BarwanjyaKeys [132] == false) 
			{
				BarwanjyaKeys [132] = true;
				return 42;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (10, 9) && MillFoundBarwanjya [8] == true && BarwanjyaKeys [133] == false) 
			{
				BarwanjyaKeys [133] = true;
				return 43; 				
			} 
			else if (InerThereisOpenMillOtherCondition2 (10, 11) && MillFoundBarwanjya [6] == true && BarwanjyaKeys [134] == false) 
			{
				BarwanjyaKeys [134] = true;
				return 44; 				
			} 
			else if (InerThereisOpenMillOtherCondition2 (18, 17) && MillFoundBarwanjya [12] == true && BarwanjyaKeys [135] == false) 
			{
				BarwanjyaKeys [135] = true;
				return 45; 				
			} 
			else if (InerThereisOpenMillOtherCondition2 (18, 19) && MillFoundBarwanjya [10] == true && BarwanjyaKeys [136] == false) 
			{
				BarwanjyaKeys [136] = true;
				return 46; 				
			}
		} 
		if (InnerThereisOpenMillOther (4, 12, 20, 14)) 
		{
			if (InerThereisOpenMillOtherCondition2 (4, 3) && MillFoundBarwanjya [1] == true && BarwanjyaKeys [141] == false) 
			{
				BarwanjyaKeys [141] = true;
				return 47;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (4, 5) && MillFoundBarwanjya [3] == true && BarwanjyaKeys [142] == false) 
			{
				BarwanjyaKeys [142] = true;
				return 48;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (12, 11) && MillFoundBarwanjya [5] == true && BarwanjyaKeys [143] == false) 
			{
				BarwanjyaKeys [143] = true;
				return 49;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (12, 13) && MillFoundBarwanjya [7] == true && BarwanjyaKeys [144] == false) 
			{
				BarwanjyaKeys [144] = true;
				return 50; 				
			} 
			else if (InerThereisOpenMillOtherCondition2 (20, 19) && MillFoundBarwanjya [9] == true && BarwanjyaKeys [145] == false) 
			{
				BarwanjyaKeys [145] = true;
				return 51; 				
			} 
			else if (InerThereisOpenMillOtherCondition2 (20, 21) && MillFoundBarwanjya [11] == true && BarwanjyaKeys [146] == false) 
			{
				BarwanjyaKeys [146] = true;
				return 52; 				
			}
		}	
		if (InnerThereisOpenMillOther (6, 14, 22, 15)) 
		{
			if (InerThereisOpenMillOtherCondition2 (6, 5) && MillFoundBarwanjya [2] == true && BarwanjyaKeys [151] == false) 
			{
				BarwanjyaKeys [151] = true;
				return 53;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (6, 7) && MillFoundBarwanjya [4] == true && BarwanjyaKeys [152] == false) 
			{
				BarwanjyaKeys [152] = true;
				return 54;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (14, 13) && MillFoundBarwanjya [6] == true && BarwanjyaKeys [153] == false) 
			{
				BarwanjyaKeys [153] = true;
				return 55;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (14, 15) && MillFoundBarwanjya [8] == true && BarwanjyaKeys [154] == false) 
			{
				BarwanjyaKeys [154] = true;
				return 56; 				
			} 
			else if (InerThereisOpenMillOtherCondition2 (22, 21) && MillFoundBarwanjya [10] == true && BarwanjyaKeys [155] == false) 
			{
				BarwanjyaKeys [155] = true;
				return 57;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (22, 23) && MillFoundBarwanjya [12] == true && BarwanjyaKeys [156] == false) 
			{
				BarwanjyaKeys [156] = true;
				return 58; 				
			}
		} 
		if (InnerThereisOpenMillOther (8, 16, 24, 16)) 
		{
			if (InerThereisOpenMillOtherCondition2 (8, 1) && MillFoundBarwanjya [1] == true && BarwanjyaKeys [161] == false) 
			{
				BarwanjyaKeys [161] = true;
				return 59; 				
			} 
			else if (InerThereisOpenMillOtherCondition2 (8, 7) && MillFoundBarwanjya [3] == true && BarwanjyaKeys [162] == false) 
			{
				BarwanjyaKeys [162] = true;
				return 60;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (16, 9) && MillFoundBarwanjya [5] == true && BarwanjyaKeys [163] == false) 
			{
				BarwanjyaKeys [163] = true;
				return 61;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (16, 15) && MillFoundBarwanjya [7] == true && BarwanjyaKeys [164] == false) 
			{
				BarwanjyaKeys [164] = true;
				return 62;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (24, 17) && MillFoundBarwanjya [9] == true && BarwanjyaKeys [165] == false) 
			{
				BarwanjyaKeys [165] = true;
				return 63;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (24, 23) && MillFoundBarwanjya [11] == true && BarwanjyaKeys [166] == false) 
			{
				BarwanjyaKeys [166] = true;
				return 64;  				
			}
		} 
		//Player Two
		if (InnerThereisOpenMillPC (1, 2, 3, 1)) 
		{
			// Role 2 patterns mirror codes 1..64, with MillFoundBarwanjya offset by 16 and their
			// own key indices, and return the code plus 64.
			if (InerThereisOpenMillPCCondition2 (1, 8) && MillFoundBarwanjya [32] == true && BarwanjyaKeys [321] == false && BarwanjyaKeys [17] == false) 
			{
				BarwanjyaKeys [17] = true;
				BarwanjyaKeys [321] = true;
				return 65;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (2, 10) && MillFoundBarwanjya [21] == true && BarwanjyaKeys [171] == false) 
			{
				BarwanjyaKeys [171] = true;
				return 66;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (3, 4) && MillFoundBarwanjya [30] == true && BarwanjyaKeys [301] == false && BarwanjyaKeys [17] == false) 
			{
				BarwanjyaKeys [17] = true;
				BarwanjyaKeys [301] = true;
				return 67; 	
			}
		} 
		if (InnerThereisOpenMillPC (3, 4, 5, 2)) 
		{
			if (InerThereisOpenMillPCCondition2 (3, 2) && MillFoundBarwanjya [29] == true && BarwanjyaKeys [292] == false && BarwanjyaKeys [18] == false) 
			{
				BarwanjyaKeys [18] = true;
				BarwanjyaKeys [292] = true;
				return 68;  			
			} 
			else if (InerThereisOpenMillPCCondition2 (4, 12) && MillFoundBarwanjya [22] == true && BarwanjyaKeys [181] == false) 
			{
				BarwanjyaKeys [181] = true;
				return 69;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (5, 6) && MillFoundBarwanjya [31] == true && BarwanjyaKeys [311] == false && BarwanjyaKeys [18] == false) 
			{
				BarwanjyaKeys [18] = true;
				BarwanjyaKeys [311] = true;
				return 70;  				
			}
		} 
		if (InnerThereisOpenMillPC (5, 6, 7, 3)) 
		{
			if (InerThereisOpenMillPCCondition2 (5, 4) && MillFoundBarwanjya [30] == true && BarwanjyaKeys [302] == false && BarwanjyaKeys [19] == false) 
			{
				BarwanjyaKeys [19] = true;
				BarwanjyaKeys [302] = true;
				return 71;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (6, 14) && MillFoundBarwanjya [23] == true && BarwanjyaKeys [191] == false) 
			{
				BarwanjyaKeys [191] = true;
				return 72;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (7, 8) && MillFoundBarwanjya [32] == true && BarwanjyaKeys [322] == false && BarwanjyaKeys [19] == false) 
			{
				BarwanjyaKeys [19] = true;
				BarwanjyaKeys [322] = true;
				return 73;  				
			}
		} 
		if (InnerThereisOpenMillPC (7, 8, 1, 4)) 
		{
			if (InerThereisOpenMillPCCondition2 (7, 6) && MillFoundBarwanjya [31] == true && BarwanjyaKeys [312] == false && BarwanjyaKeys [20] == false) 
			{
				BarwanjyaKeys [20] = true;
				BarwanjyaKeys [312] = true;
				return 74;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (8, 16) && MillFoundBarwanjya [24] == true && BarwanjyaKeys [201] == false) 
			{
				BarwanjyaKeys [201] = true;
				return 75;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (1, 2) && MillFoundBarwanjya [29] == true && BarwanjyaKeys [291] == false && BarwanjyaKeys [20] == false) 
			{
				BarwanjyaKeys [20] = true;
				BarwanjyaKeys [291] = true;
				return 76;  				
			}
		} 
		if (InnerThereisOpenMillPC (9, 10, 11, 5)) 
		{
			if (InerThereisOpenMillPCCondition2 (9, 16) && MillFoundBarwanjya [32] == true && BarwanjyaKeys [323] == false && BarwanjyaKeys [21] == false) 
			{
				BarwanjyaKeys [21] = true;
				BarwanjyaKeys [323] = true;
				return 77;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (10, 2) && MillFoundBarwanjya [17] == true && BarwanjyaKeys [171] == false) 
			{
				BarwanjyaKeys [171] = true;
				return 78;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (10, 18) && MillFoundBarwanjya [25] == true && BarwanjyaKeys [172] == false) 
			{
				BarwanjyaKeys [172] = true;
				return 79;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (11, 12) && MillFoundBarwanjya [30] == true && BarwanjyaKeys [303] == false && BarwanjyaKeys [21] == false) 
			{
				BarwanjyaKeys [21] = true;
				BarwanjyaKeys [303] = true;
				return 80;  				
			}
		} 
		if (InnerThereisOpenMillPC (11, 12, 13, 6)) 
		{
			if (InerThereisOpenMillPCCondition2 (11, 10) && MillFoundBarwanjya [29] == true && BarwanjyaKeys [294] == false && BarwanjyaKeys [22] == false) 
			{
				BarwanjyaKeys [22] = true;
				BarwanjyaKeys [294] = true;
				return 81;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (12, 4) && MillFoundBarwanjya [18] == true && BarwanjyaKeys [181] == false) 
			{
				BarwanjyaKeys [181] = true;
				return 82;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (12, 20) && MillFoundBarwanjya [26] == true && BarwanjyaKeys [182] == false) 
			{
				BarwanjyaKeys [182] = true;
				return 83;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (13, 14) && MillFoundBarwanjya [31] == true && BarwanjyaKeys [313] == false && BarwanjyaKeys [22] == false) 
			{
				BarwanjyaKeys [22] = true;
				BarwanjyaKeys [313] = true;
				return 84;  				
			}
		} 
		if (InnerThereisOpenMillPC (13, 14, 15, 7)) 
		{
			if (InerThereisOpenMillPCCondition2 (13, 12) && MillFoundBarwanjya [30] == true && BarwanjyaKeys [304] == false && BarwanjyaKeys [23] == false) 
			{
				BarwanjyaKeys [23] = true;
				BarwanjyaKeys [304] = true;
				return 85;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (14, 6) && MillFoundBarwanjya [19] == true && BarwanjyaKeys [191] == false) 
			{
				BarwanjyaKeys [191] = true;
				return 86;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (14, 22) && MillFoundBarwanjya [27] == true && BarwanjyaKeys [192] == false) 
			{
				BarwanjyaKeys [192] = true;
				return 87;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (15, 16) && MillFoundBarwanjya [32] == true && BarwanjyaKeys [324] == false && BarwanjyaKeys [23] == false) 
			{
				BarwanjyaKeys [23] = true;
				BarwanjyaKeys [324] = true;
				return 88;  				
			}
		} 
		if (InnerThereisOpenMillPC (15, 16, 9, 8)) 
		{
			if (InerThereisOpenMillPCCondition2 (15, 14) && MillFoundBarwanjya [31] == true && BarwanjyaKeys [314] == false && BarwanjyaKeys [24] == false) 
			{
				BarwanjyaKeys [24] = true;
				BarwanjyaKeys [314] = true;
				return 89;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (16, 8) && MillFoundBarwanjya [20] == true && BarwanjyaKeys [201] == false) 
			{
				BarwanjyaKeys [201] = true;
				return 90;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (16, 24) && MillFoundBarwanjya [28] == true && BarwanjyaKeys [202] == false) 
			{
				BarwanjyaKeys [202] = true;
				return 91;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (9, 10) && MillFoundBarwanjya [29] == true && BarwanjyaKeys [293] == false && BarwanjyaKeys [24] == false) 
			{
				BarwanjyaKeys [24] = true;
				BarwanjyaKeys [293] = true;
				return 92;  				
			}
		} 
		if (InnerThereisOpenMillPC (17, 18, 19, 9)) 
		{
			if (InerThereisOpenMillPCCondition2 (17, 24) && MillFoundBarwanjya [32] == true && BarwanjyaKeys [325] == false && BarwanjyaKeys [25] == false) 
			{
				BarwanjyaKeys [25] = true;
				BarwanjyaKeys [325] = true;
				return 93;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (18, 10) && MillFoundBarwanjya [21] == true && BarwanjyaKeys [172] == false) 
			{
				BarwanjyaKeys [172] = true;
				return 94;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (19, 20) && MillFoundBarwanjya [30] == true && BarwanjyaKeys [305] == false && BarwanjyaKeys [25] == false) 
			{
				BarwanjyaKeys [25] = true;
				BarwanjyaKeys [305] = true;
				return 95;  				
			}
		} 
		if (InnerThereisOpenMillPC (19, 20, 21, 10)) 
		{
			if (InerThereisOpenMillPCCondition2 (19, 18) && MillFoundBarwanjya [29] == true && BarwanjyaKeys [296] == false && BarwanjyaKeys [26] == false) 
			{
				BarwanjyaKeys [26] = true;
				BarwanjyaKeys [296] = true;
				return 96;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (20, 12) && MillFoundBarwanjya [22] == true && BarwanjyaKeys [182] == false) 
			{
				BarwanjyaKeys [182] = true;
				return 97;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (21, 22) && MillFoundBarwanjya [31] == true && BarwanjyaKeys [315] == false && BarwanjyaKeys [26] == false) 
			{
				BarwanjyaKeys [26] = true;
				BarwanjyaKeys [315] = true;
				return 98;  				
			}
		} 
		if (InnerThereisOpenMillPC (21, 22, 23, 11)) 
		{
			if (InerThereisOpenMillPCCondition2 (21, 20) && MillFoundBarwanjya [30] == true && BarwanjyaKeys [306] == false && BarwanjyaKeys [27] == false) 
			{
				BarwanjyaKeys [27] = true;
				BarwanjyaKeys [306] = true;
				return 99;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (22, 14) && MillFoundBarwanjya [23] == true && BarwanjyaKeys [192] == false) 
			{
				BarwanjyaKeys [192] = true;
				return 100;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (23, 24) && MillFoundBarwanjya [32] == true && BarwanjyaKeys [326] == false && BarwanjyaKeys [27] == false) 
			{
				BarwanjyaKeys [27] = true;
				BarwanjyaKeys [326] = true;
				return 101;  				
			}
		} 
		if (InnerThereisOpenMillPC (23, 24, 17, 12)) 
		{
			if (InerThereisOpenMillPCCondition2 (23, 22) && MillFoundBarwanjya [31] == true && BarwanjyaKeys [316] == false && BarwanjyaKeys [28] == false) 
			{
				BarwanjyaKeys [28] = true;
				BarwanjyaKeys [316] = true;
				return 102;	 			
			} 
			else if (InerThereisOpenMillPCCondition2 (24, 16) && MillFoundBarwanjya [24] == true && BarwanjyaKeys [202] == false) 
			{
				BarwanjyaKeys [202] = true;
				return 103;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (17, 18) && MillFoundBarwanjya [29] == true && BarwanjyaKeys [295] == false && BarwanjyaKeys [28] == false) 
			{
				BarwanjyaKeys [28] = true;
				BarwanjyaKeys [295] = true;
				return 104;  				
			}
		} 
		if (InnerThereisOpenMillPC (2, 10, 18, 13)) 
		{
			if (InerThereisOpenMillPCCondition2 (2, 1) && MillFoundBarwanjya [20] == true && BarwanjyaKeys [291] == false) 
			{
				BarwanjyaKeys [291] = true;
				return 105;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (2, 3) && MillFoundBarwanjya [18] == true && BarwanjyaKeys [292] == false) 
			{
				BarwanjyaKeys [292] = true;
				return 106;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (10, 9) && MillFoundBarwanjya [24] == true && BarwanjyaKeys [293] == false) 
			{
				BarwanjyaKeys [293] = true;
				return 107; 				
			} 
			else if (InerThereisOpenMillPCCondition2 (10, 11) && MillFoundBarwanjya [22] == true && BarwanjyaKeys [294] == false) 
			{
				BarwanjyaKeys [294] = true;
				return 108; 				
			} 
			else if (InerThereisOpenMillPCCondition2 (18, 17) && MillFoundBarwanjya [28] == true && BarwanjyaKeys [295] == false) 
			{
				BarwanjyaKeys [295] = true;
				return 109; 				
			} 
			else if (InerThereisOpenMillPCCondition2 (18, 19) && MillFoundBarwanjya [26] == true && BarwanjyaKeys [296] == false) 
			{
				BarwanjyaKeys [296] = true;
				return 110; 				
			}
		} 
		if (InnerThereisOpenMillPC (4, 12, 20, 14)) 
		{
			if (InerThereisOpenMillPCCondition2 (4, 3) && MillFoundBarwanjya [17] == true && BarwanjyaKeys [301] == false) 
			{
				BarwanjyaKeys [301] = true;
				return 111;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (4, 5) && MillFoundBarwanjya [19] == true && BarwanjyaKeys [302] == false) 
			{
				BarwanjyaKeys [302] = true;
				return 112;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (12, 11) && MillFoundBarwanjya [21] == true && BarwanjyaKeys [303] == false) 
			{
				BarwanjyaKeys [303] = true;
				return 113;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (12, 13) && MillFoundBarwanjya [23] == true && BarwanjyaKeys [304] == false) 
			{
				BarwanjyaKeys [304] = true;
				return 114; 				
			} 
			else if (InerThereisOpenMillPCCondition2 (20, 19) && MillFoundBarwanjya [25] == true && BarwanjyaKeys [305] == false) 
			{
				BarwanjyaKeys [305] = true;
				return 115; 				
			} 
			else if (InerThereisOpenMillPCCondition2 (20, 21) && MillFoundBarwanjya [27] == true && BarwanjyaKeys [306] == false) 
			{
				BarwanjyaKeys [306] = true;
				return 116; 				
			}
		}	
		if (InnerThereisOpenMillPC (6, 14, 22, 15))
		{
			if (InerThereisOpenMillPCCondition2 (6, 5) && MillFoundBarwanjya [18] == true && BarwanjyaKeys [311] == false) 
			{
				BarwanjyaKeys [311] = true;
				return 117;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (6, 7) && MillFoundBarwanjya [20] == true && BarwanjyaKeys [312] == false) 
			{
				BarwanjyaKeys [312] = true;
				return 118;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (14, 13) && MillFoundBarwanjya [22] == true && BarwanjyaKeys [313] == false) 
			{
				BarwanjyaKeys [313] = true;
				return 119;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (14, 15) && MillFoundBarwanjya [24] == true && BarwanjyaKeys [314] == false) 
			{
				BarwanjyaKeys [314] = true;
				return 120; 				
			} 
			else if (InerThereisOpenMillPCCondition2 (22, 21) && MillFoundBarwanjya [26] == true && BarwanjyaKeys [315] == false) 
			{
				BarwanjyaKeys [315] = true;
				return 121;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (22, 23) && MillFoundBarwanjya [28] == true && BarwanjyaKeys [316] == false) 
			{
				BarwanjyaKeys [316] = true;
				return 122; 				
			}
		} 
		if (InnerThereisOpenMillPC (8, 16, 24, 16)) 
		{
			if (InerThereisOpenMillPCCondition2 (8, 1) && MillFoundBarwanjya [17] == true && BarwanjyaKeys [321] == false) 
			{
				BarwanjyaKeys [321] = true;
				return 123; 				
			} 
			else if (InerThereisOpenMillPCCondition2 (8, 7) && MillFoundBarwanjya [19] == true && BarwanjyaKeys [322] == false) 
			{
				BarwanjyaKeys [322] = true;
				return 124;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (16, 9) && MillFoundBarwanjya [21] == true && BarwanjyaKeys [323] == false) 
			{
				BarwanjyaKeys [323] = true;
				return 125;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (16, 15) && MillFoundBarwanjya [23] == true && BarwanjyaKeys [324] == false) 
			{
				BarwanjyaKeys [324] = true;
				return 126;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (24, 17) && MillFoundBarwanjya [25] == true && BarwanjyaKeys [325] == false) 
			{
				BarwanjyaKeys [325] = true;
				return 127;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (24, 23) && MillFoundBarwanjya [27] == true && BarwanjyaKeys [326] == false) 
			{
				BarwanjyaKeys [326] = true;
				return 128;  				
			}
		} 
		// Returns 0 when no unlatched pattern exists.
		return 0;
	}
	/// <summary>
	/// Runs the same tests in the same order as CheckBarwajya, but without reading or setting
	/// latches. ChangeTurnsPhase only checks whether it returns 0.
	/// </summary>
	int CheckBarwajyaWithoutKeys()
	{		
		// Returns the first matching code, the same code CheckBarwajya would return with every
		// latch clear.
		if (InnerThereisOpenMillOther (1, 2, 3, 1)) 
		{
			if (InerThereisOpenMillOtherCondition2 (1, 8) && MillFoundBarwanjya [16] == true) 
			{
				return 1;
			} 
			else if (InerThereisOpenMillOtherCondition2 (2, 10) && MillFoundBarwanjya [5] == true ) 
			{
				return 2;  			
			} 	
			else if (InerThereisOpenMillOtherCondition2 (3, 4) && MillFoundBarwanjya [14] == true) 
			{
				return 3;  				
			}
		} 

		if (InnerThereisOpenMillOther (3, 4, 5, 2)) 
		{
			if (InerThereisOpenMillOtherCondition2 (3, 2) && MillFoundBarwanjya [13] == true ) 
			{
				return 4;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (4, 12) && MillFoundBarwanjya [6] == true ) 
			{
				return 5;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (5, 6) && MillFoundBarwanjya [15] == true ) 
			{
				return 6;  				
			}
		} 
		if (InnerThereisOpenMillOther (5, 6, 7, 3)) 
		{
			if (InerThereisOpenMillOtherCondition2 (5, 4) && MillFoundBarwanjya [14] == true) 
			{
				return 7;  			
			} 
			else if (InerThereisOpenMillOtherCondition2 (6, 14) && MillFoundBarwanjya [7] == true ) 
			{
				return 8;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (7, 8) && MillFoundBarwanjya [16] == true ) 
			{
				return 9;  				
			}
		} 
		if (InnerThereisOpenMillOther (7, 8, 1, 4)) 
		{
			if (InerThereisOpenMillOtherCondition2 (7, 6) && MillFoundBarwanjya [15] == true) 
			{
				return 10;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (8, 16) && MillFoundBarwanjya [8] == true ) 
			{
				return 11;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (1, 2) && MillFoundBarwanjya [13] == true) 
			{
				return 12;  				
			}
		} 
		if (InnerThereisOpenMillOther (9, 10, 11, 5)) 
		{
			if (InerThereisOpenMillOtherCondition2 (9, 16) && MillFoundBarwanjya [16] == true ) 
			{
				return 13;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (10, 2) && MillFoundBarwanjya [1] == true ) 
			{
				return 14;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (10, 18) && MillFoundBarwanjya [9] == true) 
			{
				return 15;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (11, 12) && MillFoundBarwanjya [14] == true ) 
			{
				return 16;  				
			}
		} 
		if (InnerThereisOpenMillOther (11, 12, 13, 6)) 
		{
			if (InerThereisOpenMillOtherCondition2 (11, 10) && MillFoundBarwanjya [13] == true) 
			{
				return 17;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (12, 4) && MillFoundBarwanjya [2] == true ) 
			{
				return 18;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (12, 20) && MillFoundBarwanjya [10] == true ) 
			{
				return 19;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (13, 14) && MillFoundBarwanjya [15] == true ) 
			{
				return 20;  				
			}
		} 
		if (InnerThereisOpenMillOther (13, 14, 15, 7)) 
		{
			if (InerThereisOpenMillOtherCondition2 (13, 12) && MillFoundBarwanjya [14] == true ) 
			{
				return 21;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (14, 6) && MillFoundBarwanjya [3] == true ) 
			{
				return 22;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (14, 22) && MillFoundBarwanjya [11] == true ) 
			{
				return 23;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (15, 16) && MillFoundBarwanjya [16] == true) 
			{
				return 24;  
			}
		} 
		if (InnerThereisOpenMillOther (15, 16, 9, 8)) 
		{
			if (InerThereisOpenMillOtherCondition2 (15, 14) && MillFoundBarwanjya [15] == true ) 
			{
				return 25;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (16, 8) && MillFoundBarwanjya [4] == true ) 
			{
				return 26; 
			} 
			else if (InerThereisOpenMillOtherCondition2 (16, 24) && MillFoundBarwanjya [12] == true ) 
			{
				return 27;
			} 
			else if (InerThereisOpenMillOtherCondition2 (9, 10) && MillFoundBarwanjya [13] == true ) 
			{
				return 28; 
			}
		} 
		if (InnerThereisOpenMillOther (17, 18, 19, 9)) 
		{
			if (InerThereisOpenMillOtherCondition2 (17, 24) && MillFoundBarwanjya [16] == true ) 
			{
				return 29;
			} 
			else if (InerThereisOpenMillOtherCondition2 (18, 10) && MillFoundBarwanjya [5] == true) 
			{
				return 30;
			} 
			else if (InerThereisOpenMillOtherCondition2 (19, 20) && MillFoundBarwanjya [14] == true ) 
			{
				return 31; 
			}
		} 
		if (InnerThereisOpenMillOther (19, 20, 21, 10)) 
		{
			if (InerThereisOpenMillOtherCondition2 (19, 18) && MillFoundBarwanjya [13] == true ) 
			{
				return 32; 			
			} 
			else if (InerThereisOpenMillOtherCondition2 (20, 12) && MillFoundBarwanjya [6] == true ) 
			{
				return 33;
			} 
			else if (InerThereisOpenMillOtherCondition2 (21, 22) && MillFoundBarwanjya [15] == true) 
			{
				return 34;
			}
		} 
		if (InnerThereisOpenMillOther (21, 22, 23, 11)) 
		{
			if (InerThereisOpenMillOtherCondition2 (21, 20) && MillFoundBarwanjya [14] == true ) 
			{
				return 35;
			} 
			else if (InerThereisOpenMillOtherCondition2 (22, 14) && MillFoundBarwanjya [7] == true) 
			{
				return 36;
			} 
			else if (InerThereisOpenMillOtherCondition2 (23, 24) && MillFoundBarwanjya [16] == true ) 
			{
				return 37;
			}
		} 
		if (InnerThereisOpenMillOther (23, 24, 17, 12)) 
		{
			if (InerThereisOpenMillOtherCondition2 (23, 22) && MillFoundBarwanjya [15] == true) 
			{
				return 38; 			
			} 
			else if (InerThereisOpenMillOtherCondition2 (24, 16) && MillFoundBarwanjya [8] == true) 
			{
				 return 39;
			} 
			else if (InerThereisOpenMillOtherCondition2 (17, 18) && MillFoundBarwanjya [13] == true ) 
			{
				return 40;
			}
		} 
		if (InnerThereisOpenMillOther (2, 10, 18, 13)) 
		{
			if (InerThereisOpenMillOtherCondition2 (2, 1) && MillFoundBarwanjya [4] == true) 
			{
				return 41;
			} 
			else if (InerThereisOpenMillOtherCondition2 (2, 3) && MillFoundBarwanjya [2] == true) 
			{
				return 42;
			} 
			else if (InerThereisOpenMillOtherCondition2 (10, 9) && MillFoundBarwanjya [8] == true ) 
			{
				return 43; 
			} 
			else if (InerThereisOpenMillOtherCondition2 (10, 11) && MillFoundBarwanjya [6] == true ) 
			{
				return 44; 
			} 
			else if (InerThereisOpenMillOtherCondition2 (18, 17) && MillFoundBarwanjya [12] == true ) 
			{
				return 45; 
			} 
			else if (InerThereisOpenMillOtherCondition2 (18, 19) && MillFoundBarwanjya [10] == true ) 
			{
				return 46; 
			}
		} 
		if (InnerThereisOpenMillOther (4, 12, 20, 14)) 
		{
			if (InerThereisOpenMillOtherCondition2 (4, 3) && MillFoundBarwanjya [1] == true ) 
			{
				return 47;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (4, 5) && MillFoundBarwanjya [3] == true ) 
			{
				return 48;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (12, 11) && MillFoundBarwanjya [5] == true ) 
			{
				return 49;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (12, 13) && MillFoundBarwanjya [7] == true ) 
			{
				return 50; 				
			} 
			else if (InerThereisOpenMillOtherCondition2 (20, 19) && MillFoundBarwanjya [9] == true ) 
			{
				return 51; 			
			} 
			else if (InerThereisOpenMillOtherCondition2 (20, 21) && MillFoundBarwanjya [11] == true ) 
			{
				return 52; 				
			}
		}	
		if (InnerThereisOpenMillOther (6, 14, 22, 15)) 
		{
			if (InerThereisOpenMillOtherCondition2 (6, 5) && MillFoundBarwanjya [2] == true ) 
			{
				return 53;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (6, 7) && MillFoundBarwanjya [4] == true ) 
			{
				return 54;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (14, 13) && MillFoundBarwanjya [6] == true ) 
			{
				return 55;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (14, 15) && MillFoundBarwanjya [8] == true) 
			{
				return 56; 				
			} 
			else if (InerThereisOpenMillOtherCondition2 (22, 21) && MillFoundBarwanjya [10] == true ) 
			{
				return 57;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (22, 23) && MillFoundBarwanjya [12] == true ) 
			{
				return 58; 				
			}
		} 
		if (InnerThereisOpenMillOther (8, 16, 24, 16)) 
		{
			if (InerThereisOpenMillOtherCondition2 (8, 1) && MillFoundBarwanjya [1] == true ) 
			{
				return 59; 							
			} 
			else if (InerThereisOpenMillOtherCondition2 (8, 7) && MillFoundBarwanjya [3] == true ) 
			{
				return 60; 				
			} 
			else if (InerThereisOpenMillOtherCondition2 (16, 9) && MillFoundBarwanjya [5] == true ) 
			{
				return 61;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (16, 15) && MillFoundBarwanjya [7] == true ) 
			{
				return 62; 				
			} 
			else if (InerThereisOpenMillOtherCondition2 (24, 17) && MillFoundBarwanjya [9] == true ) 
			{
				return 63;  				
			} 
			else if (InerThereisOpenMillOtherCondition2 (24, 23) && MillFoundBarwanjya [11] == true ) 
			{
				return 64;  				
			}
		} 
		//Player Two
		if (InnerThereisOpenMillPC (1, 2, 3, 1)) 
		{
			if (InerThereisOpenMillPCCondition2 (1, 8) && MillFoundBarwanjya [32] == true ) 
			{
				return 65; 			
			} 
			else if (InerThereisOpenMillPCCondition2 (2, 10) && MillFoundBarwanjya [21] == true) 
			{
				return 66; 				
			} 
			else if (InerThereisOpenMillPCCondition2 (3, 4) && MillFoundBarwanjya [30] == true ) 
			{
				return 67; 	
			}
		} 
		if (InnerThereisOpenMillPC (3, 4, 5, 2)) 
		{
			if (InerThereisOpenMillPCCondition2 (3, 2) && MillFoundBarwanjya [29] == true ) 
			{
				return 68; 	
			} 
			else if (InerThereisOpenMillPCCondition2 (4, 12) && MillFoundBarwanjya [22] == true ) 
			{
				return 69;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (5, 6) && MillFoundBarwanjya [31] == true) 
			{
				return 70;
			}
		} 
		if (InnerThereisOpenMillPC (5, 6, 7, 3)) 
		{
			if (InerThereisOpenMillPCCondition2 (5, 4) && MillFoundBarwanjya [30] == true ) 
			{
				return 71; 
			} 
			else if (InerThereisOpenMillPCCondition2 (6, 14) && MillFoundBarwanjya [23] == true ) 
			{
				return 72;
			} 
			else if (InerThereisOpenMillPCCondition2 (7, 8) && MillFoundBarwanjya [32] == true ) 
			{
				return 73; 	
			}
		} 
		if (InnerThereisOpenMillPC (7, 8, 1, 4)) 
		{
			if (InerThereisOpenMillPCCondition2 (7, 6) && MillFoundBarwanjya [31] == true ) 
			{
				return 74;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (8, 16) && MillFoundBarwanjya [24] == true ) 
			{
				return 75;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (1, 2) && MillFoundBarwanjya [29] == true ) 
			{
				return 76;  				
			}
		} 
		if (InnerThereisOpenMillPC (9, 10, 11, 5)) 
		{
			if (InerThereisOpenMillPCCondition2 (9, 16) && MillFoundBarwanjya [32] == true ) 
			{
				return 77;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (10, 2) && MillFoundBarwanjya [17] == true ) 
			{
				return 78;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (10, 18) && MillFoundBarwanjya [25] == true) 
			{
				return 79;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (11, 12) && MillFoundBarwanjya [30] == true ) 
			{
				return 80;  				
			}
		} 
		if (InnerThereisOpenMillPC (11, 12, 13, 6)) 
		{
			if (InerThereisOpenMillPCCondition2 (11, 10) && MillFoundBarwanjya [29] == true ) 
			{
				return 81;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (12, 4) && MillFoundBarwanjya [18] == true ) 
			{
				return 82;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (12, 20) && MillFoundBarwanjya [26] == true ) 
			{
				return 83;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (13, 14) && MillFoundBarwanjya [31] == true) 
			{
				return 84;  				
			}
		} 
		if (InnerThereisOpenMillPC (13, 14, 15, 7)) 
		{
			if (InerThereisOpenMillPCCondition2 (13, 12) && MillFoundBarwanjya [30] == true ) 
			{
				return 85;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (14, 6) && MillFoundBarwanjya [19] == true ) 
			{
				return 86;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (14, 22) && MillFoundBarwanjya [27] == true ) 
			{
				return 87;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (15, 16) && MillFoundBarwanjya [32] == true ) 
			{
				return 88;  				
			}
		} 
		if (InnerThereisOpenMillPC (15, 16, 9, 8)) 
		{
			if (InerThereisOpenMillPCCondition2 (15, 14) && MillFoundBarwanjya [31] == true ) 
			{
				return 89;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (16, 8) && MillFoundBarwanjya [20] == true ) 
			{
				return 90;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (16, 24) && MillFoundBarwanjya [28] == true ) 
			{
				return 91;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (9, 10) && MillFoundBarwanjya [29] == true ) 
			{
				return 92;  				
			}
		} 
		if (InnerThereisOpenMillPC (17, 18, 19, 9)) 
		{
			if (InerThereisOpenMillPCCondition2 (17, 24) && MillFoundBarwanjya [32] == true ) 
			{
				return 93;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (18, 10) && MillFoundBarwanjya [21] == true ) 
			{
				return 94;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (19, 20) && MillFoundBarwanjya [30] == true ) 
			{
				return 95;  				
			}
		} 
		if (InnerThereisOpenMillPC (19, 20, 21, 10)) 
		{
			if (InerThereisOpenMillPCCondition2 (19, 18) && MillFoundBarwanjya [29] == true ) 
			{
				return 96; 				
			} 
			else if (InerThereisOpenMillPCCondition2 (20, 12) && MillFoundBarwanjya [22] == true ) 
			{
				return 97; 				
			} 
			else if (InerThereisOpenMillPCCondition2 (21, 22) && MillFoundBarwanjya [31] == true ) 
			{
				return 98; 			
			}
		} 
		if (InnerThereisOpenMillPC (21, 22, 23, 11)) 
		{
			if (InerThereisOpenMillPCCondition2 (21, 20) && MillFoundBarwanjya [30] == true ) 
			{
				return 99; 				
			} 
			else if (InerThereisOpenMillPCCondition2 (22, 14) && MillFoundBarwanjya [23] == true ) 
			{
				return 100;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (23, 24) && MillFoundBarwanjya [32] == true ) 
			{
				return 101; 				
			}
		} 
		if (InnerThereisOpenMillPC (23, 24, 17, 12)) 
		{
			if (InerThereisOpenMillPCCondition2 (23, 22) && MillFoundBarwanjya [31] == true ) 
			{
				return 102;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (24, 16) && MillFoundBarwanjya [24] == true ) 
			{
				return 103;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (17, 18) && MillFoundBarwanjya [29] == true ) 
			{
				return 104;  				
			}
		} 
		if (InnerThereisOpenMillPC (2, 10, 18, 13)) 
		{
			if (InerThereisOpenMillPCCondition2 (2, 1) && MillFoundBarwanjya [20] == true ) 
			{
				return 105;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (2, 3) && MillFoundBarwanjya [18] == true ) 
			{
				return 106;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (10, 9) && MillFoundBarwanjya [24] == true ) 
			{
				return 107;  			
			} 
			else if (InerThereisOpenMillPCCondition2 (10, 11) && MillFoundBarwanjya [22] == true ) 
			{
				return 108;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (18, 17) && MillFoundBarwanjya [28] == true ) 
			{
				return 109;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (18, 19) && MillFoundBarwanjya [26] == true) 
			{
				return 110;  				
			}
		} 
		if (InnerThereisOpenMillPC (4, 12, 20, 14)) 
		{
			if (InerThereisOpenMillPCCondition2 (4, 3) && MillFoundBarwanjya [17] == true ) 
			{
				return 111;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (4, 5) && MillFoundBarwanjya [19] == true ) 
			{
				return 112;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (12, 11) && MillFoundBarwanjya [21] == true ) 
			{
				return 113;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (12, 13) && MillFoundBarwanjya [23] == true ) 
			{
				return 114;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (20, 19) && MillFoundBarwanjya [25] == true ) 
			{
				return 115;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (20, 21) && MillFoundBarwanjya [27] == true ) 
			{
				return 116;  				
			}
		}	
		if (InnerThereisOpenMillPC (6, 14, 22, 15)) 
		{
			if (InerThereisOpenMillPCCondition2 (6, 5) && MillFoundBarwanjya [18] == true ) 
			{
				return 117;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (6, 7) && MillFoundBarwanjya [20] == true ) 
			{
				return 118;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (14, 13) && MillFoundBarwanjya [22] == true ) 
			{
				return 119;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (14, 15) && MillFoundBarwanjya [24] == true ) 
			{
				return 120;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (22, 21) && MillFoundBarwanjya [26] == true ) 
			{
				return 121;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (22, 23) && MillFoundBarwanjya [28] == true ) 
			{
				return 122;  				
			}
		} 
		if (InnerThereisOpenMillPC (8, 16, 24, 16)) 
		{
			if (InerThereisOpenMillPCCondition2 (8, 1) && MillFoundBarwanjya [17] == true ) 
			{
				return 123; 				
			} 
			else if (InerThereisOpenMillPCCondition2 (8, 7) && MillFoundBarwanjya [19] == true ) 
			{
				return 124;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (16, 9) && MillFoundBarwanjya [21] == true ) 
			{
				return 125;  							
			} 
			else if (InerThereisOpenMillPCCondition2 (16, 15) && MillFoundBarwanjya [23] == true ) 
			{
				return 126;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (24, 17) && MillFoundBarwanjya [25] == true ) 
			{
				return 127;  				
			} 
			else if (InerThereisOpenMillPCCondition2 (24, 23) && MillFoundBarwanjya [27] == true ) 
			{
				return 128;  				
			}
		} 
		// Returns 0 when no pattern stands on the board for either player.
		return 0;
	}
	/// <summary>
	/// Plays the pattern sound and the star effect, pulses the Animator's isShow for 0.01 s, then
	/// crowns the stone on the point that can swing. It reads BrwyinjyaReturendValue after the
	/// wait, so it uses the latest stored code. Codes c and c+64 map to the same point, since they
	/// describe the same pattern for the two roles.
	/// </summary>
	IEnumerator BrwinjeyaAnimation()
	{
		audioSrcLocal.PlayOneShot (BarwanjyaSFXLocal, MillSoundVolume);
		//The brwanjya message and animation will be invoked here by:
        Instantiate(StarsGoBrwinjeya);
		// Setting isShow true and back to false after a short wait gives the Animator a one-time
		// pulse.
		BrwinjeyaGO.GetComponent <Animator> ().SetBool ("isShow", true);
		yield return new WaitForSeconds (0.01f);
		BrwinjeyaGO.GetComponent <Animator> ().SetBool ("isShow", false);


		// For example, code 1: the gap is point 1 and the swinging stone stands on point 8, so
		// point 8's stone is crowned.
		if (BrwyinjyaReturendValue == 1 || BrwyinjyaReturendValue == 65) 
		{
			InnerBrwinjeaCheck (8);
		}
		else if (BrwyinjyaReturendValue == 2 || BrwyinjyaReturendValue == 66) 
		{
			InnerBrwinjeaCheck (10);
		} 
		else if (BrwyinjyaReturendValue == 3 || BrwyinjyaReturendValue == 67) 
		{
			InnerBrwinjeaCheck (4); 		
		} 
		else if (BrwyinjyaReturendValue == 4 || BrwyinjyaReturendValue == 68) 
		{
			InnerBrwinjeaCheck (2); 		
		} 
		else if (BrwyinjyaReturendValue == 5 || BrwyinjyaReturendValue == 69) 
		{
			InnerBrwinjeaCheck (12);		
		} 
		else if (BrwyinjyaReturendValue == 6 || BrwyinjyaReturendValue == 70) 
		{
			InnerBrwinjeaCheck (6); 		
		} 
		else if (BrwyinjyaReturendValue == 7 || BrwyinjyaReturendValue == 71) 
		{
			InnerBrwinjeaCheck (4); 	
		} 
		else if (BrwyinjyaReturendValue == 8 || BrwyinjyaReturendValue == 72) 
		{
			InnerBrwinjeaCheck (14); 	
		} 
		else if (BrwyinjyaReturendValue == 9 || BrwyinjyaReturendValue == 73) 
		{
			InnerBrwinjeaCheck (8); 		
		} 
		else if (BrwyinjyaReturendValue == 10 || BrwyinjyaReturendValue == 74) 
		{
			InnerBrwinjeaCheck (6); 		
		} 
		else if (BrwyinjyaReturendValue == 11 || BrwyinjyaReturendValue == 75) 
		{
			InnerBrwinjeaCheck (16);		
		} 
		else if (BrwyinjyaReturendValue == 12 || BrwyinjyaReturendValue == 76) 
		{
			InnerBrwinjeaCheck (2); 		
		} 
		else if (BrwyinjyaReturendValue == 13 || BrwyinjyaReturendValue == 77) 
		{
			InnerBrwinjeaCheck (16);
		} 
		else if (BrwyinjyaReturendValue == 14 || BrwyinjyaReturendValue == 78) 
		{
			InnerBrwinjeaCheck (2);
		} 
		else if (BrwyinjyaReturendValue == 15 || BrwyinjyaReturendValue == 79) 
		{
			InnerBrwinjeaCheck (18);
		} 
		else if (BrwyinjyaReturendValue == 16 || BrwyinjyaReturendValue == 80) 
		{
			InnerBrwinjeaCheck (12);
		} 
		else if (BrwyinjyaReturendValue == 17 || BrwyinjyaReturendValue == 81) 
		{
			InnerBrwinjeaCheck (10);
		} 
		else if (BrwyinjyaReturendValue == 18 || BrwyinjyaReturendValue == 82) 
		{
			InnerBrwinjeaCheck (4);
		} 
		else if (BrwyinjyaReturendValue == 19 || BrwyinjyaReturendValue == 83) 
		{
			InnerBrwinjeaCheck (20); 		
		} 
		else if (BrwyinjyaReturendValue == 20 || BrwyinjyaReturendValue == 84) 
		{
			InnerBrwinjeaCheck (14); 		
		} 
		else if (BrwyinjyaReturendValue == 21 || BrwyinjyaReturendValue == 85) 
		{
			InnerBrwinjeaCheck (12); 		
		} 
		else if (BrwyinjyaReturendValue == 22 || BrwyinjyaReturendValue == 86) 
		{
			InnerBrwinjeaCheck (6); 		
		} 
		else if (BrwyinjyaReturendValue == 23 || BrwyinjyaReturendValue == 87) 
		{
			InnerBrwinjeaCheck (22); 		
		} 
		else if (BrwyinjyaReturendValue == 24 || BrwyinjyaReturendValue == 88) 
		{
			InnerBrwinjeaCheck (16);		
		} 
		else if (BrwyinjyaReturendValue == 25 || BrwyinjyaReturendValue == 89) 
		{
			InnerBrwinjeaCheck (14); 		
		} 
		else if (BrwyinjyaReturendValue == 26 || BrwyinjyaReturendValue == 90) 
		{
			InnerBrwinjeaCheck (8);
		} 
		else if (BrwyinjyaReturendValue == 27 || BrwyinjyaReturendValue == 91) 
		{
			InnerBrwinjeaCheck (24); 		
		} 
		else if (BrwyinjyaReturendValue == 28 || BrwyinjyaReturendValue == 92) 
		{
			InnerBrwinjeaCheck (10);
		} 
		else if (BrwyinjyaReturendValue == 29 || BrwyinjyaReturendValue == 93) 
		{
			InnerBrwinjeaCheck (24);
		} 
		else if (BrwyinjyaReturendValue == 30 || BrwyinjyaReturendValue == 94) 
		{
			InnerBrwinjeaCheck (10);
		} 
		else if (BrwyinjyaReturendValue == 31 || BrwyinjyaReturendValue == 95) 
		{
			InnerBrwinjeaCheck (20); 		
		} 
		else if (BrwyinjyaReturendValue == 32 || BrwyinjyaReturendValue == 96) 
		{
			InnerBrwinjeaCheck (18); 		
		} 
		else if (BrwyinjyaReturendValue == 33 || BrwyinjyaReturendValue == 97) 
		{
			InnerBrwinjeaCheck (12);		
		} 
		else if (BrwyinjyaReturendValue == 34 || BrwyinjyaReturendValue == 98) 
		{
			InnerBrwinjeaCheck (22);
		} 
		else if (BrwyinjyaReturendValue == 35 || BrwyinjyaReturendValue == 99) 
		{
			InnerBrwinjeaCheck (20);
		} 
		else if (BrwyinjyaReturendValue == 36 || BrwyinjyaReturendValue == 100) 
		{
			InnerBrwinjeaCheck (14);
		} 
		else if (BrwyinjyaReturendValue == 37 || BrwyinjyaReturendValue == 101) 
		{
			InnerBrwinjeaCheck (24);
		} 
		else if (BrwyinjyaReturendValue == 38 || BrwyinjyaReturendValue == 102) 
		{
			InnerBrwinjeaCheck (22);
		} 
		else if (BrwyinjyaReturendValue == 39 || BrwyinjyaReturendValue == 103) 
		{
			InnerBrwinjeaCheck (16);
		} 
		else if (BrwyinjyaReturendValue == 40 || BrwyinjyaReturendValue == 104) 
		{
			InnerBrwinjeaCheck (18); 		
		} 
		else if (BrwyinjyaReturendValue == 41 || BrwyinjyaReturendValue == 105) 
		{
			InnerBrwinjeaCheck (1);
		} 
		else if (BrwyinjyaReturendValue == 42 || BrwyinjyaReturendValue == 106) 
		{
			InnerBrwinjeaCheck (3);
		} 
		else if (BrwyinjyaReturendValue == 43 || BrwyinjyaReturendValue == 107) 
		{
			InnerBrwinjeaCheck (9);
		} 
		else if (BrwyinjyaReturendValue == 44 || BrwyinjyaReturendValue == 108) 
		{
			InnerBrwinjeaCheck (11);
		} 
		else if (BrwyinjyaReturendValue == 45 || BrwyinjyaReturendValue == 109) 
		{
			InnerBrwinjeaCheck (17);
		} 
		else if (BrwyinjyaReturendValue == 46 || BrwyinjyaReturendValue == 110) 
		{
			InnerBrwinjeaCheck (19);
		} 
		else if (BrwyinjyaReturendValue == 47 || BrwyinjyaReturendValue == 111) 
		{
			InnerBrwinjeaCheck (3); 		
		} 
		else if (BrwyinjyaReturendValue == 48 || BrwyinjyaReturendValue == 112) 
		{
			InnerBrwinjeaCheck (5); 		
		} 
		else if (BrwyinjyaReturendValue == 49 || BrwyinjyaReturendValue == 113) 
		{
			InnerBrwinjeaCheck (11); 		
		} 
		else if (BrwyinjyaReturendValue == 50 || BrwyinjyaReturendValue == 114) 
		{
			InnerBrwinjeaCheck (13); 		
		} 
		else if (BrwyinjyaReturendValue == 51 || BrwyinjyaReturendValue == 115) 
		{
			InnerBrwinjeaCheck (19); 		
		} 
		else if (BrwyinjyaReturendValue == 52 || BrwyinjyaReturendValue == 116) 
		{
			InnerBrwinjeaCheck (21); 		
		} 
		else if (BrwyinjyaReturendValue == 53 || BrwyinjyaReturendValue == 117) 
		{
			InnerBrwinjeaCheck (5); 		
		} 
		else if (BrwyinjyaReturendValue == 54 || BrwyinjyaReturendValue == 118) 
		{
			InnerBrwinjeaCheck (7); 		
		} 
		else if (BrwyinjyaReturendValue == 55 || BrwyinjyaReturendValue == 119) 
		{
			InnerBrwinjeaCheck (13); 		
		} 
		else if (BrwyinjyaReturendValue == 56 || BrwyinjyaReturendValue == 120) 
		{
			InnerBrwinjeaCheck (15); 		
		} 
		else if (BrwyinjyaReturendValue == 57 || BrwyinjyaReturendValue == 121) 
		{
			InnerBrwinjeaCheck (21); 		
		} 
		else if (BrwyinjyaReturendValue == 58 || BrwyinjyaReturendValue == 122) 
		{
			InnerBrwinjeaCheck (23);
		} 
		else if (BrwyinjyaReturendValue == 59 || BrwyinjyaReturendValue == 123) 
		{
			InnerBrwinjeaCheck (1);
		} 
		else if (BrwyinjyaReturendValue == 60 || BrwyinjyaReturendValue == 124) 
		{
			InnerBrwinjeaCheck (7); 		
		} 
		else if (BrwyinjyaReturendValue == 61 || BrwyinjyaReturendValue == 125) 
		{
			InnerBrwinjeaCheck (9); 		
		} 
		else if (BrwyinjyaReturendValue == 62 || BrwyinjyaReturendValue == 126) 
		{
			InnerBrwinjeaCheck (15); 		
		} 
		else if (BrwyinjyaReturendValue == 63 || BrwyinjyaReturendValue == 127) 
		{
			InnerBrwinjeaCheck (17); 		
		} 
		else if (BrwyinjyaReturendValue == 64 || BrwyinjyaReturendValue == 128) 
		{
			InnerBrwinjeaCheck (23); 		
		}

	}

}
