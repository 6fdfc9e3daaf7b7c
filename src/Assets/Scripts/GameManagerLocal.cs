/*
 * Runs a two-player mill board game over legacy Unity networking as a per-frame state machine.
 * Update dispatches on Phase, which moves from placing stones (0) through choosing and moving one
 * (1, 2), mill detection (3), removal (4) and turn change (5) to end-game scoring (6). Board state
 * is kept in arrays: PlacesKeys records who owns each of 24 places, several per-line arrays record
 * the 16 lines, and each stone GameObject carries the number of the place it sits on as its name.
 * The server acts only while PlayerRole is 1 and the client only while it is 2; placements, moves
 * and clicked removals are sent to the other peer through NetworkView RPCs, whose handlers replay
 * the same state change and animation. After every move and removal the code also looks for a
 * stone in a standing mill next to the open place of a two-stone line, and marks that stone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Runtime.InteropServices;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.Networking.NetworkSystem;

public class GameManagerLocal : NetworkBehaviour
{


    //****************************  Objects  Pub ***************************

    public GameObject[] PlacesGO;         //---> Main Places GameObject

    /// <summary>
    /// Indexes 1–9 are player 1's stones and 10–18 are player 2's, the split Start uses when it
    /// reads starting positions. A stone's name is its state: "0" before it is placed, its place
    /// number while it is on the board, and "OUT" once it has been removed.
    /// </summary>
    public GameObject[] StonesGO;         //---> main Stones GameObject

    //-------------------Lines-------------
    public GameObject[] MillLines;        //--> Full Size Lines GameObj

    /// <summary>
    /// Put on a player-1 stone when player 2 takes it, whether by click, by the off-board removal,
    /// or by the removal RPC.
    /// </summary>
    public Sprite FirstPlayerStoneAfterRemove;       //--> 1 stones after remove ...it will be red :)

    /// <summary>
    /// Put on a player-2 stone when player 1 takes it, on the same three paths.
    /// </summary>
    public Sprite SocendPlayerStoneAfterRemove;      //--> 1 stones after remove ...it will be white :)

    //**************************** Script Pub Var ***************************

    public int[] PlacesKeys;             //--> 1 Player 1 , 2Player2 , 3 InMill , 0 Empty .
    /// <summary>
    /// One flag per line, true while the line may still score. MillFun clears it when the line
    /// scores, so a mill that stays in place does not score again every turn. CheckMillKeysFun sets
    /// it again once any place on the line holds 3.
    /// </summary>
    public bool[] MillsKeys;             //--> Key for Mills
    /// <summary>
    /// One flag per line, true when either player holds all three of its places.
    /// StonesRemovableKeysModifyingFun rebuilds it, and CheckStoneMillRemovable and the open-line
    /// tests read it.
    /// </summary>
    public bool[] MillFound;             //--> Mill Condition found !  ,these for checking stone remove

    /// <summary>
    /// Slot n (1..16) is true when player 1 holds all of line n, and slot n+16 when player 2 does.
    /// CheckMills4Barwanjya rebuilds it just before every CheckBarwajya call.
    /// </summary>
    public bool[] MillFoundBarwanjya;      //--> Mill Condition found !  ,these for checking barwanjya , in reality it will true if when a player press on arrow just 
    /// <summary>
    /// One-shot flags for CheckBarwajya, addressed by fixed numbers written in each check; the
    /// largest is 326, so the 330 slots cover them all. ChangeTurnsPhase clears them all, but only
    /// when CheckBarwajyaWithoutKeys finds no pattern on the board.
    /// </summary>
    public bool[] BarwanjyaKeys;         //--> IF 2 of arrows pressed for the same line will make falsh on line

    /// <summary>
    /// Slots 1..9 hold the starting positions of that player's stones. A stone taken from that
    /// player slides to the slot chosen by the matching TransformCounter, so taken stones refill
    /// the starting area in order.
    /// </summary>
    public Vector3[] FirstPlayerStones1STPlace;     //--> The position for remove and add on UI
    public Vector3[] SocendPlayerStones1STPlace;

    //**************************** Script Var ***************************

    public int FirstPlayerStonesOrder = 1;
    /// <summary>
    /// FirstPlayerStonesOrder and this field index the next stone to place, 1..9 and 10..18
    /// respectively. Reaching 10 or 19 ends that player's placing. Check4RemoveOutBoard also
    /// advances them when it discards a stone that was never placed.
    /// </summary>
    public int SocendPlayerStonesOrder = 10;

    /// <summary>
    /// The stone being placed or moved. SmoothMove slides it toward ChoosedPlace.
    /// </summary>
    public GameObject ChoosedStone;
    /// <summary>
    /// The place the selected stone stood on before the move. Its number drives ShowAvailabePlaces,
    /// and the place is set to 3 once the move is made.
    /// </summary>
    public GameObject ChoosedPlace4Available;

    /// <summary>
    /// The stone being taken. SmoothMoveAfterRemove slides it toward ChoosedPlace4Remove.
    /// </summary>
    public GameObject ChoosedStone4Remove;

    /// <summary>
    /// BrwinjeyaAnimation pulses the isShow flag of this object's Animator. StarsGoBrwinjeya is the
    /// prefab it instantiates at the same moment.
    /// </summary>
    public GameObject BrwinjeyaGO;
    public GameObject StarsGoBrwinjeya;
    /// <summary>
    /// RestartGameAfter calls EndAds on a component of this object before it loads scene index 0.
    /// </summary>
    public GameObject AdMOBGO;

    /// <summary>
    /// MillFun sets this to true and RemovePhase sets it back to false. CheckMillPhase goes on to
    /// phase 5 only when it is false.
    /// </summary>
    public bool ThereisMill;            // to goto 5 
    public bool EndRemoving;
    /// <summary>
    /// Set when a player is declared the loser, by CheckIfHeCanMove or by an end-game RPC. While it
    /// is set, SmoothMove(true) goes to phase 6 instead of phase 3.
    /// </summary>
    public bool NoMoves;
    /// <summary>
    /// Makes the one-second start delay in Update set Phase to 0 only once.
    /// </summary>
    public bool StartGameCounteronce;

    /// <summary>
    /// Result of CheckIfHeCanMove's scan. CheckMillPhase and ChangeTurnsPhase reset it together
    /// with Finished, so the scan runs again on the next turn.
    /// </summary>
    public bool HeCanMove;
    /// <summary>
    /// Set at the end of CheckIfHeCanMove, so the scan and the clearing of highlights happen only
    /// once per turn.
    /// </summary>
    public bool Finished;
    /// <summary>
    /// Limits ShowRemoveSign to one run per removal phase. ChangeTurnsPhase clears it.
    /// </summary>
    public bool ShowSignsOnce;

    /// <summary>
    /// 1 while a placement or move animation is running. SetStonesFirstPhase and SetStonePlacePhase
    /// both call SmoothMove every frame while it is 1, and CheckMillPhase sets it back to 0.
    /// </summary>
    public int SmoothMovingPhase = 0;    //smooth moving phases from 0 to 1

    /// <summary>
    /// Start sets this to −1, which matches no case in Update, so nothing runs until the start
    /// delay ends.
    /// </summary>
    public int Phase = 0;                //--> 0 -> SettingPhase , 1-> StoneClickPhase , ... See switch in Update

    /// <summary>
    /// Seconds since the current placement or move animation began. CheckMillPhase resets it to 0.
    /// </summary>
    public float SmoothMoveCounter;
    /// <summary>
    /// Also used as a flag: any value above 0.0001 makes RemovePhase run the removal animation.
    /// That is why every removal seeds it with 0.001. ChangeTurnsPhase resets it to 0.
    /// </summary>
    public float AfterRemoveCounter;

    /// <summary>
    /// Destination of the current placement or move. Its name, the place number, becomes the
    /// stone's name.
    /// </summary>
    public Transform ChoosedPlace;

    /// <summary>
    /// World position that a taken stone slides to, copied from one of the starting-position slots.
    /// </summary>
    public Vector3 ChoosedPlace4Remove;

    /// <summary>
    /// Next free starting-position slot for stones taken from that player. The remover increments
    /// it before sending it; the receiving peer uses the value minus one and then copies the value.
    /// </summary>
    public int FirstPlayerTransformCounter = 1;    //--> For smooth move from array vective3 to position
    public int SocendPlayerTransformCounter = 1;

    /// <summary>
    /// Stones a player still owns, on the board or still waiting to be placed. Each removal lowers
    /// it by 1, and CheckEndGamePhase ends the game at 2 or fewer. A loss by having no move forces
    /// it to 2, so EndGamePhase scores the correct side.
    /// </summary>
    public int FirstPlayrStonesCounter = 9;         //--> Decrease player stons to 2 after remove
    public int SocendPlayrStonesCounter = 9;

    /// <summary>
    /// Whose turn it is. ChangeTurnsPhase swaps it between 1 and 2 on both peers, so the value
    /// stays the same on both. Input is taken on the server only while it is 1, and on the client
    /// only while it is 2.
    /// </summary>
    public int PlayerRole = 1;               //--> what is the role of current player for turn

    /// <summary>
    /// Lets the drop sound play only once per animation. ChangeTurnsPhase resets it.
    /// </summary>
    public bool DropOnce;
    /// <summary>
    /// Plays the mill sound only once per turn, even when one stone closes two lines.
    /// </summary>
    public bool MillsOnce;

    /// <summary>
    /// Start takes this from the AudioSource on the same object. Every clip below is played through
    /// it with PlayOneShot.
    /// </summary>
    private AudioSource audioSrcLocal;
    public AudioClip StoneClickSFXLocal;
    public AudioClip StoneDropSFXLocal;
    public AudioClip OneMillSFXLocal;
    public AudioClip BarwanjyaSFXLocal;

    //***************************smooth variable *************************
    public float MillSoundVolume = 0.3f;
    public float StoneDropSFXVolum = 0.7f;
    public float StoneClickSFXVolum = 0.3f;
    //*********************************************************************
    public float StartGameCounter = 0;   //---> for smooth start

    /// <summary>
    /// Start finds this by object name. Every click handler first checks its SomeWindowsActiveNow
    /// flag, and RestartGameAfter calls its RemoveConnections.
    /// </summary>
    protected ShowManagerScript showmanagerscript;  //--> to disable input on InApp Windows

    public float MoveSpeed;

    /// <summary>
    /// SmoothMove also clears this when each animation starts, and clicks stay blocked until
    /// CheckMillPhase sets it true again.
    /// </summary>
    public bool CourotinDone = true;     // change false when go brwinjeya :(
    /// <summary>
    /// CheckMillPhase moves on to phase 5 only while this is true. The placing and choosing phases
    /// and the placement RPC set it; ChangeTurnsPhase and CheckEndGamePhase clear it.
    /// </summary>
    public bool GoToPhase5 = true;       //--> for deny changing turn after show brwinjeya :(

    public GameObject PlayerNetworkGO;

    /// <summary>
    /// Code returned by the latest CheckBarwajya call. BrwinjeyaAnimation reads it to choose which
    /// stone to mark.
    /// </summary>
    private int BrwyinjyaReturendValue;

    private bool SmoothBrwiynjeyaOnce;


    /// <summary>
    /// Hits from the last click in the choosing phase. StoneChooseCorrection reads the stone and
    /// the place out of it by index.
    /// </summary>
    private RaycastHit[] ChooseStonesHits;



    /// <summary>
    /// Makes StoneChoosePhase call CheckIfHeCanMove only once per turn. ChangeTurnsPhase resets it.
    /// </summary>
    private bool Check4MovesOnce;

    /// <summary>
    /// Values sent with MoveStoneNetwork: the moving stone's name parsed as a number (its old
    /// place), the old place, and the new place.
    /// </summary>
    private int OldPlaceNetwork, NewPlaceNetwork, ChoosedStone4moveNetwork;

    /// <summary>
    /// Makes RemovePhase call Check4RemoveOutBoard only once per removal phase.
    /// </summary>
    private bool SearchOutboardOnce;

    /// <summary>
    /// The taken stone's name, which is its place number, saved before the stone is renamed OUT.
    /// The RPC uses it to tell the other peer which stone and which place.
    /// </summary>
    private string StoneNameBeforeRemove;

    /// <summary>
    /// Hits from the last click in the removal phase, read by index in RemoveCorrection.
    /// </summary>
    private RaycastHit[] RemoveHits;

    /// <summary>
    /// Set on the first frame of a removal animation, so later clicks in the same removal phase are
    /// ignored.
    /// </summary>
    private bool RemoveOnce;

    /// <summary>
    /// EndGamePhase runs every frame in phase 6; this flag stops it from scoring more than once.
    /// </summary>
    private bool ScoreChanged;



    #region NormalFun
    public void Rename()             //1
    {
        for (int a = 1; a < 19; a++)
        {
            StonesGO[a].transform.name = 0.ToString();
        }

        for (int i = 1; i < 25; i++)
        {
            PlacesGO[i].transform.name = i.ToString();
        }

        for (int c = 1; c < 17; c++)
        {
            MillLines[c].transform.name = c.ToString();
        }
    }

    /// <summary>
    /// Prepares the match: blocks the state machine for one second, sizes the board arrays, names
    /// all objects, records each stone's starting position, and hides places, stone markers and
    /// mill lines. Every line starts armed in MillsKeys, and no line is marked as a standing mill.
    /// </summary>
    public void Start()
    {
        StartGameCounteronce = false;

        Phase = -1;

        StartGameCounter = 0;

        audioSrcLocal = GetComponent<AudioSource>();

        // New int arrays start at 0, so every place begins empty. The 25 slots hold places 1..24
        // and leave slot 0 unused.
        PlacesKeys = new int[25];
        MillsKeys = new bool[25];
        // Only slots 1..16 are read and written by the line tables.
        MillFound = new bool[19];

        // Sized to cover the largest fixed key number used in CheckBarwajya.
        BarwanjyaKeys = new bool[330];
        // Slots 1..32 are used: 16 lines for each player.
        MillFoundBarwanjya = new bool[35];

        // Ten slots, so indexes 1..9 can be used directly.
        FirstPlayerStones1STPlace = new Vector3[10];
        SocendPlayerStones1STPlace = new Vector3[10];


        // GameObject.Find matches by name, so the scene needs an object named ShowManager that
        // carries ShowManagerScript.
        GameObject ShowManager = GameObject.Find("ShowManager");
        showmanagerscript = ShowManager.GetComponent<ShowManagerScript>();

        // Stones must carry their names before play starts, because every later step reads a
        // stone's name as a place number.
        Rename();                          // 1

        //---- get intial positions---
        for (int a = 1; a < FirstPlayerStones1STPlace.Length; a++)
        {
            // Stone a goes to slot a, so stones 1..9 fill slots 1..9.
            FirstPlayerStones1STPlace[a] = StonesGO[a].transform.position;
        }

        for (int a = 1; a < SocendPlayerStones1STPlace.Length; a++)
        {
            // Slot a takes stone a+9, so slot 1 holds stone 10's position and slot 9 holds stone
            // 18's.
            SocendPlayerStones1STPlace[a] = StonesGO[a + 9].transform.position;    //9 stones = 2nd player stones
        }

        //----Hide stones and places and line stout------
        for (int t = 1; t < PlacesGO.Length; t++)
        {
            // A clear color means not reachable. ShowAvailabePlaces later paints reachable places
            // white, and the move code tests for that color.
            PlacesGO[t].GetComponent<SpriteRenderer>().color = Color.clear;
            // Child 0 of a place is its visible highlight, switched on for white places.
            PlacesGO[t].transform.GetChild(0).gameObject.SetActive(false);
        }

        for (int s = 1; s < StonesGO.Length; s++)
        {
            // Child 1 of a stone is the marker that BrwinjeyaAnimation switches on.
            StonesGO[s].transform.GetChild(1).gameObject.SetActive(false);
        }

        for (int a = 1; a < MillsKeys.Length; a++)
        {
            // Every line starts armed, so its first completion scores.
            MillsKeys[a] = true;

        }

        for (int b = 1; b < MillFound.Length; b++)
        {
            MillFound[b] = false;
        }

        for (int i = 1; i < MillLines.Length; i++)
        {
            MillLines[i].GetComponent<SpriteRenderer>().color = Color.clear;
        }
    }

    /// <summary>
    /// Counts real time until one second has passed, then starts placing by setting Phase to 0
    /// once. From then on it calls the method for the current Phase every frame. Phase 2 runs
    /// StoneChoosePhase before SetStonePlacePhase, so clicking another of the player's stones can
    /// change the selection while a destination is still awaited. Phase −1, or any value without a
    /// case, runs nothing.
    /// </summary>
    public void Update()
    {
        if (StartGameCounter < 1)                                         //wait 1 sec
        {
            // Adds frame time; at 60 frames per second, about 60 frames pass before the counter
            // reaches 1.
            StartGameCounter += 1 * Time.deltaTime;
        }

        // StartGameCounteronce stops this block from putting Phase back to 0 on every later frame.
        if (StartGameCounter >= 1 && !StartGameCounteronce)
        {


            Phase = 0;

            StartGameCounteronce = true;




        }

        switch (Phase)                                                      //Director
        {

            case 0:
                SetStonesFirstPhase();
                break;
            case 1:
                StoneChoosePhase();
                break;
            case 2:
                StoneChoosePhase();
                SetStonePlacePhase();
                break;
            case 3:
                CheckMillPhase();
                break;
            case 4:
                RemovePhase();
                break;
            case 5:
                ChangeTurnsPhase();
                break;
            case 6:
                EndGamePhase();
                break;

        }


    }

    #endregion

    #region SetingPhase
    /// <summary>
    /// Sends a finished placement to the other peer only (RPCMode.Others), because the sender has
    /// already applied it locally. The handler is found by its method name as a string, so renaming
    /// SetStonesFirstPhaseClientInvoke stops these calls from arriving.
    /// </summary>
    public void SetStonesFirstPhaseNetwork(int ChoosedPlaceNO, int ChoosedStoneNO, int PlaceKeyNO, int FromWho)
    {

        GetComponent<NetworkView>().RPC("SetStonesFirstPhaseClientInvoke", RPCMode.Others, ChoosedPlaceNO, ChoosedStoneNO, PlaceKeyNO, FromWho);



    }

    /// <summary>
    /// Replays a placement made on the other peer. It checks that all three indexes lie inside
    /// 1..length−1, points ChoosedPlace and ChoosedStone at the received objects, names the stone
    /// after its place, records the owner and refreshes MillFound. Setting SmoothMovingPhase to 1
    /// makes this peer's phase-0 handler animate the stone and then run the same mill check as the
    /// sender.
    /// </summary>
    [RPC]
    public void SetStonesFirstPhaseClientInvoke(int ChoosedPlaceNO, int ChoosedStoneNO, int PlaceKeyNO, int FromWho)
    {
        // An out-of-range index drops the whole call before any array is touched.
        if (!IsBoardIndex(ChoosedPlaceNO, PlacesGO.Length) || !IsBoardIndex(ChoosedStoneNO, StonesGO.Length) || !IsBoardIndex(PlaceKeyNO, PlacesKeys.Length))
        {
            return;
        }

        ChoosedPlace = PlacesGO[ChoosedPlaceNO].transform;
        ChoosedStone = StonesGO[ChoosedStoneNO];
        // The stone's name must equal its place number, because later moves and removals find
        // stones by that name.
        ChoosedStone.name = ChoosedPlace.name;

        // FromWho is stored as it arrives; the sender passes 1 or 2.
        PlacesKeys[PlaceKeyNO] = FromWho;
        StonesRemovableKeysModifyingFun();

        GoToPhase5 = true;
        SmoothMovingPhase = 1;



    }


    /// <summary>
    /// Phase 0, the placing phase; the peer that is not on turn also waits here. On the peer on
    /// turn, it makes the next unplaced stone blink, or switches to phase 1 once all nine are
    /// placed. A click on a free place puts that stone there: it records the owner, advances the
    /// order counter, refreshes MillFound, sends the placement and starts the animation, which
    /// hands over to phase 3 when it ends. The waiting peer only animates placements that arrive by
    /// RPC.
    /// </summary>
    public virtual void SetStonesFirstPhase()
    {
        // CourotinDone is false while an animation runs, so the blink and the phase switch wait
        // until the last stone has settled.
        if (CourotinDone)
        {
            if (PlayerRole == 1 && SmoothMovingPhase == 0 && Network.isServer)
            {

                // An order of 10 means stones 1..9 have all been placed or discarded by
                // Check4RemoveOutBoard.
                if (FirstPlayerStonesOrder < 10)
                {
                    StonesGO[FirstPlayerStonesOrder].GetComponent<Animator>().SetBool("isClicked", true);         //show blink stones before setting
                }
                else
                {
                    Phase = 1;
                }
            }
            else if (PlayerRole == 2 && SmoothMovingPhase == 0 && Network.isClient)
            {

                if (SocendPlayerStonesOrder < 19)
                {
                    StonesGO[SocendPlayerStonesOrder].GetComponent<Animator>().SetBool("isClicked", true);             //show blink stones before setting
                }
                else
                {
                    Phase = 1;
                }

            }

        }




        // A click counts only when no UI window is open, only on the peer whose turn it is, and
        // only between animations.
        if (Input.GetMouseButtonDown(0))
        {
            if (!showmanagerscript.SomeWindowsActiveNow)
            {
                if ((Network.isServer && PlayerRole == 1) || (Network.isClient && PlayerRole == 2))
                {

                    Ray myRay;
                    RaycastHit myHit;
                    if (CourotinDone)
                    {

                        myRay = Camera.main.ScreenPointToRay(Input.mousePosition); //check clicking

                        // Physics.Raycast returns the first collider along the ray. Only a place
                        // collider counts here, so a click whose first hit is a stone is ignored.
                        if (Physics.Raycast(myRay, out myHit))           //if hit stones place 
                        {
                            if (myHit.collider.transform.tag == "StonePlaces")  //for commandline debugging i can use ... ,Color.blue)
                            {

                                // A place is free when it holds 0 (never used) or 3 (vacated). Its
                                // name is parsed back into its index.
                                if (PlacesKeys[int.Parse(myHit.collider.transform.name)] == 0 || PlacesKeys[int.Parse(myHit.collider.transform.name)] == 3)  //if free
                                {
                                    ChoosedPlace = myHit.collider.transform;           //---> hit position to ChoosPlace


                                    if (PlayerRole == 1)
                                    {
                                        // The stone placed is always the next one by order, never
                                        // the one clicked.
                                        ChoosedStone = StonesGO[FirstPlayerStonesOrder].gameObject;
                                        StonesGO[FirstPlayerStonesOrder].GetComponent<Animator>().SetBool("isClicked", false);


                                    }                  //which player turn and what is stone gameobject
                                    else if (PlayerRole == 2)
                                    {
                                        ChoosedStone = StonesGO[SocendPlayerStonesOrder].gameObject;
                                        StonesGO[SocendPlayerStonesOrder].GetComponent<Animator>().SetBool("isClicked", false);

                                    }                  //which player turn and whar is stone gameobject

                                    if (PlayerRole == 1)
                                    {
                                        ChoosedStone.name = myHit.collider.transform.name;
                                        // The place is claimed before the mill check, so
                                        // CheckMillPhase sees the new stone.
                                        PlacesKeys[int.Parse(myHit.collider.transform.name)] = 1;    //----> for determine free Place :/
                                        // The order is raised before sending, so the RPC carries
                                        // order − 1. For example, placing stone 4 raises the order
                                        // to 5 and sends 4.
                                        FirstPlayerStonesOrder += 1;
                                        StonesRemovableKeysModifyingFun();

                                        // The place number is sent twice: once to find the place
                                        // object and once as the PlacesKeys index.
                                        SetStonesFirstPhaseNetwork(int.Parse(ChoosedPlace.name), FirstPlayerStonesOrder - 1, int.Parse(ChoosedPlace.name), 1);


                                    }
                                    else if (PlayerRole == 2)
                                    {
                                        ChoosedStone.name = myHit.collider.transform.name;
                                        PlacesKeys[int.Parse(myHit.collider.transform.name)] = 2;    //----> for determine free Place :)
                                        SocendPlayerStonesOrder += 1;
                                        StonesRemovableKeysModifyingFun();

                                        SetStonesFirstPhaseNetwork(int.Parse(ChoosedPlace.name), SocendPlayerStonesOrder - 1, int.Parse(ChoosedPlace.name), 2);


                                    }



                                    GoToPhase5 = true;

                                    // Starts the animation below, on this frame and the following
                                    // ones. SmoothMove clears CourotinDone, so further clicks are
                                    // ignored until CheckMillPhase.
                                    SmoothMovingPhase = 1;

                                }


                            }
                        }
                    }
                }
            }

        }
        // Runs both for local placements and for placements received through the RPC.
        if (SmoothMovingPhase == 1)
        {
            SmoothMove(false);
        }
    }

    /// <summary>
    /// Runs once per frame while a stone slides to ChoosedPlace. Each frame covers 15 × deltaTime
    /// of the remaining distance; at 60 fps that is a quarter per frame, leaving about 0.6 % after
    /// 0.3 s. It plays the drop sound once after 0.3 s. After 0.301 s it runs the pattern scan and
    /// goes to phase 3, or to phase 6 when a move ends with NoMoves set. FinishSetting is true for
    /// moves, which rename the stone here; placements rename it earlier.
    /// </summary>
    public void SmoothMove(bool FinishSetting)
    {

        // Hides every highlight on each frame, so none stays visible while the stone travels.
        for (int a = 1; a < PlacesGO.Length; a++)               //make all places Invibsible
        {
            PlacesGO[a].GetComponent<SpriteRenderer>().color = Color.clear;
            PlacesGO[a].transform.GetChild(0).gameObject.SetActive(false);
        }

        CourotinDone = false;
        Vector3 ChoosedPlacePos;

        // The stone is kept at height 1, whatever the place's own height; only x and z come from
        // the place.
        ChoosedPlacePos = new Vector3(ChoosedPlace.position.x, 1, ChoosedPlace.position.z);

        ChoosedStone.transform.position = Vector3.Lerp(ChoosedStone.transform.position, ChoosedPlacePos, 15 * Time.deltaTime);

        SmoothMoveCounter += 1 * Time.deltaTime;
        // DropOnce limits the sound to one play. ChangeTurnsPhase resets it.
        if (SmoothMoveCounter > 0.3f && !DropOnce)
        {
            audioSrcLocal.PlayOneShot(StoneDropSFXLocal, StoneDropSFXVolum);
            DropOnce = true;
        }

        // Because Phase changes in this block, the caller stops calling SmoothMove from the next
        // frame, and CheckMillPhase then resets the counter.
        if (SmoothMoveCounter > 0.301f)                               //---> After 0.3 sec we can page Setting panel: Phase Go to 2
        {
            Smoothbrwanjya();

            if (FinishSetting)
            {
                // The moved stone takes its new place number as its name. MoveStoneInvoke,
                // ShowRemoveSign and the removal code find stones by this name.
                ChoosedStone.transform.name = ChoosedPlace.transform.name;
                if (NoMoves)
                {
                    Phase = 6;
                }
                else
                {
                    Phase = 3;
                }
            }
            else
            {
                Phase = 3;
            }


        };
    }





    /// <summary>
    /// Refreshes MillFoundBarwanjya from the board and asks CheckBarwajya for the first pattern not
    /// yet reported. On a non-zero code it starts BrwinjeyaAnimation, which reads that code from
    /// the field. Any exception thrown while starting the coroutine is caught and discarded, so the
    /// phase change that follows still happens.
    /// </summary>
    public void Smoothbrwanjya()
    {
        CheckMills4Barwanjya();
        BrwyinjyaReturendValue = CheckBarwajya();

        if (BrwyinjyaReturendValue != 0)
        {



            try
            {
                StartCoroutine(BrwinjeyaAnimation());
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// Finds the stone through its hierarchy path: a root object named Stones with a child named
    /// after the place number, which is the name the stone on that place carries. It switches on
    /// that stone's child 1, the marker hidden in Start.
    /// </summary>
    public void InnerBrwinjeaCheck(int PlaceNo)
    {
        GameObject Crown = GameObject.Find("/Stones/" + PlaceNo);
        Crown.transform.GetChild(1).gameObject.SetActive(true);
    }


    //Stone Choose
    public void StoneChooseCorrection(int Stone, int Place)
    {
        // Stone and Place are indexes into ChooseStonesHits that tell which hit is the stone and
        // which is the place under it. The method clears every highlight and every blink, makes
        // the chosen stone blink, records the stone and its place, stores both numbers for the
        // network move, and enters phase 2 to wait for a destination.
        audioSrcLocal.PlayOneShot(StoneClickSFXLocal, StoneClickSFXVolum);

        for (int a = 1; a < PlacesGO.Length; a++)               //make all places Invibsible
        {
            PlacesGO[a].GetComponent<SpriteRenderer>().color = Color.clear;
            PlacesGO[a].transform.GetChild(0).gameObject.SetActive(false);
        }

        for (int i = 1; i < StonesGO.Length; i++)               //remove all stones animation
        {
            StonesGO[i].transform.GetComponent<Animator>().SetBool("isClicked", false);
        }

        // Only the selected stone is left blinking.
        ChooseStonesHits[Stone].transform.GetComponent<Animator>().SetBool("isClicked", true);      //Play animation

        ChoosedStone = ChooseStonesHits[Stone].transform.gameObject;   //set gameobject for moving
        ChoosedPlace4Available = ChooseStonesHits[Place].collider.transform.gameObject;    //set place gameobject

        // The stone's name is its place number, so the two stored values normally match. The move
        // RPC uses the first to find the stone and the second to free the old place.
        ChoosedStone4moveNetwork = int.Parse(ChoosedStone.name);
        OldPlaceNetwork = int.Parse(ChoosedPlace4Available.name);

        Phase = 2;
    }


    /// <summary>
    /// Runs in phases 1 and 2. Once per turn it checks whether the current player has any move at
    /// all, which can end the game. A click counts as a selection when its first two hits are one
    /// of the current player's stones and a place, in either order; those two hits go to
    /// StoneChooseCorrection. Stones are told apart only by tag: 1stStones for player 1 and
    /// 2stStones for player 2.
    /// </summary>
    public void StoneChoosePhase()
    {

        if (!Check4MovesOnce)
        {
            CheckIfHeCanMove();
            Check4MovesOnce = true;
        }

        // Set on every frame, so the mill check after this turn's move can go on to phase 5.
        GoToPhase5 = true;
        if (PlayerRole == 1)
        {


            if (Input.GetMouseButtonDown(0) && !showmanagerscript.SomeWindowsActiveNow)
            {
                if (CourotinDone == true)
                {
                    Ray myRay;
                    myRay = Camera.main.ScreenPointToRay(Input.mousePosition);



                    // RaycastAll collects every collider within 100 units along the ray, so a
                    // stone and the place under it come back together.
                    ChooseStonesHits = Physics.RaycastAll(myRay, 100f);

                    // A click that hits fewer than two objects, or whose first two hits are not
                    // one stone and one place, is ignored.
                    if (ChooseStonesHits.Length >= 2)
                    {
                        if (ChooseStonesHits[0].collider.transform.tag == "1stStones" && ChooseStonesHits[1].collider.transform.tag == "StonePlaces")
                        {
                            StoneChooseCorrection(0, 1);
                        }

                        else if (ChooseStonesHits[0].collider.transform.tag == "StonePlaces" && ChooseStonesHits[1].collider.transform.tag == "1stStones")
                        {
                            StoneChooseCorrection(1, 0);
                        }
                    }
                }

            }
        }

        else if (PlayerRole == 2)
        {

            if (Input.GetMouseButtonDown(0) && !showmanagerscript.SomeWindowsActiveNow)
            {
                if (CourotinDone == true)
                {
                    Ray myRay;
                    myRay = Camera.main.ScreenPointToRay(Input.mousePosition);

                    ChooseStonesHits = Physics.RaycastAll(myRay, 100f);

                    if (ChooseStonesHits.Length >= 2)
                    {
                        if (ChooseStonesHits[0].collider.transform.tag == "2stStones" && ChooseStonesHits[1].collider.transform.tag == "StonePlaces")
                        {
                            StoneChooseCorrection(0, 1);
                        }

                        else if (ChooseStonesHits[0].collider.transform.tag == "StonePlaces" && ChooseStonesHits[1].collider.transform.tag == "2stStones")
                        {
                            StoneChooseCorrection(1, 0);
                        }
                    }

                }
            }
        }
    }

    /// <summary>
    /// Sends a finished move to the other peer only. The parameters have the same names as the
    /// fields, so the values sent are the arguments, not the fields.
    /// </summary>
    public void MoveStoneNetwork(int ChoosedStone4moveNetwork, int OldPlaceNetwork, int NewPlaceNetwork, int FromWho)
    {

        GetComponent<NetworkView>().RPC("MoveStoneInvoke", RPCMode.Others, ChoosedStone4moveNetwork, OldPlaceNetwork, NewPlaceNetwork, FromWho);
    }

    /// <summary>
    /// Replays a move made on the other peer. It finds the stone whose name equals the stone
    /// number, frees the old place as 3, gives the new place to FromWho (any value other than 1
    /// counts as player 2), re-arms lines through the freed place, and runs the move animation from
    /// phase 2 just as the mover does. The first SmoothMove call is made here; later frames
    /// continue through SetStonePlacePhase because SmoothMovingPhase is 1.
    /// </summary>
    [RPC]
    public void MoveStoneInvoke(int ChoosedStone4moveNetwork, int OldPlaceNetwork, int NewPlaceNetwork, int FromWho)
    {
        // Both place numbers must lie in 1..24 before any array is touched; otherwise the call is
        // dropped.
        if (!IsBoardIndex(OldPlaceNetwork, PlacesKeys.Length) || !IsBoardIndex(NewPlaceNetwork, PlacesKeys.Length) || !IsBoardIndex(NewPlaceNetwork, PlacesGO.Length))
        {
            return;
        }

        // If no stone has that name, the loop leaves ChoosedStone as it was.
        for (int a = 1; a < StonesGO.Length; a++)
        {
            if (StonesGO[a].name == ChoosedStone4moveNetwork.ToString())
            {
                ChoosedStone = StonesGO[a];
                break;
            }
        }

        // The vacated place becomes 3, which CheckMillKeysFun below needs in order to re-arm its
        // lines.
        PlacesKeys[OldPlaceNetwork] = 3;
        if (FromWho == 1)
        {
            PlacesKeys[NewPlaceNetwork] = 1;
        }
        else
        {
            PlacesKeys[NewPlaceNetwork] = 2;
        }

        ChoosedPlace = PlacesGO[NewPlaceNetwork].transform;
        CheckMillKeysFun();

        Phase = 2;
        SmoothMovingPhase = 1;
        SmoothMove(true);
    }

    /// <summary>
    /// Phase 2, after a stone has been selected. On the peer whose turn it is, the selected stone's
    /// reachable places are painted on every frame. A click on a free place painted white makes the
    /// move: it claims the new place, sets the old one to 3, re-arms lines through the old place,
    /// clears the highlights, sends the move and starts the animation. The white color is the only
    /// legality test, so only places that ShowAvailabePlaces painted can be chosen.
    /// </summary>
    public virtual void SetStonePlacePhase()
    {
        // Here !Network.isServer stands for the client, matching the Network.isClient test used
        // while placing.
        if ((Network.isServer && PlayerRole == 1) || (!Network.isServer && PlayerRole == 2))
        {
             //--->  Show Available Places
            ShowAvailabePlaces(int.Parse(ChoosedPlace4Available.transform.name));
        }

        if (Input.GetMouseButtonDown(0))
        {
            if (!showmanagerscript.SomeWindowsActiveNow)
            {

                if (CourotinDone == true)
                {
                    Ray myRay;
                    RaycastHit myHit;
                    myRay = Camera.main.ScreenPointToRay(Input.mousePosition);


                    if (Physics.Raycast(myRay, out myHit))
                    {
                        if (myHit.collider.transform.tag == "StonePlaces")  //for commandline debugging i can use ... ,Color.blue)
                        {
                            if (PlacesKeys[int.Parse(myHit.collider.transform.name)] == 0 || PlacesKeys[int.Parse(myHit.collider.transform.name)] == 3) //if free
                            {
                                if (myHit.collider.transform.GetComponent<SpriteRenderer>().color == Color.white) // if it is available
                                {
                                    // The destination is claimed with the mover's value before the
                                    // old place is freed.
                                    if (PlayerRole == 1)
                                    {
                                        PlacesKeys[int.Parse(myHit.collider.transform.name)] = 1;    //----> for determine free Place :/
                                    }
                                    else if (PlayerRole == 2)
                                    {
                                        PlacesKeys[int.Parse(myHit.collider.transform.name)] = 2;    //----> for determine free Place :)
                                    }


                                    ChoosedStone.GetComponent<Animator>().SetBool("isClicked", false);   //---> stone choosing animation false
                                    PlacesKeys[int.Parse(ChoosedPlace4Available.transform.name)] = 3;       //----> free the place how was  
                                    CheckMillKeysFun();

                                    for (int i = 1; i < PlacesGO.Length; i++)        //--->  Make all places Green image again disabled 
                                    {
                                        PlacesGO[i].GetComponent<SpriteRenderer>().color = Color.clear;

                                    }

                                    // The new place becomes the animation target.
                                    ChoosedPlace = myHit.collider.transform;           //---->   new place

                                    // Stored for the RPC; the stone number and the old place were
                                    // stored when the stone was selected.
                                    NewPlaceNetwork = int.Parse(ChoosedPlace.name);

                                    if (PlayerRole == 1)
                                    {
                                        MoveStoneNetwork(ChoosedStone4moveNetwork, OldPlaceNetwork, NewPlaceNetwork, 1);
                                    }
                                    else
                                    {
                                        MoveStoneNetwork(ChoosedStone4moveNetwork, OldPlaceNetwork, NewPlaceNetwork, 2);
                                    }



                                    // The animation starts at the bottom of this method on the
                                    // same frame.
                                    SmoothMovingPhase = 1;

                                }

                            }
                        }
                    }
                }
            }

        }



        if (SmoothMovingPhase == 1)
        {
            SmoothMove(true);
        }



    }


    #endregion

    #region CheckMillPhase

    /// <summary>
    /// Scores line privateMillKeyNo for the current player: disarms it, records that a mill exists,
    /// plays the mill sound once per turn, shows the line and moves to the removal phase. If one
    /// stone closes two lines, both call this and both light up, but only one removal phase
    /// follows.
    /// </summary>
    public void MillFun(int privateMillKeyNo)      // turn on the mill line
    {
        MillsKeys[privateMillKeyNo] = false;       //---> to don't make 2 mills stone if stone than mill stay on it 
        ThereisMill = true;
        if (!MillsOnce)
        {
            audioSrcLocal.PlayOneShot(OneMillSFXLocal, MillSoundVolume);
            MillsOnce = true;
        }

        MillLines[privateMillKeyNo].GetComponent<SpriteRenderer>().color = Color.white;      // Show Mill Line

        Phase = 4;
    }


    /// <summary>
    /// Scans places 1..24 for a stone of the player not on turn and returns true at the first one
    /// that CheckStoneMillRemovable accepts. Returns false when the opponent has no such stone, or
    /// no stone on the board at all.
    /// </summary>
    private bool ThereIsStones4Remove()
    {
        int privatePlayer;


        if (PlayerRole == 1)
        {
            privatePlayer = 2;
        }
        else
        {
            privatePlayer = 1;
        }

        for (int i = 1; i < PlacesKeys.Length; i++)
        {
            if (PlacesKeys[i] == privatePlayer)
            {
                if (CheckStoneMillRemovable(i))
                {

                    return true;
                }
            }
        }

        return false;
    }


    /// <summary>
    /// Runs on each frame of a removal. It hides every stone's remove sign, marks the removal as
    /// started and slides the taken stone toward its target for 0.3 s, covering 15 × deltaTime of
    /// the remaining distance per frame. It plays the drop sound once after 0.3 s. After 0.301 s it
    /// rescans for patterns, then goes to phase 6 if either player has 2 or fewer stones, and to
    /// phase 5 otherwise.
    /// </summary>
    public void SmoothMoveAfterRemove()
    {
        for (int n = 1; n < StonesGO.Length; n++)
        {
            // Child 0 of a stone is the remove sign that ShowRemoveSign switches on.
            StonesGO[n].transform.GetChild(0).gameObject.SetActive(false);
        }



        AfterRemoveCounter += 1 * Time.deltaTime;
        // Set on the first frame, so RemovePhase ignores further clicks while this removal plays.
        RemoveOnce = true;
        if (AfterRemoveCounter > 0.3f && !DropOnce)
        {
            audioSrcLocal.PlayOneShot(StoneDropSFXLocal, StoneDropSFXVolum);
            DropOnce = true;
        }
        // Unlike SmoothMove, the sliding stops at 0.3 s; at 60 fps the stone is then within about
        // 1 % of its target.
        if (AfterRemoveCounter < 0.3f)
        {
            ChoosedStone4Remove.transform.position = Vector3.Lerp(ChoosedStone4Remove.transform.position, ChoosedPlace4Remove, 15 * Time.deltaTime);
        }

        if (AfterRemoveCounter > 0.301f)                               //---> After 0.3 sec we can page Setting panel: Phase Go to 2
        {
            Smoothbrwanjya();


            if (CheckEndGamePhase())
            {
                Phase = 6;
            }
            else
            {
                Phase = 5;
            }


        };
    }

    /// <summary>
    /// Handles a removal when no opponent stone on the board may be taken.
    /// CheckForStones4RemoveOtherThanMillsStones also reports that when the opponent has no stone
    /// on the board. While either player is still placing, it takes the opponent's first stone
    /// still named "0", which has not been placed yet, and removes it from play without a click.
    /// RemovePhase calls this with no network check, so each peer performs it from its own board
    /// state.
    /// </summary>
    public void Check4RemoveOutBoard()          //used to mark none over stones mills as remove 
    {
        if (!CheckForStones4RemoveOtherThanMillsStones())
        {
            // An order below 10 or 19 means that side still has stones waiting to be placed.
            if (FirstPlayerStonesOrder < 10 || SocendPlayerStonesOrder < 19)
            {
                if (PlayerRole == 1)
                {
                    for (int a = 1; a < StonesGO.Length; a++)  //choose first stone
                    {
                        if (StonesGO[a].tag == "2stStones")
                        {
                            // Stones are placed in index order, so the first one named "0" is the
                            // next one its owner would place. For example, with stones 10..13
                            // placed and the order at 14, stone 14 is taken and the order becomes
                            // 15.
                            if (StonesGO[a].name == 0.ToString())   //If it is Outboard then yes :)
                            {
                                ChoosedStone4Remove = StonesGO[a];
                                ChoosedPlace4Remove = SocendPlayerStones1STPlace[SocendPlayerTransformCounter];
                                // Any value above 0.0001 makes RemovePhase start the removal
                                // animation on this frame.
                                AfterRemoveCounter = 0.001f;   // start moving by falg

                                SocendPlayerTransformCounter++;
                                ChoosedStone4Remove.GetComponent<SpriteRenderer>().sprite = SocendPlayerStoneAfterRemove;

                                ChoosedStone4Remove.GetComponent<BoxCollider>().enabled = false;
                                ChoosedStone4Remove.name = "OUT";  //to be count as used
                                ChoosedStone4Remove.transform.GetChild(1).gameObject.SetActive(false);
                                // Counts as a lost stone for the end-game test, and shortens that
                                // player's placing by one stone.
                                SocendPlayrStonesCounter--;
                                SocendPlayerStonesOrder++;


                                for (int z = 1; z < MillLines.Length; z++)
                                {
                                    MillLines[z].GetComponent<SpriteRenderer>().color = Color.clear;
                                }
                                // Only one stone is discarded per call.
                                break;
                            }



                        }
                    }
                }

                else if (PlayerRole == 2)
                {
                    for (int a = 1; a < StonesGO.Length; a++)  //choose first stone
                    {
                        if (StonesGO[a].tag == "1stStones")
                        {
                            if (StonesGO[a].name == 0.ToString())   //If it is Outboard then yes :)
                            {
                                ChoosedStone4Remove = StonesGO[a];
                                ChoosedPlace4Remove = FirstPlayerStones1STPlace[FirstPlayerTransformCounter];
                                AfterRemoveCounter = 0.001f;   // start moving by falg

                                FirstPlayerTransformCounter++;
                                ChoosedStone4Remove.GetComponent<SpriteRenderer>().sprite = FirstPlayerStoneAfterRemove;

                                ChoosedStone4Remove.GetComponent<BoxCollider>().enabled = false;
                                ChoosedStone4Remove.name = "OUT";  //to be count as used
                                ChoosedStone4Remove.transform.GetChild(1).gameObject.SetActive(false);
                                FirstPlayrStonesCounter--;
                                FirstPlayerStonesOrder++;


                                for (int z = 1; z < MillLines.Length; z++)
                                {
                                    MillLines[z].GetComponent<SpriteRenderer>().color = Color.clear;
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
    /// Sends a clicked removal to the other peer: the stone's name before removal (its place
    /// number), the transform counter already incremented by the remover, and which player made the
    /// removal.
    /// </summary>
    public void RemovePhaseNetwork(string StoneName4Remove, int PlayerTransformCounter, int FromWho)
    {

        GetComponent<NetworkView>().RPC("RemovePhaseNetworkClientInvoke", RPCMode.Others, StoneName4Remove, PlayerTransformCounter, FromWho);
    }

    /// <summary>
    /// Replays a removal made on the other peer. The name must parse as a place in 1..24, and the
    /// counter minus one must be a valid slot (1..9) of the side that lost the stone. It finds the
    /// stone by name, sends it to that slot, copies the counter, swaps the sprite, disables the
    /// collider, sets the place to 3, renames the stone OUT and lowers its owner's count. One
    /// SmoothMoveAfterRemove call lifts AfterRemoveCounter above zero, so RemovePhase carries the
    /// animation on while this peer is in phase 4.
    /// </summary>
    [RPC]
    public void RemovePhaseNetworkClientInvoke(string StoneName4Remove, int PlayerTransformCounter, int FromWho)
    {
        int removedPlaceNo;
        if (!int.TryParse(StoneName4Remove, out removedPlaceNo) || !IsBoardIndex(removedPlaceNo, PlacesKeys.Length))
        {
            return;
        }
        // FromWho 1 means player 1 took a player-2 stone, so the player-2 slot table is checked;
        // FromWho 2 checks the player-1 table.
        if ((FromWho == 1 && !IsBoardIndex(PlayerTransformCounter - 1, SocendPlayerStones1STPlace.Length)) || (FromWho == 2 && !IsBoardIndex(PlayerTransformCounter - 1, FirstPlayerStones1STPlace.Length)))
        {
            return;
        }

        for (int a = 1; a < StonesGO.Length; a++)
        {
            if (StonesGO[a].name == StoneName4Remove)
            {
                ChoosedStone4Remove = StonesGO[a];
                break;
            }
        }

        if (FromWho == 1)
        {
            // The sender raised its counter before sending. For example, a first removal arrives
            // as 2, lands in slot 1, and leaves the counter at 2 on both peers.
            ChoosedPlace4Remove = SocendPlayerStones1STPlace[PlayerTransformCounter - 1];
            SocendPlayerTransformCounter = PlayerTransformCounter;
            ChoosedStone4Remove.GetComponent<SpriteRenderer>().sprite = SocendPlayerStoneAfterRemove;
            ChoosedStone4Remove.GetComponent<BoxCollider>().enabled = false;
            PlacesKeys[int.Parse(StoneName4Remove)] = 3;        //free the place


            ChoosedStone4Remove.transform.name = "OUT";

            SocendPlayrStonesCounter--;
        }
        else if (FromWho == 2)
        {
            ChoosedPlace4Remove = FirstPlayerStones1STPlace[PlayerTransformCounter - 1];
            FirstPlayerTransformCounter = PlayerTransformCounter;
            ChoosedStone4Remove.GetComponent<SpriteRenderer>().sprite = FirstPlayerStoneAfterRemove;
            ChoosedStone4Remove.GetComponent<BoxCollider>().enabled = false;
            PlacesKeys[int.Parse(StoneName4Remove)] = 3;        //free the place

            ChoosedStone4Remove.transform.name = "OUT";

            FirstPlayrStonesCounter--;
        }
        // Re-arms the lines through the freed place, as the remover did.
        CheckMillKeysFun();
        for (int i = 1; i < MillLines.Length; i++)
        {
            MillLines[i].GetComponent<SpriteRenderer>().color = Color.clear;
        }

        SmoothMoveAfterRemove();
    }
    /// <summary>
    /// Stone and Place index RemoveHits. When the opponent has stones outside mills, only such a
    /// stone may be taken. When all of them stand in mills, only a mill stone is accepted, which is
    /// then any opponent stone on the board. An accepted stone goes to the next slot, gets the
    /// removed sprite and loses its collider; its place becomes 3, its name becomes OUT, and its
    /// owner's count drops by 1. The removal is then sent, lines through the freed place are
    /// re-armed and all mill lines are hidden.
    /// </summary>
    public void RemoveCorrection(int Stone, int Place)
    {
        // The paired hit must be a place. The place number is read from the stone's name, not from
        // the place's name.
        if (RemoveHits[Place].collider.transform.tag == "StonePlaces")
        {
            if (CheckForStones4RemoveOtherThanMillsStones())        //if is there any none mills stones 
            {
                // The stone's name is parsed as its place number to find the two lines through it.
                if (CheckStoneMillRemovable(int.Parse(RemoveHits[Stone].collider.transform.name)))  //is selected removable stone
                {
                    // The tag is checked again so that only the opponent's stones can be taken.
                    if ((RemoveHits[Stone].collider.transform.tag == "2stStones" && PlayerRole == 1) || (RemoveHits[Stone].collider.transform.tag == "1stStones" && PlayerRole == 2))
                    {
                        ChoosedStone4Remove = RemoveHits[Stone].collider.gameObject;
                        if (PlayerRole == 1)
                        {
                            ChoosedPlace4Remove = SocendPlayerStones1STPlace[SocendPlayerTransformCounter];
                        }
                        else
                        {
                            ChoosedPlace4Remove = FirstPlayerStones1STPlace[FirstPlayerTransformCounter];
                        }

                        AfterRemoveCounter = 0.001f;   // start moving by falg
                        if (PlayerRole == 1)
                        {
                            // Each removal fills the next slot: the first player-2 stone taken
                            // goes to slot 1, the second to slot 2.
                            SocendPlayerTransformCounter++;
                        }
                        else
                        {
                            FirstPlayerTransformCounter++;
                        }
                        if (PlayerRole == 1)
                        {
                            ChoosedStone4Remove.GetComponent<SpriteRenderer>().sprite = SocendPlayerStoneAfterRemove;
                        }
                        else
                        {
                            ChoosedStone4Remove.GetComponent<SpriteRenderer>().sprite = FirstPlayerStoneAfterRemove;
                        }
                        ChoosedStone4Remove.GetComponent<BoxCollider>().enabled = false;
                        PlacesKeys[int.Parse(RemoveHits[Stone].collider.transform.name)] = 3;        //free the place
                        // Saved before the stone is renamed OUT, because the receiving peer finds
                        // the stone by this name.
                        StoneNameBeforeRemove = ChoosedStone4Remove.name;
                        ChoosedStone4Remove.transform.name = "OUT";

                        ChoosedStone4Remove.transform.GetChild(1).gameObject.SetActive(false);      //remove Brwihnja PA s sign
                        if (PlayerRole == 1)
                        {
                            SocendPlayrStonesCounter--;
                        }
                        else
                        {
                            FirstPlayrStonesCounter--;
                        }
                        if (PlayerRole == 1)
                        {
                            // The counter is sent after the increment, and the receiver subtracts
                            // one.
                            RemovePhaseNetwork(StoneNameBeforeRemove, SocendPlayerTransformCounter, 1);
                        }
                        else
                        {
                            RemovePhaseNetwork(StoneNameBeforeRemove, FirstPlayerTransformCounter, 2);
                        }



                        // Re-arms lines through the freed place so they can score again.
                        CheckMillKeysFun();
                        for (int i = 1; i < MillLines.Length; i++)
                        {
                            MillLines[i].GetComponent<SpriteRenderer>().color = Color.clear;
                        }

                    }
                }



            }
            else     //Remove beyrun stones
            {
                // Reached only when every opponent stone on the board stands in a mill, so the
                // clicked stone must be one of them.
                if (!CheckStoneMillRemovable(int.Parse(RemoveHits[Stone].collider.transform.name)))
                {
                    if ((RemoveHits[Stone].collider.transform.tag == "2stStones" && PlayerRole == 1) || (RemoveHits[Stone].collider.transform.tag == "1stStones" && PlayerRole == 2))
                    {
                        ChoosedStone4Remove = RemoveHits[Stone].collider.gameObject;
                        if (PlayerRole == 1)
                        {
                            ChoosedPlace4Remove = SocendPlayerStones1STPlace[SocendPlayerTransformCounter];
                        }
                        else
                        {
                            ChoosedPlace4Remove = FirstPlayerStones1STPlace[FirstPlayerTransformCounter];
                        }
                        if (PlayerRole == 1)
                        {
                            RemoveHits[Stone].collider.GetComponent<SpriteRenderer>().sprite = SocendPlayerStoneAfterRemove;
                        }
                        else
                        {
                            RemoveHits[Stone].collider.GetComponent<SpriteRenderer>().sprite = FirstPlayerStoneAfterRemove;
                        }
                        RemoveHits[Stone].collider.GetComponent<BoxCollider>().enabled = false;
                        AfterRemoveCounter = 0.001f;   // start moving by falg
                        if (PlayerRole == 1)
                        {
                            SocendPlayerTransformCounter++;
                        }
                        else
                        {
                            FirstPlayerTransformCounter++;
                        }
                        PlacesKeys[int.Parse(RemoveHits[Stone].collider.transform.name)] = 3;        //free the place
                        StoneNameBeforeRemove = ChoosedStone4Remove.name;
                        RemoveHits[Stone].collider.transform.name = "OUT";
                        RemoveHits[Stone].transform.GetChild(1).gameObject.SetActive(false);      //remove Brwihnja PA s sign
                        if (PlayerRole == 1)
                        {
                            SocendPlayrStonesCounter--;
                        }
                        else
                        {
                            FirstPlayrStonesCounter--;
                        }
                        if (PlayerRole == 1)
                        {
                            RemovePhaseNetwork(StoneNameBeforeRemove, SocendPlayerTransformCounter, 1);
                        }
                        else
                        {
                            RemovePhaseNetwork(StoneNameBeforeRemove, FirstPlayerTransformCounter, 2);
                        }
                        CheckMillKeysFun();
                        for (int i = 1; i < MillLines.Length; i++)
                        {
                            MillLines[i].GetComponent<SpriteRenderer>().color = Color.clear;
                        }

                    }
                }

            }
        }
    }
    /// <summary>
    /// Phase 4. On the peer whose turn it is, it shows once which opponent stones may be taken. On
    /// every frame it clears ThereisMill, and once per phase it tries the automatic off-board
    /// removal. A click on an opponent stone and its place, in either hit order, goes to
    /// RemoveCorrection, but only until a removal has started. Once AfterRemoveCounter has been
    /// seeded, by a click, by the off-board removal or by the removal RPC, the animation runs each
    /// frame and then ends the phase.
    /// </summary>
    public virtual void RemovePhase()
    {
        if (!ShowSignsOnce)
        {
            if ((Network.isServer && PlayerRole == 1) || (!Network.isServer && PlayerRole == 2))
            {
                ShowRemoveSign();
            }
        }

        ThereisMill = false;                                          //make ThereisMill flag 0 to go phase5 if no mill any more
        if (!SearchOutboardOnce)
        {
            Check4RemoveOutBoard();
            SearchOutboardOnce = true;
        }

        if (Input.GetMouseButtonDown(0))
        {
            if (!showmanagerscript.SomeWindowsActiveNow)
            {
                if ((PlayerRole == 1 && Network.isServer) || (PlayerRole == 2 && !Network.isServer))
                {

                    // RemoveOnce is set on the first frame of the animation, so only one stone is
                    // taken per mill.
                    if (!RemoveOnce)
                    {
                        Ray myRay;
                        myRay = Camera.main.ScreenPointToRay(Input.mousePosition);

                        RemoveHits = Physics.RaycastAll(myRay, 100f);
                        if (RemoveHits.Length >= 2)
                        {
                            if (PlayerRole == 1)
                            {
                                if (RemoveHits[0].collider.transform.tag == "2stStones" && RemoveHits[1].collider.transform.tag == "StonePlaces")
                                {
                                    RemoveCorrection(0, 1);
                                }

                                else if (RemoveHits[0].collider.transform.tag == "StonePlaces" && RemoveHits[1].collider.transform.tag == "2stStones")
                                {
                                    RemoveCorrection(1, 0);
                                }
                            }
                            else if (PlayerRole == 2)
                            {
                                if (RemoveHits[0].collider.transform.tag == "1stStones" && RemoveHits[1].collider.transform.tag == "StonePlaces")
                                {

                                    RemoveCorrection(0, 1);
                                }

                                else if (RemoveHits[0].collider.transform.tag == "StonePlaces" && RemoveHits[1].collider.transform.tag == "1stStones")
                                {
                                    RemoveCorrection(1, 0);
                                }


                            }
                        }
                    }
                }
            }

        }

        // The 0.001 seed passes this test; the 0 set by ChangeTurnsPhase does not.
        if (AfterRemoveCounter > 0.0001f)
        {
            SmoothMoveAfterRemove();
        }
    }

    /// <summary>
    /// Phase 5. Resets every per-turn flag and counter, refreshes MillFound from the board, clears
    /// pattern markers and keys only when neither player has any pattern left, swaps PlayerRole and
    /// picks the next phase. The peer that now has the turn goes to phase 1 once its player has
    /// placed all stones. Every other case goes to phase 0, where the waiting peer stays until an
    /// RPC arrives.
    /// </summary>
    public void ChangeTurnsPhase()
    {
        RemoveOnce = false;
        Check4MovesOnce = false;
        SearchOutboardOnce = false;
        // Rebuilt here so that during the next turn, removability reflects the moves and removals
        // made in this one.
        StonesRemovableKeysModifyingFun();
        AfterRemoveCounter = 0;
        DropOnce = false;

        MillsOnce = false;

        Finished = false;
        HeCanMove = false;
        GoToPhase5 = false;
        ShowSignsOnce = false;





        // Keys are cleared only when no pattern exists at all; while any pattern remains, patterns
        // already reported stay silent.
        if (CheckBarwajyaWithoutKeys() == 0)           //SetAll Brawanjya Sign False
        {
            for (int n = 1; n < StonesGO.Length; n++)
            {
                StonesGO[n].transform.GetChild(1).gameObject.SetActive(false);


            }
            for (int i = 1; i < BarwanjyaKeys.Length; i++)
            {
                BarwanjyaKeys[i] = false;
            }
        }

        if (PlayerRole == 1)
        {
            PlayerRole = 2;


        }
        else
        {
            PlayerRole = 1;

        }

        // An order of 10 or 19 means all nine stones are placed or discarded. Each peer tests only
        // the player it plays.
        if ((Network.isServer && PlayerRole == 1 && FirstPlayerStonesOrder == 10) || (!Network.isServer && PlayerRole == 2 && SocendPlayerStonesOrder == 19))             // 10 First Player Stones , 19 2dn player finish
        {
            Phase = 1;
        }
        else
        {
            Phase = 0;
        }


    }

    /// <summary>
    /// Returns true and sets phase 6 when either player has 2 or fewer stones; 2 is also the count
    /// forced by a no-move loss. GoToPhase5 is cleared on every call, also when the result is
    /// false.
    /// </summary>
    private bool CheckEndGamePhase()
    {
        GoToPhase5 = false;
        if (FirstPlayrStonesCounter <= 2)
        {
            Phase = 6;
            return true;
        }
        else if (SocendPlayrStonesCounter <= 2)
        {
            Phase = 6;
            return true;
        }

        return false;
    }

    //////////////////////////////////////////////////////////////////////////////////////
    ////////////////////////////End Of Normal Gameplay Section///////////////////////////
    ////////////////////////////////////////////////////////////////////////////////////

    public virtual void EndGamePhase()
    {
        // Phase 6; it runs every frame but scores only on the server and only once. If player 2
        // has 2 or fewer stones, player 1 (the server) has won: PlayerOneScore gains 50 and
        // PlayerTwoeScore loses 25, both are saved in PlayerPrefs under keys ending in
        // LocalScoreDB.UniqeID, and the client is sent true. Any other ending, with player 2 still
        // holding 3 or more stones, scores the reverse and sends false. For example, starting from
        // 100 and 100, a server win saves 150 and 75 on the server.
        if (Network.isServer)
        {
            if (SocendPlayrStonesCounter <= 2)
            {
                //Server win :D   -- none send network
                if (!ScoreChanged)
                {
                    LocalScoreDB.PlayerOneScore += 50;
                    LocalScoreDB.PlayerTwoeScore -= 25;
                    PlayerPrefs.SetFloat("PlayerOneScore_" + LocalScoreDB.UniqeID, LocalScoreDB.PlayerOneScore);
                    PlayerPrefs.SetFloat("PlayerTwoeScore_" + LocalScoreDB.UniqeID, LocalScoreDB.PlayerTwoeScore);
                    PlayerPrefs.Save();
                    GetComponent<NetworkView>().RPC("SaveScoresOnClient", RPCMode.Others, true);
                    ScoreChanged = true;
                }
            }
            else if (SocendPlayrStonesCounter >= 3 && !ScoreChanged)
            {
                //none network
                LocalScoreDB.PlayerOneScore -= 25;
                LocalScoreDB.PlayerTwoeScore += 50;
                PlayerPrefs.SetFloat("PlayerOneScore_" + LocalScoreDB.UniqeID, LocalScoreDB.PlayerOneScore);
                PlayerPrefs.SetFloat("PlayerTwoeScore_" + LocalScoreDB.UniqeID, LocalScoreDB.PlayerTwoeScore);
                PlayerPrefs.Save();
                GetComponent<NetworkView>().RPC("SaveScoresOnClient", RPCMode.Others, false);
                ScoreChanged = true;
            }
        }
    }

    /// <summary>
    /// Applies the client's side of the result to the same two keys, with the opposite adjustment.
    /// When the server won, PlayerOneScore loses 25 and PlayerTwoeScore gains 50, so starting from
    /// 100 and 100 the client saves 75 and 150. PlayerPrefs.Save writes the values out at once.
    /// </summary>
    [RPC]
    void SaveScoresOnClient(bool ServerWin)
    {
        if (ServerWin)
        {
            LocalScoreDB.PlayerOneScore -= 25;
            LocalScoreDB.PlayerTwoeScore += 50;
            PlayerPrefs.SetFloat("PlayerOneScore_" + LocalScoreDB.UniqeID, LocalScoreDB.PlayerOneScore);
            PlayerPrefs.SetFloat("PlayerTwoeScore_" + LocalScoreDB.UniqeID, LocalScoreDB.PlayerTwoeScore);
            PlayerPrefs.Save();
        }
        else
        {
            LocalScoreDB.PlayerOneScore += 50;
            LocalScoreDB.PlayerTwoeScore -= 25;
            PlayerPrefs.SetFloat("PlayerOneScore_" + LocalScoreDB.UniqeID, LocalScoreDB.PlayerOneScore);
            PlayerPrefs.SetFloat("PlayerTwoeScore_" + LocalScoreDB.UniqeID, LocalScoreDB.PlayerTwoeScore);
            PlayerPrefs.Save();
        }

    }

    /// <summary>
    /// Switches on the remove sign (child 0) of the opponent stones that RemoveCorrection would
    /// accept: those outside mills when any exist, otherwise all opponent stones on the board. Each
    /// place number is matched to a stone by name, and only a stone whose current sprite is named 3
    /// or 4 gets the sign; the inner loop stops at the first such stone. SmoothMoveAfterRemove
    /// hides the signs again.
    /// </summary>
    public void ShowRemoveSign()
    {
        if (!ShowSignsOnce)
        {
            if (CheckForStones4RemoveOtherThanMillsStones())     //if there is any stone not in Mills
            {
                for (int c = 1; c < PlacesKeys.Length; c++)
                {
                    if ((PlayerRole == 1 && PlacesKeys[c] == 2) || (PlayerRole == 2 && PlacesKeys[c] == 1))
                    {
                        if (CheckStoneMillRemovable(c))
                        {
                            for (int b = 1; b < StonesGO.Length; b++)
                            {
                                // The stone standing on place c is the one named c.
                                if (StonesGO[b].transform.name == "" + c)
                                {
                                    if (StonesGO[b].GetComponent<SpriteRenderer>().sprite.name == 3.ToString() || StonesGO[b].GetComponent<SpriteRenderer>().sprite.name == 4.ToString())
                                    {
                                        StonesGO[b].transform.GetChild(0).gameObject.SetActive(true);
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
                // Every opponent stone is in a mill here, so each one on the board gets the sign.
                for (int c = 1; c < PlacesKeys.Length; c++)
                {
                    if ((PlayerRole == 1 && PlacesKeys[c] == 2) || (PlayerRole == 2 && PlacesKeys[c] == 1))
                    {
                        for (int b = 1; b < StonesGO.Length; b++)
                        {
                            if (StonesGO[b].transform.name == "" + c)
                            {
                                if (StonesGO[b].GetComponent<SpriteRenderer>().sprite.name == 3.ToString() || StonesGO[b].GetComponent<SpriteRenderer>().sprite.name == 4.ToString())
                                {
                                    StonesGO[b].transform.GetChild(0).gameObject.SetActive(true);
                                    break;
                                }

                            }
                        }



                    }

                }
            }
            ShowSignsOnce = true;
        }
    }

    /// <summary>
    /// Returns true as soon as a place holding an opponent stone passes CheckStoneMillRemovable.
    /// Returns false when every opponent stone on the board stands in a mill, and also when the
    /// opponent has no stone on the board.
    /// </summary>
    protected bool CheckForStones4RemoveOtherThanMillsStones()       //just to 2 player for calling when there just no mill stone and we have some stones
    {
        for (int i = 1; i < PlacesKeys.Length; i++)
        {
            if (PlayerRole == 1 && PlacesKeys[i] == 2)
            {
                if (CheckStoneMillRemovable(i))
                {
                    return true;
                }
                else if (i == 24)
                {
                    return false;
                }
            }
            else if (PlayerRole == 2 && PlacesKeys[i] == 1)
            {
                if (CheckStoneMillRemovable(i))
                {
                    return true;
                }
                else if (i == 24)
                {
                    return false;
                }
            }
        }
        return false;
    }

    #region CheckMillPhase()
    /// <summary>
    /// Phase 3, reached after each animation. It clears the move state and unblocks input, then
    /// tests all 16 lines against the current player's value in PlacesKeys. Each line that is fully
    /// owned and still armed calls MillFun, which sets phase 4. If no line scored and GoToPhase5 is
    /// set, it goes to phase 5; otherwise it stays in phase 3 and tests again on the next frame.
    /// </summary>
    public void CheckMillPhase()
    {
        Finished = false;
        HeCanMove = false;
        SmoothMoveCounter = 0;
        SmoothMovingPhase = 0;
        // Setting CourotinDone back to true reopens click handling, which SmoothMove closed.
        CourotinDone = true;
        /*
         * 
         * 
         *   1,2,3      1,4,7      1,13,16
         *   3,4,5      5,6,7      2,10,18
         *   5,6,7      9,10,11    4,12,20
         *   7,8,1      11,12,13   6,14,22
         *   9,10,11    13,14,15   8,16,24
         *   11,12,13   15,16,9    9,17,23
         *   13,14,15   17,18,19   
         *   15,16,9    19,20,21  
         *   17,18,19   21,22,23
         *   19,20,21   23,24,17
         *   21,22,23
         *   23,24,17
         * 
         * 
         */

        if (PlayerRole == 1)
        {
            if (PlacesKeys[1] == 1 && PlacesKeys[2] == 1 && PlacesKeys[3] == 1 && MillsKeys[1])   // 1  2  3     Mill On
            {
                MillFun(1);
            }

            if (PlacesKeys[3] == 1 && PlacesKeys[4] == 1 && PlacesKeys[5] == 1 && MillsKeys[2])  // 3  4  5     Mill On
            {
                MillFun(2);
            }

            if (PlacesKeys[5] == 1 && PlacesKeys[6] == 1 && PlacesKeys[7] == 1 && MillsKeys[3])  // 5  6  7     Mill On
            {
                MillFun(3);
            }

            if (PlacesKeys[7] == 1 && PlacesKeys[8] == 1 && PlacesKeys[1] == 1 && MillsKeys[4])  //  7  8  1    Mill On
            {
                MillFun(4);
            }

            if (PlacesKeys[9] == 1 && PlacesKeys[10] == 1 && PlacesKeys[11] == 1 && MillsKeys[5])  //9  10  11   Mill On
            {
                MillFun(5);
            }

            if (PlacesKeys[11] == 1 && PlacesKeys[12] == 1 && PlacesKeys[13] == 1 && MillsKeys[6])  //11 ,12,13   Mill On
            {
                MillFun(6);
            }

            if (PlacesKeys[13] == 1 && PlacesKeys[14] == 1 && PlacesKeys[15] == 1 && MillsKeys[7])  //13,14,15   Mill On
            {
                MillFun(7);
            }

            if (PlacesKeys[15] == 1 && PlacesKeys[16] == 1 && PlacesKeys[9] == 1 && MillsKeys[8])  //15,16,9   Mill On
            {
                MillFun(8);
            }

            if (PlacesKeys[17] == 1 && PlacesKeys[18] == 1 && PlacesKeys[19] == 1 && MillsKeys[9])  //17,18,19   Mill On
            {
                MillFun(9);
            }

            if (PlacesKeys[19] == 1 && PlacesKeys[20] == 1 && PlacesKeys[21] == 1 && MillsKeys[10])  //19,20,21   Mill On
            {
                MillFun(10);
            }

            if (PlacesKeys[21] == 1 && PlacesKeys[22] == 1 && PlacesKeys[23] == 1 && MillsKeys[11])  //21,22,23   Mill On
            {
                MillFun(11);
            }

            if (PlacesKeys[23] == 1 && PlacesKeys[24] == 1 && PlacesKeys[17] == 1 && MillsKeys[12])  //23,24,17 Mill On
            {
                MillFun(12);
            }

            if (PlacesKeys[2] == 1 && PlacesKeys[10] == 1 && PlacesKeys[18] == 1 && MillsKeys[13])  //2,10,18   Mill On
            {
                MillFun(13);
            }

            if (PlacesKeys[4] == 1 && PlacesKeys[12] == 1 && PlacesKeys[20] == 1 && MillsKeys[14])  //4,12,20   Mill On
            {
                MillFun(14);
            }

            if (PlacesKeys[6] == 1 && PlacesKeys[14] == 1 && PlacesKeys[22] == 1 && MillsKeys[15])  //6,14,22   Mill On
            {
                MillFun(15);
            }

            if (PlacesKeys[8] == 1 && PlacesKeys[16] == 1 && PlacesKeys[24] == 1 && MillsKeys[16])  //8,16,24   Mill On
            {
                MillFun(16);
            }



        }

        // The same 16 lines, tested for player 2's value. MillFun does not change PlayerRole, so
        // only one of the two blocks runs in any call.
        if (PlayerRole == 2)
        {

            if (PlacesKeys[1] == 2 && PlacesKeys[2] == 2 && PlacesKeys[3] == 2 && MillsKeys[1])   // 1  2  3     Mill On
            {
                MillFun(1);
            }

            if (PlacesKeys[3] == 2 && PlacesKeys[4] == 2 && PlacesKeys[5] == 2 && MillsKeys[2])  // 3  4  5     Mill On
            {
                MillFun(2);
            }

            if (PlacesKeys[5] == 2 && PlacesKeys[6] == 2 && PlacesKeys[7] == 2 && MillsKeys[3])  // 5  6  7     Mill On
            {
                MillFun(3);
            }

            if (PlacesKeys[7] == 2 && PlacesKeys[8] == 2 && PlacesKeys[1] == 2 && MillsKeys[4])  //  7  8  1    Mill On
            {
                MillFun(4);
            }

            if (PlacesKeys[9] == 2 && PlacesKeys[10] == 2 && PlacesKeys[11] == 2 && MillsKeys[5])  //9  10  11   Mill On
            {
                MillFun(5);
            }

            if (PlacesKeys[11] == 2 && PlacesKeys[12] == 2 && PlacesKeys[13] == 2 && MillsKeys[6])  //11 ,12,13   Mill On
            {
                MillFun(6);
            }

            if (PlacesKeys[13] == 2 && PlacesKeys[14] == 2 && PlacesKeys[15] == 2 && MillsKeys[7])  //13,14,15   Mill On
            {
                MillFun(7);
            }

            if (PlacesKeys[15] == 2 && PlacesKeys[16] == 2 && PlacesKeys[9] == 2 && MillsKeys[8])  //15,16,9   Mill On
            {
                MillFun(8);
            }

            if (PlacesKeys[17] == 2 && PlacesKeys[18] == 2 && PlacesKeys[19] == 2 && MillsKeys[9])  //17,18,19   Mill On
            {
                MillFun(9);
            }

            if (PlacesKeys[19] == 2 && PlacesKeys[20] == 2 && PlacesKeys[21] == 2 && MillsKeys[10])  //19,20,21   Mill On
            {
                MillFun(10);
            }

            if (PlacesKeys[21] == 2 && PlacesKeys[22] == 2 && PlacesKeys[23] == 2 && MillsKeys[11])  //21,22,23   Mill On
            {
                MillFun(11);
            }

            if (PlacesKeys[23] == 2 && PlacesKeys[24] == 2 && PlacesKeys[17] == 2 && MillsKeys[12])  //23,24,17 Mill On
            {
                MillFun(12);
            }

            if (PlacesKeys[2] == 2 && PlacesKeys[10] == 2 && PlacesKeys[18] == 2 && MillsKeys[13])  //2,10,18   Mill On
            {
                MillFun(13);
            }

            if (PlacesKeys[4] == 2 && PlacesKeys[12] == 2 && PlacesKeys[20] == 2 && MillsKeys[14])  //4,12,20   Mill On
            {
                MillFun(14);
            }

            if (PlacesKeys[6] == 2 && PlacesKeys[14] == 2 && PlacesKeys[22] == 2 && MillsKeys[15])  //6,14,22   Mill On
            {
                MillFun(15);
            }

            if (PlacesKeys[8] == 2 && PlacesKeys[16] == 2 && PlacesKeys[24] == 2 && MillsKeys[16])  //8,16,24   Mill On
            {
                MillFun(16);
            }

        }

        if (!ThereisMill && GoToPhase5)                       // NOO MILLS ! ---------->>>>
        {

            Phase = 5;
        }
    }
    #endregion


    #region? CheckMillPhase Psub 
    /// <summary>
    /// Rebuilds MillFound for all 16 lines from PlacesKeys: a line is true when one player holds
    /// all three of its places, whichever player that is. CheckStoneMillRemovable needs no owner
    /// here, because a place holds only one player's stone, so a full line through it belongs to
    /// that stone's owner. Called after a local placement, on receiving a placement, and at every
    /// turn change.
    /// </summary>
    public void StonesRemovableKeysModifyingFun()
    {
        //  1  2  3
        if ((PlacesKeys[1] == 1 && PlacesKeys[2] == 1 && PlacesKeys[3] == 1) || (PlacesKeys[1] == 2 && PlacesKeys[2] == 2 && PlacesKeys[3] == 2))
        {
            MillFound[1] = true;
        }
        else
        {
            MillFound[1] = false;
        }
        //  3  4  5
        if ((PlacesKeys[3] == 1 && PlacesKeys[4] == 1 && PlacesKeys[5] == 1) || (PlacesKeys[3] == 2 && PlacesKeys[4] == 2 && PlacesKeys[5] == 2))
        {
            MillFound[2] = true;
        }
        else
        {
            MillFound[2] = false;
        }

        //  5  6  7
        if ((PlacesKeys[5] == 1 && PlacesKeys[6] == 1 && PlacesKeys[7] == 1) || (PlacesKeys[5] == 2 && PlacesKeys[6] == 2 && PlacesKeys[7] == 2))
        {
            MillFound[3] = true;
        }
        else
        {
            MillFound[3] = false;
        }

        //  7  8  1
        if ((PlacesKeys[7] == 1 && PlacesKeys[8] == 1 && PlacesKeys[1] == 1) || (PlacesKeys[7] == 2 && PlacesKeys[8] == 2 && PlacesKeys[1] == 2))
        {
            MillFound[4] = true;
        }
        else
        {
            MillFound[4] = false;
        }

        //  9  10  11
        if ((PlacesKeys[9] == 1 && PlacesKeys[10] == 1 && PlacesKeys[11] == 1) || (PlacesKeys[9] == 2 && PlacesKeys[10] == 2 && PlacesKeys[11] == 2))
        {
            MillFound[5] = true;
        }
        else
        {
            MillFound[5] = false;
        }

        //  11  12  13
        if ((PlacesKeys[11] == 1 && PlacesKeys[12] == 1 && PlacesKeys[13] == 1) || (PlacesKeys[11] == 2 && PlacesKeys[12] == 2 && PlacesKeys[13] == 2))
        {
            MillFound[6] = true;
        }
        else
        {
            MillFound[6] = false;
        }

        //  13  14  15
        if ((PlacesKeys[13] == 1 && PlacesKeys[14] == 1 && PlacesKeys[15] == 1) || (PlacesKeys[13] == 2 && PlacesKeys[14] == 2 && PlacesKeys[15] == 2))
        {
            MillFound[7] = true;
        }
        else
        {
            MillFound[7] = false;
        }

        //  15  16  9
        if ((PlacesKeys[15] == 1 && PlacesKeys[16] == 1 && PlacesKeys[9] == 1) || (PlacesKeys[15] == 2 && PlacesKeys[16] == 2 && PlacesKeys[9] == 2))
        {
            MillFound[8] = true;
        }
        else
        {
            MillFound[8] = false;
        }

        //  17  18  19
        if ((PlacesKeys[17] == 1 && PlacesKeys[18] == 1 && PlacesKeys[19] == 1) || (PlacesKeys[17] == 2 && PlacesKeys[18] == 2 && PlacesKeys[19] == 2))
        {
            MillFound[9] = true;
        }
        else
        {
            MillFound[9] = false;
        }

        //  19  20  21
        if ((PlacesKeys[19] == 1 && PlacesKeys[20] == 1 && PlacesKeys[21] == 1) || (PlacesKeys[19] == 2 && PlacesKeys[20] == 2 && PlacesKeys[21] == 2))
        {
            MillFound[10] = true;
        }
        else
        {
            MillFound[10] = false;
        }

        //  21  22  23
        if ((PlacesKeys[21] == 1 && PlacesKeys[22] == 1 && PlacesKeys[23] == 1) || (PlacesKeys[21] == 2 && PlacesKeys[22] == 2 && PlacesKeys[23] == 2))
        {
            MillFound[11] = true;
        }
        else
        {
            MillFound[11] = false;
        }

        //  23  24  17
        if ((PlacesKeys[23] == 1 && PlacesKeys[24] == 1 && PlacesKeys[17] == 1) || (PlacesKeys[23] == 2 && PlacesKeys[24] == 2 && PlacesKeys[17] == 2))
        {
            MillFound[12] = true;
        }
        else
        {
            MillFound[12] = false;
        }

        //  2  10  18
        if ((PlacesKeys[2] == 1 && PlacesKeys[10] == 1 && PlacesKeys[18] == 1) || (PlacesKeys[2] == 2 && PlacesKeys[10] == 2 && PlacesKeys[18] == 2))
        {
            MillFound[13] = true;
        }
        else
        {
            MillFound[13] = false;
        }

        //  4  12  20
        if ((PlacesKeys[4] == 1 && PlacesKeys[12] == 1 && PlacesKeys[20] == 1) || (PlacesKeys[4] == 2 && PlacesKeys[12] == 2 && PlacesKeys[20] == 2))
        {
            MillFound[14] = true;
        }
        else
        {
            MillFound[14] = false;
        }
        //  6  14  22
        if ((PlacesKeys[6] == 1 && PlacesKeys[14] == 1 && PlacesKeys[22] == 1) || (PlacesKeys[6] == 2 && PlacesKeys[14] == 2 && PlacesKeys[22] == 2))
        {
            MillFound[15] = true;
        }
        else
        {
            MillFound[15] = false;
        }

        //  8  16  24
        if ((PlacesKeys[8] == 1 && PlacesKeys[16] == 1 && PlacesKeys[24] == 1) || (PlacesKeys[8] == 2 && PlacesKeys[16] == 2 && PlacesKeys[24] == 2))
        {
            MillFound[16] = true;
        }
        else
        {
            MillFound[16] = false;
        }

    }
    #endregion



    protected bool CheckStoneMillRemovable(int PlaceNo4Remove)             //checks if selected stone is mill or not
    {
        if (PlaceNo4Remove == 1)
        {
            if (MillFound[1] || MillFound[4])            //  1 2 3 Mil & 7 8 1 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 2)
        {
            if (MillFound[1] || MillFound[13])            //  1 2 3 Mil & 2 10 18 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 3)
        {
            if (MillFound[1] || MillFound[2])            //  1 2 3 Mil & 3 4 5 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 4)
        {
            if (MillFound[2] || MillFound[14])            //  3 4 5 Mil & 4 12 20 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 5)
        {
            if (MillFound[2] || MillFound[3])            //  3 4 5 Mil & 5 6 7 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 6)
        {
            if (MillFound[3] || MillFound[15])            //  5 6 7 Mil & 6 14 22 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 7)
        {
            if (MillFound[3] || MillFound[4])            //  5 6 7 Mil & 7 8 1 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 8)
        {
            if (MillFound[4] || MillFound[16])            //  7 8 1 Mil & 8 16 24 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 9)
        {
            if (MillFound[5] || MillFound[8])         //  9 10 11 Mil & 15 16 9 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 10)
        {
            if (MillFound[5] || MillFound[13])         //  9 10 11 Mil & 2 10 18 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 11)
        {
            if (MillFound[5] || MillFound[6])         //  9 10 11 Mil & 11 12 13 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 12)
        {
            if (MillFound[6] || MillFound[14])         //  11 12 13 Mil & 4 12 20 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 13)
        {
            if (MillFound[6] || MillFound[7])         //  11 12 13 Mil & 13 14 15 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 14)
        {
            if (MillFound[7] || MillFound[15])         //  13 14 15 Mil & 6 14 22 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 15)
        {
            if (MillFound[7] || MillFound[8])         //  13 14 15 Mil & 15 16 9 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 16)
        {
            if (MillFound[8] || MillFound[16])         //  15 16 9 Mil & 8 16 24 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 17)
        {
            if (MillFound[9] || MillFound[12])         //  17 18 19 Mil & 23 24 17 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 18)
        {
            if (MillFound[9] || MillFound[13])         //  17 18 19 Mil & 2 10 18 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 19)
        {
            if (MillFound[9] || MillFound[10])         //  17 18 19 Mil & 19 20 21 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 20)
        {
            if (MillFound[10] || MillFound[14])         //  19 20 21 Mill &  4 12 20 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 21)
        {
            if (MillFound[10] || MillFound[11])         //  19 20 21 Mill & 21 22 23 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 22)
        {
            if (MillFound[11] || MillFound[15])         //  21 22 23 Mill & 6 14 22 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 23)
        {
            if (MillFound[11] || MillFound[12])         //  21 22 23 Mill & 23 24 17 Mill
            {
                return false;
            }
        }
        else if (PlaceNo4Remove == 24)
        {
            if (MillFound[12] || MillFound[16])         //  23 24 17 Mill & 8 16 24 Mill
            {
                return false;
            }
        }

        return true;

    }

    #region? CheckMillPhase sSub



    public void CheckMillKeysFun()
    {


        //  1  2  3
        if (PlacesKeys[1] == 3 || PlacesKeys[2] == 3 || PlacesKeys[3] == 3)
        {
            MillsKeys[1] = true;
        }
        //  3  4  5
        if (PlacesKeys[3] == 3 || PlacesKeys[4] == 3 || PlacesKeys[5] == 3)
        {
            MillsKeys[2] = true;
        }
        //  5  6  7
        if (PlacesKeys[5] == 3 || PlacesKeys[6] == 3 || PlacesKeys[7] == 3)
        {
            MillsKeys[3] = true;
        }
        //  7  8  1
        if (PlacesKeys[7] == 3 || PlacesKeys[8] == 3 || PlacesKeys[1] == 3)
        {
            MillsKeys[4] = true;
        }
        //  9  10  11
        if (PlacesKeys[9] == 3 || PlacesKeys[10] == 3 || PlacesKeys[11] == 3)
        {
            MillsKeys[5] = true;
        }
        //  11  12  13
        if (PlacesKeys[11] == 3 || PlacesKeys[12] == 3 || PlacesKeys[13] == 3)
        {
            MillsKeys[6] = true;
        }
        //  13  14  15
        if (PlacesKeys[13] == 3 || PlacesKeys[14] == 3 || PlacesKeys[15] == 3)
        {
            MillsKeys[7] = true;
        }
        //  15  16  9
        if (PlacesKeys[15] == 3 || PlacesKeys[16] == 3 || PlacesKeys[9] == 3)
        {
            MillsKeys[8] = true;
        }
        //  17  18  19
        if (PlacesKeys[17] == 3 || PlacesKeys[18] == 3 || PlacesKeys[19] == 3)
        {
            MillsKeys[9] = true;
        }
        //  19  20  21
        if (PlacesKeys[19] == 3 || PlacesKeys[20] == 3 || PlacesKeys[21] == 3)
        {
            MillsKeys[10] = true;
        }
        //  21  22  23
        if (PlacesKeys[21] == 3 || PlacesKeys[22] == 3 || PlacesKeys[23] == 3)
        {
            MillsKeys[11] = true;
        }
        //  23  24  17
        if (PlacesKeys[23] == 3 || PlacesKeys[24] == 3 || PlacesKeys[17] == 3)
        {
            MillsKeys[12] = true;
        }
        //  2  10  18
        if (PlacesKeys[2] == 3 || PlacesKeys[10] == 3 || PlacesKeys[18] == 3)
        {
            MillsKeys[13] = true;
        }
        //  4  12  20
        if (PlacesKeys[4] == 3 || PlacesKeys[12] == 3 || PlacesKeys[20] == 3)
        {
            MillsKeys[14] = true;
        }
        //  6  14  22
        if (PlacesKeys[6] == 3 || PlacesKeys[14] == 3 || PlacesKeys[22] == 3)
        {
            MillsKeys[15] = true;
        }
        //  8  16  24
        if (PlacesKeys[8] == 3 || PlacesKeys[16] == 3 || PlacesKeys[24] == 3)
        {
            MillsKeys[16] = true;
        }




    }

    #endregion

    /// <summary>
    /// Ends the match with LosserNo as the loser. Any code other than 3 runs RpcEndGame on every
    /// peer, this one included (RPCMode.All), and passes RestartOrEndOrOtherQuit on. Code 3 runs
    /// RpcEndGame only on this peer, with code 2.
    /// </summary>
    public void EndGameNowOnline(int LosserNo, int RestartOrEndOrOtherQuit)
    {

        if (RestartOrEndOrOtherQuit != 3)
        {
            GetComponent<NetworkView>().RPC("RpcEndGame", RPCMode.All, LosserNo, RestartOrEndOrOtherQuit);
        }
        else
        {
            // Only this peer ends, with code 2, so RestartGameAfter calls RemoveConnections before
            // leaving.
            RpcEndGame(LosserNo, 2);
        }



    }


    /// <summary>
    /// Waits WaitTime seconds. Code 2 then calls RemoveConnections first. Code 1 waits another 0.2
    /// s and loads scene index 2; any other code calls EndAds on AdMOBGO's component, waits 0.5 s
    /// and loads scene index 0. With the 4.7 s delay used by RpcEndGame, a restart loads after 4.9
    /// s and an end after 5.2 s.
    /// </summary>
    private IEnumerator RestartGameAfter(float WaitTime, int RestartOrEnd)
    {
        yield return new WaitForSeconds(WaitTime);


        if (RestartOrEnd == 2)           //second player press end
        {
            showmanagerscript.RemoveConnections();
        }

        if (RestartOrEnd == 1)
        {
            yield return new WaitForSeconds(0.2f);
            Application.LoadLevel(2);
        }
        else
        {
            AdMOBGO.GetComponent<GoogleMobileAdsDemoScript>().EndAds();
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel(0);          //Single  
        }




    }


    /// <summary>
    /// Forces the loser's stone count to 2 and sets phase 6, so EndGamePhase scores the other side.
    /// It also sets NoMoves and schedules RestartGameAfter with a 4.7 s delay. LoserNO 1 names
    /// player 1; any other value names player 2.
    /// </summary>
    [RPC]                   // 1 If sever win 2 if client win 
    public void RpcEndGame(int LoserNO, int RestartOrEnd)
    {

        if (LoserNO == 1)                 //In any case player one Make Loss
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
        StartCoroutine(RestartGameAfter(4.7f, RestartOrEnd));


    }

    /// <summary>
    /// Runs once per turn for the current player, guarded by Finished. It paints white every free
    /// place next to any of the player's stones through ShowAvailabePlaces, and counts the player
    /// as able to move if any place is white. If none is, the player loses: its stone count is
    /// forced to 2, phase 6 and NoMoves are set, and RpcEndGameInternal_RPC tells the other peer.
    /// Finally every highlight is cleared again, so this painting never stays on screen.
    /// </summary>
    public virtual void CheckIfHeCanMove()            //True for loss
    {
        if (!Finished)
        {
            if (!HeCanMove)
            {
                for (int i = 1; i < PlacesKeys.Length; i++)
                {
                    if (PlayerRole == 1 && PlacesKeys[i] == 1)
                    {
                        // Calls for every own stone add to the same set of white places, because
                        // ShowAvailabePlaces never clears them.
                        ShowAvailabePlaces(i);
                    }
                    if (PlayerRole == 2 && PlacesKeys[i] == 2)
                    {
                        ShowAvailabePlaces(i);
                    }
                }

                for (int av = 1; av < PlacesGO.Length; av++)
                {
                    if (PlacesGO[av].GetComponent<SpriteRenderer>().color == Color.white)
                    {
                        HeCanMove = true;
                    }
                }

                if (!HeCanMove)                      //Makes Loss :) 
                {
                    if (PlayerRole == 1)
                    {
                        FirstPlayrStonesCounter = 2;                 //---> for Phase 6 stone counter decrese
                        Phase = 6;                   //--> goto end game phase
                        GetComponent<NetworkView>().RPC("RpcEndGameInternal_RPC", RPCMode.Others, 1);
                        NoMoves = true;

                    }
                    else
                    {
                        SocendPlayrStonesCounter = 2;
                        Phase = 6;
                        GetComponent<NetworkView>().RPC("RpcEndGameInternal_RPC", RPCMode.Others, 2);
                        NoMoves = true;

                    }

                }

            }

            for (int a = 1; a < PlacesGO.Length; a++)
            {
                PlacesGO[a].GetComponent<SpriteRenderer>().color = Color.clear;                 //--> this is for you :)
                PlacesGO[a].transform.GetChild(0).gameObject.SetActive(false);
                // Finished is set only when the loop reaches place 24, so PlacesGO needs at least
                // 25 entries for this guard to close.
                if (a == 24)
                {
                    Finished = true;
                }
            }
        }




    }


    /// <summary>
    /// Receives a no-move loss from the other peer. It applies the same loser state as RpcEndGame
    /// but starts no restart timer.
    /// </summary>
    [RPC]
    void RpcEndGameInternal_RPC(int LosserNO)            //NO difference only for remove local NETWORK CHECK = false
    {
        if (LosserNO == 1)                 //In any case player one Make Loss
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
    /// Holds the board's adjacency: for PlaceNo it paints white each neighbour that is free (0 or
    /// 3). It then switches on the highlight (child 0) of every white place, including places
    /// painted by earlier calls, which is how CheckIfHeCanMove collects the moves of all stones.
    /// Places are not cleared first; callers do that. For example, a stone on 10 with 2 held and 9,
    /// 11 and 18 free paints 9, 11 and 18.
    /// </summary>
    public void ShowAvailabePlaces(int PlaceNo)
    {
        //----------------- Black magic start ------------------------
        switch (PlaceNo)
        {
            // A corner such as 1 has its two ring neighbours only; an even place such as 2 also
            // reaches the matching place on the next ring.
            case 1:
                if (PlacesKeys[2] == 0 || PlacesKeys[2] == 3)
                {
                    PlacesGO[2].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[8] == 0 || PlacesKeys[8] == 3)
                {
                    PlacesGO[8].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 2:
                if (PlacesKeys[1] == 0 || PlacesKeys[1] == 3)
                {
                    PlacesGO[1].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[3] == 0 || PlacesKeys[3] == 3)
                {
                    PlacesGO[3].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[10] == 0 || PlacesKeys[10] == 3)
                {
                    PlacesGO[10].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 3:
                if (PlacesKeys[2] == 0 || PlacesKeys[2] == 3)
                {
                    PlacesGO[2].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[4] == 0 || PlacesKeys[4] == 3)
                {
                    PlacesGO[4].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 4:
                if (PlacesKeys[3] == 0 || PlacesKeys[3] == 3)
                {
                    PlacesGO[3].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[5] == 0 || PlacesKeys[5] == 3)
                {
                    PlacesGO[5].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[12] == 0 || PlacesKeys[12] == 3)
                {
                    PlacesGO[12].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 5:
                if (PlacesKeys[4] == 0 || PlacesKeys[4] == 3)
                {
                    PlacesGO[4].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[6] == 0 || PlacesKeys[6] == 3)
                {
                    PlacesGO[6].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 6:
                if (PlacesKeys[5] == 0 || PlacesKeys[5] == 3)
                {
                    PlacesGO[5].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[14] == 0 || PlacesKeys[14] == 3)
                {
                    PlacesGO[14].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[7] == 0 || PlacesKeys[7] == 3)
                {
                    PlacesGO[7].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 7:
                if (PlacesKeys[6] == 0 || PlacesKeys[6] == 3)
                {
                    PlacesGO[6].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[8] == 0 || PlacesKeys[8] == 3)
                {
                    PlacesGO[8].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 8:
                if (PlacesKeys[1] == 0 || PlacesKeys[1] == 3)
                {
                    PlacesGO[1].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[7] == 0 || PlacesKeys[7] == 3)
                {
                    PlacesGO[7].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[16] == 0 || PlacesKeys[16] == 3)
                {
                    PlacesGO[16].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 9:
                if (PlacesKeys[10] == 0 || PlacesKeys[10] == 3)
                {
                    PlacesGO[10].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[16] == 0 || PlacesKeys[16] == 3)
                {
                    PlacesGO[16].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            // Even places on the middle ring have four neighbours: two on their ring and one on
            // each of the other rings.
            case 10:
                if (PlacesKeys[2] == 0 || PlacesKeys[2] == 3)
                {
                    PlacesGO[2].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[9] == 0 || PlacesKeys[9] == 3)
                {
                    PlacesGO[9].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[11] == 0 || PlacesKeys[11] == 3)
                {
                    PlacesGO[11].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[18] == 0 || PlacesKeys[18] == 3)
                {
                    PlacesGO[18].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 11:
                if (PlacesKeys[12] == 0 || PlacesKeys[12] == 3)
                {
                    PlacesGO[12].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[10] == 0 || PlacesKeys[10] == 3)
                {
                    PlacesGO[10].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 12:
                if (PlacesKeys[11] == 0 || PlacesKeys[11] == 3)
                {
                    PlacesGO[11].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[4] == 0 || PlacesKeys[4] == 3)
                {
                    PlacesGO[4].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[13] == 0 || PlacesKeys[13] == 3)
                {
                    PlacesGO[13].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[20] == 0 || PlacesKeys[20] == 3)
                {
                    PlacesGO[20].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 13:
                if (PlacesKeys[12] == 0 || PlacesKeys[12] == 3)
                {
                    PlacesGO[12].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[14] == 0 || PlacesKeys[14] == 3)
                {
                    PlacesGO[14].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 14:
                if (PlacesKeys[13] == 0 || PlacesKeys[13] == 3)
                {
                    PlacesGO[13].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[6] == 0 || PlacesKeys[6] == 3)
                {
                    PlacesGO[6].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[15] == 0 || PlacesKeys[15] == 3)
                {
                    PlacesGO[15].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[22] == 0 || PlacesKeys[22] == 3)
                {
                    PlacesGO[22].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 15:
                if (PlacesKeys[14] == 0 || PlacesKeys[14] == 3)
                {
                    PlacesGO[14].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[16] == 0 || PlacesKeys[16] == 3)
                {
                    PlacesGO[16].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 16:
                if (PlacesKeys[9] == 0 || PlacesKeys[9] == 3)
                {
                    PlacesGO[9].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[8] == 0 || PlacesKeys[8] == 3)
                {
                    PlacesGO[8].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[24] == 0 || PlacesKeys[24] == 3)
                {
                    PlacesGO[24].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[15] == 0 || PlacesKeys[15] == 3)
                {
                    PlacesGO[15].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            // Corners of the ring 17–24 also reach only their two ring neighbours.
            case 17:
                if (PlacesKeys[18] == 0 || PlacesKeys[18] == 3)
                {
                    PlacesGO[18].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[24] == 0 || PlacesKeys[24] == 3)
                {
                    PlacesGO[24].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 18:
                if (PlacesKeys[17] == 0 || PlacesKeys[17] == 3)
                {
                    PlacesGO[17].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[10] == 0 || PlacesKeys[10] == 3)
                {
                    PlacesGO[10].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[19] == 0 || PlacesKeys[19] == 3)
                {
                    PlacesGO[19].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 19:
                if (PlacesKeys[20] == 0 || PlacesKeys[20] == 3)
                {
                    PlacesGO[20].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[18] == 0 || PlacesKeys[18] == 3)
                {
                    PlacesGO[18].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 20:
                if (PlacesKeys[21] == 0 || PlacesKeys[21] == 3)
                {
                    PlacesGO[21].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[19] == 0 || PlacesKeys[19] == 3)
                {
                    PlacesGO[19].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[12] == 0 || PlacesKeys[12] == 3)
                {
                    PlacesGO[12].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 21:
                if (PlacesKeys[20] == 0 || PlacesKeys[20] == 3)
                {
                    PlacesGO[20].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[22] == 0 || PlacesKeys[22] == 3)
                {
                    PlacesGO[22].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 22:
                if (PlacesKeys[21] == 0 || PlacesKeys[21] == 3)
                {
                    PlacesGO[21].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[23] == 0 || PlacesKeys[23] == 3)
                {
                    PlacesGO[23].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[14] == 0 || PlacesKeys[14] == 3)
                {
                    PlacesGO[14].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 23:
                if (PlacesKeys[22] == 0 || PlacesKeys[22] == 3)
                {
                    PlacesGO[22].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[24] == 0 || PlacesKeys[24] == 3)
                {
                    PlacesGO[24].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            case 24:
                if (PlacesKeys[17] == 0 || PlacesKeys[17] == 3)
                {
                    PlacesGO[17].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[23] == 0 || PlacesKeys[23] == 3)
                {
                    PlacesGO[23].GetComponent<SpriteRenderer>().color = Color.white;
                }
                if (PlacesKeys[16] == 0 || PlacesKeys[16] == 3)
                {
                    PlacesGO[16].GetComponent<SpriteRenderer>().color = Color.white;
                }
                break;
            // Any PlaceNo outside 1..24 paints nothing, but the highlight loop below still runs.
            default:

                break;
        }

        //----------------- Black magic Finish ------------------------

        for (int i = 1; i < PlacesGO.Length; i++)              //---> Make Availed Places Green color
        {
            // Switches on the highlight of every white place, not only the places painted in this
            // call.
            if (PlacesGO[i].GetComponent<SpriteRenderer>().color == Color.white)
            {
                PlacesGO[i].transform.GetChild(0).gameObject.SetActive(true);
            }
        }



    }


    /////////////////////////////////////////////////////////////////////////////
    ///////////////////////BARWNJYA CHECK POINT  ///////////////////////////////
    ///////////////////////////////////////////////////////////////////////////


    #region Check Barrwanjya Condition

    private bool InnerThereisOpenMillOther(int FirstNo, int SocendNo, int ThirdNo, int MillAndFoundKeyNo)      // Find OMO condition with PA server function
    {
        if ((PlacesKeys[FirstNo] == 1 && PlacesKeys[SocendNo] == 1) || ((PlacesKeys[FirstNo] == 1 && PlacesKeys[ThirdNo] == 1) || (PlacesKeys[SocendNo] == 1 && PlacesKeys[ThirdNo] == 1)))   //if PA player has free
        {
            if (!MillFound[MillAndFoundKeyNo] && PlacesKeys[FirstNo] != 2 && PlacesKeys[SocendNo] != 2 && PlacesKeys[ThirdNo] != 2)   //if it is free
            {
                return true;
            }
        }

        return false;
    }

    private bool InerThereisOpenMillOtherCondition2(int FirstNoCondition2, int SocendNoCondition2)
    {
        // True when the first place does not hold player 1 and the second does. CheckBarwajya
        // passes the line's open place first and one of its neighbours off that line second, so
        // this asks whether a player-1 stone sits next to the gap.
        if (PlacesKeys[FirstNoCondition2] != 1 && PlacesKeys[SocendNoCondition2] == 1)
        {
            return true;
        }
        return false;

    }


    private bool InnerThereisOpenMillPC(int FirstNo, int SocendNo, int ThirdNo, int MillAndFoundKeyNo)              // Find OMO condition with PC client function
    {
        // The same test for player 2: two of the three places hold 2, none holds 1, and MillFound
        // marks the line as not full.
        if ((PlacesKeys[FirstNo] == 2 && PlacesKeys[SocendNo] == 2) || ((PlacesKeys[FirstNo] == 2 && PlacesKeys[ThirdNo] == 2) || (PlacesKeys[SocendNo] == 2 && PlacesKeys[ThirdNo] == 2)))   //if PC player has free
        {
            if (!MillFound[MillAndFoundKeyNo] && PlacesKeys[FirstNo] != 1 && PlacesKeys[SocendNo] != 1 && PlacesKeys[ThirdNo] != 1)   //if it is free
            {
                return true;
            }
        }


        return false;
    }

    private bool InerThereisOpenMillPCCondition2(int FirstNoCondition2, int SocendNoCondition2)
    {
        // True when the first place does not hold player 2 and the second does.
        if (PlacesKeys[FirstNoCondition2] != 2 && PlacesKeys[SocendNoCondition2] == 2)
        {
            return true;
        }
        return false;

    }


    /// <summary>
    /// Rebuilds MillFoundBarwanjya from PlacesKeys, keeping the two owners apart. Slot n (1..16) is
    /// true when player 1 holds all of line n, and slot n+16 when player 2 does. For example,
    /// player 2 holding 2, 10 and 18 sets slot 29. It must run before CheckBarwajya, which reads
    /// these slots.
    /// </summary>
    public void CheckMills4Barwanjya()      //used before CheckBarwajya function for find present mills
    {
        //llll
        if (PlacesKeys[1] == 1 && PlacesKeys[2] == 1 && PlacesKeys[3] == 1)             //  1 2 3 Mill On
        {
            MillFoundBarwanjya[1] = true;
        }
        else
        {
            MillFoundBarwanjya[1] = false;
        }
        //llll
        if (PlacesKeys[3] == 1 && PlacesKeys[4] == 1 && PlacesKeys[5] == 1)             //  3 4 5 Mill On
        {
            MillFoundBarwanjya[2] = true;
        }
        else
        {
            MillFoundBarwanjya[2] = false;
        }
        //llll
        if (PlacesKeys[5] == 1 && PlacesKeys[6] == 1 && PlacesKeys[7] == 1)          //  5 6 7 Mill On
        {
            MillFoundBarwanjya[3] = true;
        }
        else
        {
            MillFoundBarwanjya[3] = false;
        }
        //llll
        if (PlacesKeys[7] == 1 && PlacesKeys[8] == 1 && PlacesKeys[1] == 1)             //  7 8 1 Mill On
        {
            MillFoundBarwanjya[4] = true;
        }
        else
        {
            MillFoundBarwanjya[4] = false;
        }
        //llll
        if (PlacesKeys[9] == 1 && PlacesKeys[10] == 1 && PlacesKeys[11] == 1)           //  9 10 11 Mill On
        {
            MillFoundBarwanjya[5] = true;
        }
        else
        {
            MillFoundBarwanjya[5] = false;
        }
        //llll
        if (PlacesKeys[11] == 1 && PlacesKeys[12] == 1 && PlacesKeys[13] == 1)       //  11 12 13 Mill On
        {
            MillFoundBarwanjya[6] = true;
        }
        else
        {
            MillFoundBarwanjya[6] = false;
        }
        //llll
        if (PlacesKeys[13] == 1 && PlacesKeys[14] == 1 && PlacesKeys[15] == 1)      //  13 14 15 Mill On
        {
            MillFoundBarwanjya[7] = true;
        }
        else
        {
            MillFoundBarwanjya[7] = false;
        }
        //llll
        if (PlacesKeys[15] == 1 && PlacesKeys[16] == 1 && PlacesKeys[9] == 1)           //  15 16 9 Mill On
        {
            MillFoundBarwanjya[8] = true;
        }
        else
        {
            MillFoundBarwanjya[8] = false;
        }
        //llll
        if (PlacesKeys[17] == 1 && PlacesKeys[18] == 1 && PlacesKeys[19] == 1)             //  17 18 19 Mill On
        {
            MillFoundBarwanjya[9] = true;
        }
        else
        {
            MillFoundBarwanjya[9] = false;
        }
        //llll
        if (PlacesKeys[19] == 1 && PlacesKeys[20] == 1 && PlacesKeys[21] == 1)          //  19 20 21 Mill On
        {
            MillFoundBarwanjya[10] = true;
        }
        else
        {
            MillFoundBarwanjya[10] = false;
        }
        //llll
        if (PlacesKeys[21] == 1 && PlacesKeys[22] == 1 && PlacesKeys[23] == 1)          //  21 22 23 Mill On
        {
            MillFoundBarwanjya[11] = true;
        }
        else
        {
            MillFoundBarwanjya[11] = false;
        }
        //lllllllll
        if (PlacesKeys[23] == 1 && PlacesKeys[24] == 1 && PlacesKeys[17] == 1)          //  23 24 17 Mill On
        {
            MillFoundBarwanjya[12] = true;
        }
        else
        {
            MillFoundBarwanjya[12] = false;
        }
        //llll
        if (PlacesKeys[2] == 1 && PlacesKeys[10] == 1 && PlacesKeys[18] == 1)           //  2 10 18 Mill On
        {
            MillFoundBarwanjya[13] = true;
        }
        else
        {
            MillFoundBarwanjya[13] = false;
        }
        //llll
        if (PlacesKeys[4] == 1 && PlacesKeys[12] == 1 && PlacesKeys[20] == 1)           //  4 12 20 Mill On
        {
            MillFoundBarwanjya[14] = true;
        }
        else
        {
            MillFoundBarwanjya[14] = false;
        }
        //llll
        if (PlacesKeys[6] == 1 && PlacesKeys[14] == 1 && PlacesKeys[22] == 1)          //  6 14 22 Mill On
        {
            MillFoundBarwanjya[15] = true;
        }
        else
        {
            MillFoundBarwanjya[15] = false;
        }
        //llll
        if (PlacesKeys[8] == 1 && PlacesKeys[16] == 1 && PlacesKeys[24] == 1)           //  8 16 24 Mill On
        {
            MillFoundBarwanjya[16] = true;
        }
        else
        {
            MillFoundBarwanjya[16] = false;
        }

        //lllllllllllllllllll  c
        if (PlacesKeys[1] == 2 && PlacesKeys[2] == 2 && PlacesKeys[3] == 2)             //  1 2 3 Mill On
        {
            MillFoundBarwanjya[17] = true;
        }
        else
        {
            MillFoundBarwanjya[17] = false;
        }
        //llll
        if (PlacesKeys[3] == 2 && PlacesKeys[4] == 2 && PlacesKeys[5] == 2)             //  3 4 5 Mill On
        {
            MillFoundBarwanjya[18] = true;
        }
        else
        {
            MillFoundBarwanjya[18] = false;
        }
        //llll
        if (PlacesKeys[5] == 2 && PlacesKeys[6] == 2 && PlacesKeys[7] == 2)          //  5 6 7 Mill On
        {
            MillFoundBarwanjya[19] = true;
        }
        else
        {
            MillFoundBarwanjya[19] = false;
        }
        //llll
        if (PlacesKeys[7] == 2 && PlacesKeys[8] == 2 && PlacesKeys[1] == 2)             //  7 8 1 Mill On
        {
            MillFoundBarwanjya[20] = true;
        }
        else
        {
            MillFoundBarwanjya[20] = false;
        }
        //llll
        if (PlacesKeys[9] == 2 && PlacesKeys[10] == 2 && PlacesKeys[11] == 2)           //  9 10 11 Mill On
        {
            MillFoundBarwanjya[21] = true;
        }
        else
        {
            MillFoundBarwanjya[21] = false;
        }
        //llll
        if (PlacesKeys[11] == 2 && PlacesKeys[12] == 2 && PlacesKeys[13] == 2)       //  11 12 13 Mill On
        {
            MillFoundBarwanjya[22] = true;
        }
        else
        {
            MillFoundBarwanjya[22] = false;
        }
        //llll
        if (PlacesKeys[13] == 2 && PlacesKeys[14] == 2 && PlacesKeys[15] == 2)      //  13 14 15 Mill On
        {
            MillFoundBarwanjya[23] = true;
        }
        else
        {
            MillFoundBarwanjya[23] = false;
        }
        //llll
        if (PlacesKeys[15] == 2 && PlacesKeys[16] == 2 && PlacesKeys[9] == 2)           //  15 16 9 Mill On
        {
            MillFoundBarwanjya[24] = true;
        }
        else
        {
            MillFoundBarwanjya[24] = false;
        }
        //llll
        if (PlacesKeys[17] == 2 && PlacesKeys[18] == 2 && PlacesKeys[19] == 2)             //  17 18 19 Mill On
        {
            MillFoundBarwanjya[25] = true;
        }
        else
        {
            MillFoundBarwanjya[25] = false;
        }
        //llll
        if (PlacesKeys[19] == 2 && PlacesKeys[20] == 2 && PlacesKeys[21] == 2)          //  19 20 21 Mill On
        {
            MillFoundBarwanjya[26] = true;
        }
        else
        {
            MillFoundBarwanjya[26] = false;
        }
        //llll
        if (PlacesKeys[21] == 2 && PlacesKeys[22] == 2 && PlacesKeys[23] == 2)          //  21 22 23 Mill On
        {
            MillFoundBarwanjya[27] = true;
        }
        else
        {
            MillFoundBarwanjya[27] = false;
        }
        //lllllllll
        if (PlacesKeys[23] == 2 && PlacesKeys[24] == 2 && PlacesKeys[17] == 2)          //  23 24 17 Mill On
        {
            MillFoundBarwanjya[28] = true;
        }
        else
        {
            MillFoundBarwanjya[28] = false;
        }
        //llll
        if (PlacesKeys[2] == 2 && PlacesKeys[10] == 2 && PlacesKeys[18] == 2)           //  2 10 18 Mill On
        {
            MillFoundBarwanjya[29] = true;
        }
        else
        {
            MillFoundBarwanjya[29] = false;
        }
        //llll
        if (PlacesKeys[4] == 2 && PlacesKeys[12] == 2 && PlacesKeys[20] == 2)           //  4 12 20 Mill On
        {
            MillFoundBarwanjya[30] = true;
        }
        else
        {
            MillFoundBarwanjya[30] = false;
        }
        //llll
        if (PlacesKeys[6] == 2 && PlacesKeys[14] == 2 && PlacesKeys[22] == 2)          //  6 14 22 Mill On
        {
            MillFoundBarwanjya[31] = true;
        }
        else
        {
            MillFoundBarwanjya[31] = false;
        }
        //llll
        if (PlacesKeys[8] == 2 && PlacesKeys[16] == 2 && PlacesKeys[24] == 2)           //  8 16 24 Mill On
        {
            MillFoundBarwanjya[32] = true;
        }
        else
        {
            MillFoundBarwanjya[32] = false;
        }



    }

    #endregion


    /// <summary>
    /// Looks for a line where a player holds two places with the third open, while that player's
    /// stone on a neighbour of the open place belongs to a full line of the same player; moving
    /// that stone into the gap would close the first line. Checks run in a fixed order, player 1
    /// before player 2, and the first match not yet reported returns its code and sets its keys.
    /// Codes 1..64 belong to player 1 and 65..128 repeat the same cases for player 2. Returns 0
    /// when nothing new is found.
    /// </summary>
    private int CheckBarwajya()            //returns PlacaNo for barwanjya and 0 if there isnt
    {

        //others next this barwanjya

        #region PA Player Check

        if (InnerThereisOpenMillOther(1, 2, 3, 1))  //1
        {
            if (InerThereisOpenMillOtherCondition2(1, 8) && MillFoundBarwanjya[16] && !BarwanjyaKeys[161] && !BarwanjyaKeys[1])
            {
                BarwanjyaKeys[1] = true;
                BarwanjyaKeys[161] = true;

                return 1;
            }
            else if (InerThereisOpenMillOtherCondition2(2, 10) && MillFoundBarwanjya[5] && !BarwanjyaKeys[80])
            {
                BarwanjyaKeys[80] = true;
                return 2;
            }
            else if (InerThereisOpenMillOtherCondition2(3, 4) && MillFoundBarwanjya[14] && !BarwanjyaKeys[141] && !BarwanjyaKeys[1])
            {

                BarwanjyaKeys[1] = true;
                BarwanjyaKeys[141] = true;
                return 3;
            }

        }

        if (InnerThereisOpenMillOther(3, 4, 5, 2))  //2
        {
            if (InerThereisOpenMillOtherCondition2(3, 2) && MillFoundBarwanjya[13] && !BarwanjyaKeys[132] && !BarwanjyaKeys[2])
            {
                BarwanjyaKeys[2] = true;
                BarwanjyaKeys[132] = true;
                return 4;
            }
            else if (InerThereisOpenMillOtherCondition2(4, 12) && MillFoundBarwanjya[6] && !BarwanjyaKeys[82])
            {
                BarwanjyaKeys[82] = true;
                return 5;
            }
            else if (InerThereisOpenMillOtherCondition2(5, 6) && MillFoundBarwanjya[15] && !BarwanjyaKeys[151] && !BarwanjyaKeys[2])
            {
                BarwanjyaKeys[2] = true;
                BarwanjyaKeys[151] = true;
                return 6;
            }

        }

        if (InnerThereisOpenMillOther(5, 6, 7, 3))  //3
        {
            if (InerThereisOpenMillOtherCondition2(5, 4) && MillFoundBarwanjya[14] && !BarwanjyaKeys[142] && !BarwanjyaKeys[3])
            {
                BarwanjyaKeys[3] = true;
                BarwanjyaKeys[142] = true;
                return 7;
            }
            else if (InerThereisOpenMillOtherCondition2(6, 14) && MillFoundBarwanjya[7] && !BarwanjyaKeys[85])
            {
                BarwanjyaKeys[85] = true;
                return 8;
            }
            else if (InerThereisOpenMillOtherCondition2(7, 8) && MillFoundBarwanjya[16] && !BarwanjyaKeys[162] && !BarwanjyaKeys[3])
            {
                BarwanjyaKeys[3] = true;
                BarwanjyaKeys[162] = true;
                return 9;
            }

        }

        if (InnerThereisOpenMillOther(7, 8, 1, 4))  //4
        {
            if (InerThereisOpenMillOtherCondition2(7, 6) && MillFoundBarwanjya[15] && !BarwanjyaKeys[152] && !BarwanjyaKeys[4])
            {
                BarwanjyaKeys[4] = true;
                BarwanjyaKeys[152] = true;
                return 10;
            }
            else if (InerThereisOpenMillOtherCondition2(8, 16) && MillFoundBarwanjya[8] && !BarwanjyaKeys[87])
            {
                BarwanjyaKeys[87] = true;
                return 11;
            }
            else if (InerThereisOpenMillOtherCondition2(1, 2) && MillFoundBarwanjya[13] && !BarwanjyaKeys[131] && !BarwanjyaKeys[4])
            {
                BarwanjyaKeys[4] = true;
                BarwanjyaKeys[131] = true;
                return 12;
            }

        }

        if (InnerThereisOpenMillOther(9, 10, 11, 5))  //5
        {
            if (InerThereisOpenMillOtherCondition2(9, 16) && MillFoundBarwanjya[16] && !BarwanjyaKeys[163] && !BarwanjyaKeys[5])
            {
                BarwanjyaKeys[5] = true;
                BarwanjyaKeys[163] = true;
                return 13;
            }
            else if (InerThereisOpenMillOtherCondition2(10, 2) && MillFoundBarwanjya[1] && !BarwanjyaKeys[80])
            {
                BarwanjyaKeys[80] = true;
                return 14;
            }
            else if (InerThereisOpenMillOtherCondition2(10, 18) && MillFoundBarwanjya[9] && !BarwanjyaKeys[81])
            {
                BarwanjyaKeys[81] = true;
                return 15;
            }
            else if (InerThereisOpenMillOtherCondition2(11, 12) && MillFoundBarwanjya[14] && !BarwanjyaKeys[143] && !BarwanjyaKeys[5])
            {
                BarwanjyaKeys[5] = true;
                BarwanjyaKeys[143] = true;
                return 16;
            }

        }

        if (InnerThereisOpenMillOther(11, 12, 13, 6))  //6
        {
            if (InerThereisOpenMillOtherCondition2(11, 10) && MillFoundBarwanjya[13] && !BarwanjyaKeys[134] && !BarwanjyaKeys[6])
            {
                BarwanjyaKeys[6] = true;
                BarwanjyaKeys[134] = true;
                return 17;
            }
            else if (InerThereisOpenMillOtherCondition2(12, 4) && MillFoundBarwanjya[2] && !BarwanjyaKeys[82])
            {
                BarwanjyaKeys[82] = true;
                return 18;
            }
            else if (InerThereisOpenMillOtherCondition2(12, 20) && MillFoundBarwanjya[10] && !BarwanjyaKeys[83])
            {
                BarwanjyaKeys[83] = true;
                return 19;
            }
            else if (InerThereisOpenMillOtherCondition2(13, 14) && MillFoundBarwanjya[15] && !BarwanjyaKeys[153] && !BarwanjyaKeys[6])
            {
                BarwanjyaKeys[6] = true;
                BarwanjyaKeys[153] = true;
                return 20;
            }

        }

        if (InnerThereisOpenMillOther(13, 14, 15, 7))  //7
        {
            if (InerThereisOpenMillOtherCondition2(13, 12) && MillFoundBarwanjya[14] && !BarwanjyaKeys[144] && !BarwanjyaKeys[7])
            {
                BarwanjyaKeys[7] = true;
                BarwanjyaKeys[144] = true;
                return 21;
            }
            else if (InerThereisOpenMillOtherCondition2(14, 6) && MillFoundBarwanjya[3] && !BarwanjyaKeys[85])
            {
                BarwanjyaKeys[85] = true;
                return 22;
            }
            else if (InerThereisOpenMillOtherCondition2(14, 22) && MillFoundBarwanjya[11] && !BarwanjyaKeys[84])
            {
                BarwanjyaKeys[84] = true;
                return 23;
            }
            else if (InerThereisOpenMillOtherCondition2(15, 16) && MillFoundBarwanjya[16] && !BarwanjyaKeys[164] && !BarwanjyaKeys[7])
            {
                BarwanjyaKeys[7] = true;
                BarwanjyaKeys[164] = true;
                return 24;
            }

        }

        if (InnerThereisOpenMillOther(15, 16, 9, 8))  //8
        {
            if (InerThereisOpenMillOtherCondition2(15, 14) && MillFoundBarwanjya[15] && !BarwanjyaKeys[154] && !BarwanjyaKeys[8])
            {
                BarwanjyaKeys[8] = true;
                BarwanjyaKeys[154] = true;
                return 25;
            }
            else if (InerThereisOpenMillOtherCondition2(16, 8) && MillFoundBarwanjya[4] && !BarwanjyaKeys[87])
            {
                BarwanjyaKeys[87] = true;
                return 26;
            }
            else if (InerThereisOpenMillOtherCondition2(16, 24) && MillFoundBarwanjya[12] && !BarwanjyaKeys[86])
            {
                BarwanjyaKeys[86] = true;
                return 27;
            }
            else if (InerThereisOpenMillOtherCondition2(9, 10) && MillFoundBarwanjya[13] && !BarwanjyaKeys[133] && !BarwanjyaKeys[8])
            {
                BarwanjyaKeys[8] = true;
                BarwanjyaKeys[133] = true;
                return 28;
            }

        }

        if (InnerThereisOpenMillOther(17, 18, 19, 9))  //9
        {
            if (InerThereisOpenMillOtherCondition2(17, 24) && MillFoundBarwanjya[16] && !BarwanjyaKeys[165] && !BarwanjyaKeys[9])
            {
                BarwanjyaKeys[9] = true;
                BarwanjyaKeys[165] = true;
                return 29;
            }
            else if (InerThereisOpenMillOtherCondition2(18, 10) && MillFoundBarwanjya[5] && !BarwanjyaKeys[81])
            {
                BarwanjyaKeys[81] = true;
                return 30;
            }
            else if (InerThereisOpenMillOtherCondition2(19, 20) && MillFoundBarwanjya[14] && !BarwanjyaKeys[145] && !BarwanjyaKeys[9])
            {
                BarwanjyaKeys[9] = true;
                BarwanjyaKeys[145] = true;
                return 31;
            }

        }

        if (InnerThereisOpenMillOther(19, 20, 21, 10))  //10
        {
            if (InerThereisOpenMillOtherCondition2(19, 18) && MillFoundBarwanjya[13] && !BarwanjyaKeys[136] && !BarwanjyaKeys[10])
            {
                BarwanjyaKeys[10] = true;
                BarwanjyaKeys[136] = true;
                return 32;
            }
            else if (InerThereisOpenMillOtherCondition2(20, 12) && MillFoundBarwanjya[6] && !BarwanjyaKeys[83])
            {
                BarwanjyaKeys[83] = true;
                return 33;
            }
            else if (InerThereisOpenMillOtherCondition2(21, 22) && MillFoundBarwanjya[15] && !BarwanjyaKeys[155] && !BarwanjyaKeys[10])
            {
                BarwanjyaKeys[10] = true;
                BarwanjyaKeys[155] = true;
                return 34;
            }

        }

        if (InnerThereisOpenMillOther(21, 22, 23, 11))  //11
        {
            if (InerThereisOpenMillOtherCondition2(21, 20) && MillFoundBarwanjya[14] && !BarwanjyaKeys[146] && !BarwanjyaKeys[11])
            {
                BarwanjyaKeys[11] = true;
                BarwanjyaKeys[146] = true;
                return 35;
            }
            else if (InerThereisOpenMillOtherCondition2(22, 14) && MillFoundBarwanjya[7] && !BarwanjyaKeys[84])
            {
                BarwanjyaKeys[84] = true;
                return 36;
            }
            else if (InerThereisOpenMillOtherCondition2(23, 24) && MillFoundBarwanjya[16] && !BarwanjyaKeys[166] && !BarwanjyaKeys[11])
            {
                BarwanjyaKeys[11] = true;
                BarwanjyaKeys[166] = true;
                return 37;
            }

        }

        if (InnerThereisOpenMillOther(23, 24, 17, 12))  //12
        {
            if (InerThereisOpenMillOtherCondition2(23, 22) && MillFoundBarwanjya[15] && !BarwanjyaKeys[156] && !BarwanjyaKeys[12])
            {
                BarwanjyaKeys[12] = true;
                BarwanjyaKeys[156] = true;
                return 38;
            }
            else if (InerThereisOpenMillOtherCondition2(24, 16) && MillFoundBarwanjya[8] && !BarwanjyaKeys[86])
            {
                BarwanjyaKeys[86] = true;
                return 39;
            }
            else if (InerThereisOpenMillOtherCondition2(17, 18) && MillFoundBarwanjya[13] && !BarwanjyaKeys[135] && !BarwanjyaKeys[12])
            {
                BarwanjyaKeys[12] = true;
                BarwanjyaKeys[135] = true;
                return 40;
            }

        }

        if (InnerThereisOpenMillOther(2, 10, 18, 13))  //13
        {
            if (InerThereisOpenMillOtherCondition2(2, 1) && MillFoundBarwanjya[4] && !BarwanjyaKeys[131])
            {
                BarwanjyaKeys[131] = true;
                return 41;
            }
            else if (InerThereisOpenMillOtherCondition2(2, 3) && MillFoundBarwanjya[2] && !BarwanjyaKeys[132])
            {
                BarwanjyaKeys[132] = true;
                return 42;
            }
            else if (InerThereisOpenMillOtherCondition2(10, 9) && MillFoundBarwanjya[8] && !BarwanjyaKeys[133])
            {
                BarwanjyaKeys[133] = true;
                return 43;
            }
            else if (InerThereisOpenMillOtherCondition2(10, 11) && MillFoundBarwanjya[6] && !BarwanjyaKeys[134])
            {
                BarwanjyaKeys[134] = true;
                return 44;
            }
            else if (InerThereisOpenMillOtherCondition2(18, 17) && MillFoundBarwanjya[12] && !BarwanjyaKeys[135])
            {
                BarwanjyaKeys[135] = true;
                return 45;
            }
            else if (InerThereisOpenMillOtherCondition2(18, 19) && MillFoundBarwanjya[10] && !BarwanjyaKeys[136])
            {
                BarwanjyaKeys[136] = true;
                return 46;
            }

        }

        if (InnerThereisOpenMillOther(4, 12, 20, 14))  //14
        {
            if (InerThereisOpenMillOtherCondition2(4, 3) && MillFoundBarwanjya[1] && !BarwanjyaKeys[141])
            {
                BarwanjyaKeys[141] = true;
                return 47;
            }
            else if (InerThereisOpenMillOtherCondition2(4, 5) && MillFoundBarwanjya[3] && !BarwanjyaKeys[142])
            {
                BarwanjyaKeys[142] = true;
                return 48;
            }
            else if (InerThereisOpenMillOtherCondition2(12, 11) && MillFoundBarwanjya[5] && !BarwanjyaKeys[143])
            {
                BarwanjyaKeys[143] = true;
                return 49;
            }
            else if (InerThereisOpenMillOtherCondition2(12, 13) && MillFoundBarwanjya[7] && !BarwanjyaKeys[144])
            {
                BarwanjyaKeys[144] = true;
                return 50;
            }
            else if (InerThereisOpenMillOtherCondition2(20, 19) && MillFoundBarwanjya[9] && !BarwanjyaKeys[145])
            {
                BarwanjyaKeys[145] = true;
                return 51;
            }
            else if (InerThereisOpenMillOtherCondition2(20, 21) && MillFoundBarwanjya[11] && !BarwanjyaKeys[146])
            {
                BarwanjyaKeys[146] = true;
                return 52;
            }
        }

        if (InnerThereisOpenMillOther(6, 14, 22, 15))  //15
        {
            if (InerThereisOpenMillOtherCondition2(6, 5) && MillFoundBarwanjya[2] && !BarwanjyaKeys[151])
            {
                BarwanjyaKeys[151] = true;
                return 53;
            }
            else if (InerThereisOpenMillOtherCondition2(6, 7) && MillFoundBarwanjya[4] && !BarwanjyaKeys[152])
            {
                BarwanjyaKeys[152] = true;
                return 54;
            }
            else if (InerThereisOpenMillOtherCondition2(14, 13) && MillFoundBarwanjya[6] && !BarwanjyaKeys[153])
            {
                BarwanjyaKeys[153] = true;
                return 55;
            }
            else if (InerThereisOpenMillOtherCondition2(14, 15) && MillFoundBarwanjya[8] && !BarwanjyaKeys[154])
            {
                BarwanjyaKeys[154] = true;
                return 56;
            }
            else if (InerThereisOpenMillOtherCondition2(22, 21) && MillFoundBarwanjya[10] && !BarwanjyaKeys[155])
            {
                BarwanjyaKeys[155] = true;
                return 57;
            }
            else if (InerThereisOpenMillOtherCondition2(22, 23) && MillFoundBarwanjya[12] && !BarwanjyaKeys[156])
            {
                BarwanjyaKeys[156] = true;
                return 58;
            }
        }

        if (InnerThereisOpenMillOther(8, 16, 24, 16))  //16
        {
            if (InerThereisOpenMillOtherCondition2(8, 1) && MillFoundBarwanjya[1] && !BarwanjyaKeys[161])
            {
                BarwanjyaKeys[161] = true;
                return 59;
            }
            else if (InerThereisOpenMillOtherCondition2(8, 7) && MillFoundBarwanjya[3] && !BarwanjyaKeys[162])
            {
                BarwanjyaKeys[162] = true;
                return 60;
            }
            else if (InerThereisOpenMillOtherCondition2(16, 9) && MillFoundBarwanjya[5] && !BarwanjyaKeys[163])
            {
                BarwanjyaKeys[163] = true;
                return 61;
            }
            else if (InerThereisOpenMillOtherCondition2(16, 15) && MillFoundBarwanjya[7] && !BarwanjyaKeys[164])
            {
                BarwanjyaKeys[164] = true;
                return 62;
            }
            else if (InerThereisOpenMillOtherCondition2(24, 17) && MillFoundBarwanjya[9] && !BarwanjyaKeys[165])
            {
                BarwanjyaKeys[165] = true;
                return 63;

            }
            else if (InerThereisOpenMillOtherCondition2(24, 23) && MillFoundBarwanjya[11] && !BarwanjyaKeys[166])
            {
                BarwanjyaKeys[166] = true;
                return 64;
            }


        }
        #endregion

        #region  PC Player Check

        // Player-2 mirror of the checks above: the same lines and places, with mill slots shifted
        // by 16 and keys remapped (17..28 for the per-line keys, 171..202 and 291..326 for the
        // shared pair keys). Each case returns the player-1 code plus 64.
        if (InnerThereisOpenMillPC(1, 2, 3, 1))  //1  
        {
            if (InerThereisOpenMillPCCondition2(1, 8) && MillFoundBarwanjya[32] && !BarwanjyaKeys[321] && !BarwanjyaKeys[17])
            {
                BarwanjyaKeys[17] = true;
                BarwanjyaKeys[321] = true;

                return 65;
            }
            else if (InerThereisOpenMillPCCondition2(2, 10) && MillFoundBarwanjya[21] && !BarwanjyaKeys[171])
            {
                BarwanjyaKeys[171] = true;
                return 66;
            }
            else if (InerThereisOpenMillPCCondition2(3, 4) && MillFoundBarwanjya[30] && !BarwanjyaKeys[301] && !BarwanjyaKeys[17])
            {

                BarwanjyaKeys[17] = true;
                BarwanjyaKeys[301] = true;
                return 67;
            }

        }

        if (InnerThereisOpenMillPC(3, 4, 5, 2))  //2
        {
            if (InerThereisOpenMillPCCondition2(3, 2) && MillFoundBarwanjya[29] && !BarwanjyaKeys[292] && !BarwanjyaKeys[18])
            {
                BarwanjyaKeys[18] = true;
                BarwanjyaKeys[292] = true;
                return 68;
            }
            else if (InerThereisOpenMillPCCondition2(4, 12) && MillFoundBarwanjya[22] && !BarwanjyaKeys[181])
            {
                BarwanjyaKeys[181] = true;
                return 69;
            }
            else if (InerThereisOpenMillPCCondition2(5, 6) && MillFoundBarwanjya[31] && !BarwanjyaKeys[311] && !BarwanjyaKeys[18])
            {
                BarwanjyaKeys[18] = true;
                BarwanjyaKeys[311] = true;
                return 70;
            }

        }

        if (InnerThereisOpenMillPC(5, 6, 7, 3))  //3
        {
            if (InerThereisOpenMillPCCondition2(5, 4) && MillFoundBarwanjya[30] && !BarwanjyaKeys[302] && !BarwanjyaKeys[19])
            {
                BarwanjyaKeys[19] = true;
                BarwanjyaKeys[302] = true;
                return 71;
            }
            else if (InerThereisOpenMillPCCondition2(6, 14) && MillFoundBarwanjya[23] && !BarwanjyaKeys[191])
            {
                BarwanjyaKeys[191] = true;
                return 72;
            }
            else if (InerThereisOpenMillPCCondition2(7, 8) && MillFoundBarwanjya[32] && !BarwanjyaKeys[322] && !BarwanjyaKeys[19])
            {
                BarwanjyaKeys[19] = true;
                BarwanjyaKeys[322] = true;
                return 73;
            }

        }

        if (InnerThereisOpenMillPC(7, 8, 1, 4))  //4
        {
            if (InerThereisOpenMillPCCondition2(7, 6) && MillFoundBarwanjya[31] && !BarwanjyaKeys[312] && !BarwanjyaKeys[20])
            {
                BarwanjyaKeys[20] = true;
                BarwanjyaKeys[312] = true;
                return 74;
            }
            else if (InerThereisOpenMillPCCondition2(8, 16) && MillFoundBarwanjya[24] && !BarwanjyaKeys[201])
            {
                BarwanjyaKeys[201] = true;
                return 75;
            }
            else if (InerThereisOpenMillPCCondition2(1, 2) && MillFoundBarwanjya[29] && !BarwanjyaKeys[291] && !BarwanjyaKeys[20])
            {
                BarwanjyaKeys[20] = true;
                BarwanjyaKeys[291] = true;
                return 76;
            }

        }

        if (InnerThereisOpenMillPC(9, 10, 11, 5))  //5
        {
            if (InerThereisOpenMillPCCondition2(9, 16) && MillFoundBarwanjya[32] && !BarwanjyaKeys[323] && !BarwanjyaKeys[21])
            {
                BarwanjyaKeys[21] = true;
                BarwanjyaKeys[323] = true;
                return 77;
            }
            else if (InerThereisOpenMillPCCondition2(10, 2) && MillFoundBarwanjya[17] && !BarwanjyaKeys[171])
            {
                BarwanjyaKeys[171] = true;
                return 78;
            }
            else if (InerThereisOpenMillPCCondition2(10, 18) && MillFoundBarwanjya[25] && !BarwanjyaKeys[172])
            {
                BarwanjyaKeys[172] = true;
                return 79;
            }
            else if (InerThereisOpenMillPCCondition2(11, 12) && MillFoundBarwanjya[30] && !BarwanjyaKeys[303] && !BarwanjyaKeys[21])
            {
                BarwanjyaKeys[21] = true;
                BarwanjyaKeys[303] = true;
                return 80;
            }

        }

        if (InnerThereisOpenMillPC(11, 12, 13, 6))  //6
        {
            if (InerThereisOpenMillPCCondition2(11, 10) && MillFoundBarwanjya[29] && !BarwanjyaKeys[294] && !BarwanjyaKeys[22])
            {
                BarwanjyaKeys[22] = true;
                BarwanjyaKeys[294] = true;
                return 81;
            }
            else if (InerThereisOpenMillPCCondition2(12, 4) && MillFoundBarwanjya[18] && !BarwanjyaKeys[181])
            {
                BarwanjyaKeys[181] = true;
                return 82;
            }
            else if (InerThereisOpenMillPCCondition2(12, 20) && MillFoundBarwanjya[26] && !BarwanjyaKeys[182])
            {
                BarwanjyaKeys[182] = true;
                return 83;
            }
            else if (InerThereisOpenMillPCCondition2(13, 14) && MillFoundBarwanjya[31] && !BarwanjyaKeys[313] && !BarwanjyaKeys[22])
            {
                BarwanjyaKeys[22] = true;
                BarwanjyaKeys[313] = true;
                return 84;
            }

        }

        if (InnerThereisOpenMillPC(13, 14, 15, 7))  //7
        {
            if (InerThereisOpenMillPCCondition2(13, 12) && MillFoundBarwanjya[30] && !BarwanjyaKeys[304] && !BarwanjyaKeys[23])
            {
                BarwanjyaKeys[23] = true;
                BarwanjyaKeys[304] = true;
                return 85;
            }
            else if (InerThereisOpenMillPCCondition2(14, 6) && MillFoundBarwanjya[19] && !BarwanjyaKeys[191])
            {
                BarwanjyaKeys[191] = true;
                return 86;
            }
            else if (InerThereisOpenMillPCCondition2(14, 22) && MillFoundBarwanjya[27] && !BarwanjyaKeys[192])
            {
                BarwanjyaKeys[192] = true;
                return 87;
            }
            else if (InerThereisOpenMillPCCondition2(15, 16) && MillFoundBarwanjya[32] && !BarwanjyaKeys[324] && !BarwanjyaKeys[23])
            {
                BarwanjyaKeys[23] = true;
                BarwanjyaKeys[324] = true;
                return 88;
            }

        }

        if (InnerThereisOpenMillPC(15, 16, 9, 8))  //8
        {
            if (InerThereisOpenMillPCCondition2(15, 14) && MillFoundBarwanjya[31] && !BarwanjyaKeys[314] && !BarwanjyaKeys[24])
            {
                BarwanjyaKeys[24] = true;
                BarwanjyaKeys[314] = true;
                return 89;
            }
            else if (InerThereisOpenMillPCCondition2(16, 8) && MillFoundBarwanjya[20] && !BarwanjyaKeys[201])
            {
                BarwanjyaKeys[201] = true;
                return 90;
            }
            else if (InerThereisOpenMillPCCondition2(16, 24) && MillFoundBarwanjya[28] && !BarwanjyaKeys[202])
            {
                BarwanjyaKeys[202] = true;
                return 91;
            }
            else if (InerThereisOpenMillPCCondition2(9, 10) && MillFoundBarwanjya[29] && !BarwanjyaKeys[293] && !BarwanjyaKeys[24])
            {
                BarwanjyaKeys[24] = true;
                BarwanjyaKeys[293] = true;
                return 92;
            }

        }

        if (InnerThereisOpenMillPC(17, 18, 19, 9))  //9
        {
            if (InerThereisOpenMillPCCondition2(17, 24) && MillFoundBarwanjya[32] && !BarwanjyaKeys[325] && !BarwanjyaKeys[25])
            {
                BarwanjyaKeys[25] = true;
                BarwanjyaKeys[325] = true;
                return 93;
            }
            else if (InerThereisOpenMillPCCondition2(18, 10) && MillFoundBarwanjya[21] && !BarwanjyaKeys[172])
            {
                BarwanjyaKeys[172] = true;
                return 94;
            }
            else if (InerThereisOpenMillPCCondition2(19, 20) && MillFoundBarwanjya[30] && !BarwanjyaKeys[305] && !BarwanjyaKeys[25])
            {
                BarwanjyaKeys[25] = true;
                BarwanjyaKeys[305] = true;
                return 95;
            }

        }

        if (InnerThereisOpenMillPC(19, 20, 21, 10))  //10
        {
            if (InerThereisOpenMillPCCondition2(19, 18) && MillFoundBarwanjya[29] && !BarwanjyaKeys[296] && !BarwanjyaKeys[26])
            {
                BarwanjyaKeys[26] = true;
                BarwanjyaKeys[296] = true;
                return 96;
            }
            else if (InerThereisOpenMillPCCondition2(20, 12) && MillFoundBarwanjya[22] && !BarwanjyaKeys[182])
            {
                BarwanjyaKeys[182] = true;
                return 97;
            }
            else if (InerThereisOpenMillPCCondition2(21, 22) && MillFoundBarwanjya[31] && !BarwanjyaKeys[315] && !BarwanjyaKeys[26])
            {
                BarwanjyaKeys[26] = true;
                BarwanjyaKeys[315] = true;
                return 98;
            }

        }

        if (InnerThereisOpenMillPC(21, 22, 23, 11))  //11
        {
            if (InerThereisOpenMillPCCondition2(21, 20) && MillFoundBarwanjya[30] && !BarwanjyaKeys[306] && !BarwanjyaKeys[27])
            {
                BarwanjyaKeys[27] = true;
                BarwanjyaKeys[306] = true;
                return 99;
            }
            else if (InerThereisOpenMillPCCondition2(22, 14) && MillFoundBarwanjya[23] && !BarwanjyaKeys[192])
            {
                BarwanjyaKeys[192] = true;
                return 100;
            }
            else if (InerThereisOpenMillPCCondition2(23, 24) && MillFoundBarwanjya[32] && !BarwanjyaKeys[326] && !BarwanjyaKeys[27])
            {
                BarwanjyaKeys[27] = true;
                BarwanjyaKeys[326] = true;
                return 101;
            }

        }

        if (InnerThereisOpenMillPC(23, 24, 17, 12))  //12
        {
            if (InerThereisOpenMillPCCondition2(23, 22) && MillFoundBarwanjya[31] && !BarwanjyaKeys[316] && !BarwanjyaKeys[28])
            {
                BarwanjyaKeys[28] = true;
                BarwanjyaKeys[316] = true;
                return 102;
            }
            else if (InerThereisOpenMillPCCondition2(24, 16) && MillFoundBarwanjya[24] && !BarwanjyaKeys[202])
            {
                BarwanjyaKeys[202] = true;
                return 103;
            }
            else if (InerThereisOpenMillPCCondition2(17, 18) && MillFoundBarwanjya[29] && !BarwanjyaKeys[295] && !BarwanjyaKeys[28])
            {
                BarwanjyaKeys[28] = true;
                BarwanjyaKeys[295] = true;
                return 104;
            }

        }

        if (InnerThereisOpenMillPC(2, 10, 18, 13))  //13
        {
            if (InerThereisOpenMillPCCondition2(2, 1) && MillFoundBarwanjya[20] && !BarwanjyaKeys[291])
            {
                BarwanjyaKeys[291] = true;
                return 105;
            }
            else if (InerThereisOpenMillPCCondition2(2, 3) && MillFoundBarwanjya[18] && !BarwanjyaKeys[292])
            {
                BarwanjyaKeys[292] = true;
                return 106;
            }
            else if (InerThereisOpenMillPCCondition2(10, 9) && MillFoundBarwanjya[24] && !BarwanjyaKeys[293])
            {
                BarwanjyaKeys[293] = true;
                return 107;
            }
            else if (InerThereisOpenMillPCCondition2(10, 11) && MillFoundBarwanjya[22] && !BarwanjyaKeys[294])
            {
                BarwanjyaKeys[294] = true;
                return 108;
            }
            else if (InerThereisOpenMillPCCondition2(18, 17) && MillFoundBarwanjya[28] && !BarwanjyaKeys[295])
            {
                BarwanjyaKeys[295] = true;
                return 109;
            }
            else if (InerThereisOpenMillPCCondition2(18, 19) && MillFoundBarwanjya[26] && !BarwanjyaKeys[296])
            {
                BarwanjyaKeys[296] = true;
                return 110;
            }

        }

        if (InnerThereisOpenMillPC(4, 12, 20, 14))  //14
        {
            if (InerThereisOpenMillPCCondition2(4, 3) && MillFoundBarwanjya[17] && !BarwanjyaKeys[301])
            {
                BarwanjyaKeys[301] = true;
                return 111;
            }
            else if (InerThereisOpenMillPCCondition2(4, 5) && MillFoundBarwanjya[19] && !BarwanjyaKeys[302])
            {
                BarwanjyaKeys[302] = true;
                return 112;
            }
            else if (InerThereisOpenMillPCCondition2(12, 11) && MillFoundBarwanjya[21] && !BarwanjyaKeys[303])
            {
                BarwanjyaKeys[303] = true;
                return 113;
            }
            else if (InerThereisOpenMillPCCondition2(12, 13) && MillFoundBarwanjya[23] && !BarwanjyaKeys[304])
            {
                BarwanjyaKeys[304] = true;
                return 114;
            }
            else if (InerThereisOpenMillPCCondition2(20, 19) && MillFoundBarwanjya[25] && !BarwanjyaKeys[305])
            {
                BarwanjyaKeys[305] = true;
                return 115;
            }
            else if (InerThereisOpenMillPCCondition2(20, 21) && MillFoundBarwanjya[27] && !BarwanjyaKeys[306])
            {
                BarwanjyaKeys[306] = true;
                return 116;
            }
        }

        if (InnerThereisOpenMillPC(6, 14, 22, 15))  //15
        {
            if (InerThereisOpenMillPCCondition2(6, 5) && MillFoundBarwanjya[18] && !BarwanjyaKeys[311])
            {
                BarwanjyaKeys[311] = true;
                return 117;
            }
            else if (InerThereisOpenMillPCCondition2(6, 7) && MillFoundBarwanjya[20] && !BarwanjyaKeys[312])
            {
                BarwanjyaKeys[312] = true;
                return 118;
            }
            else if (InerThereisOpenMillPCCondition2(14, 13) && MillFoundBarwanjya[22] && !BarwanjyaKeys[313])
            {
                BarwanjyaKeys[313] = true;
                return 119;
            }
            else if (InerThereisOpenMillPCCondition2(14, 15) && MillFoundBarwanjya[24] && !BarwanjyaKeys[314])
            {
                BarwanjyaKeys[314] = true;
                return 120;
            }
            else if (InerThereisOpenMillPCCondition2(22, 21) && MillFoundBarwanjya[26] && !BarwanjyaKeys[315])
            {
                BarwanjyaKeys[315] = true;
                return 121;
            }
            else if (InerThereisOpenMillPCCondition2(22, 23) && MillFoundBarwanjya[28] && !BarwanjyaKeys[316])
            {
                BarwanjyaKeys[316] = true;
                return 122;
            }
        }

        if (InnerThereisOpenMillPC(8, 16, 24, 16))  //16
        {
            if (InerThereisOpenMillPCCondition2(8, 1) && MillFoundBarwanjya[17] && !BarwanjyaKeys[321])
            {
                BarwanjyaKeys[321] = true;
                return 123;
            }
            else if (InerThereisOpenMillPCCondition2(8, 7) && MillFoundBarwanjya[19] && !BarwanjyaKeys[322])
            {
                BarwanjyaKeys[322] = true;
                return 124;
            }
            else if (InerThereisOpenMillPCCondition2(16, 9) && MillFoundBarwanjya[21] && !BarwanjyaKeys[323])
            {
                BarwanjyaKeys[323] = true;
                return 125;
            }
            else if (InerThereisOpenMillPCCondition2(16, 15) && MillFoundBarwanjya[23] && !BarwanjyaKeys[324])
            {
                BarwanjyaKeys[324] = true;
                return 126;
            }
            else if (InerThereisOpenMillPCCondition2(24, 17) && MillFoundBarwanjya[25] && !BarwanjyaKeys[325])
            {
                BarwanjyaKeys[325] = true;
                return 127;

            }
            else if (InerThereisOpenMillPCCondition2(24, 23) && MillFoundBarwanjya[27] && !BarwanjyaKeys[326])
            {
                BarwanjyaKeys[326] = true;
                return 128;
            }


        }
        #endregion

        // Reached when no check matched, or when every match was already reported.
        return 0;
    }

    #region CheckBarwanjyaSub


    /// <summary>
    /// The same checks in the same order, but the keys are ignored and nothing is written. It
    /// returns the first code of any pattern on the board, reported or not, and 0 when there is
    /// none. ChangeTurnsPhase uses the 0 result to clear every marker and key. It reads
    /// MillFoundBarwanjya as last rebuilt by CheckMills4Barwanjya.
    /// </summary>
    private int CheckBarwajyaWithoutKeys()            //return 0 if we have no any arrows
    {
        #region PA Player boolean clone without Key

        // Player-1 cases with the same numbering as CheckBarwajya.
        if (InnerThereisOpenMillOther(1, 2, 3, 1))  //1
        {
            if (InerThereisOpenMillOtherCondition2(1, 8) && MillFoundBarwanjya[16])
            {
                return 1;
            }
            else if (InerThereisOpenMillOtherCondition2(2, 10) && MillFoundBarwanjya[5])
            {
                return 2;
            }
            else if (InerThereisOpenMillOtherCondition2(3, 4) && MillFoundBarwanjya[14])
            {
                return 3;
            }

        }

        if (InnerThereisOpenMillOther(3, 4, 5, 2))  //2
        {
            if (InerThereisOpenMillOtherCondition2(3, 2) && MillFoundBarwanjya[13])
            {
                return 4;
            }
            else if (InerThereisOpenMillOtherCondition2(4, 12) && MillFoundBarwanjya[6])
            {
                return 5;
            }
            else if (InerThereisOpenMillOtherCondition2(5, 6) && MillFoundBarwanjya[15])
            {
                return 6;
            }

        }

        if (InnerThereisOpenMillOther(5, 6, 7, 3))  //3
        {
            if (InerThereisOpenMillOtherCondition2(5, 4) && MillFoundBarwanjya[14])
            {
                return 7;
            }
            else if (InerThereisOpenMillOtherCondition2(6, 14) && MillFoundBarwanjya[7])
            {
                return 8;
            }
            else if (InerThereisOpenMillOtherCondition2(7, 8) && MillFoundBarwanjya[16])
            {
                return 9;
            }

        }

        if (InnerThereisOpenMillOther(7, 8, 1, 4))  //4
        {
            if (InerThereisOpenMillOtherCondition2(7, 6) && MillFoundBarwanjya[15])
            {
                return 10;
            }
            else if (InerThereisOpenMillOtherCondition2(8, 16) && MillFoundBarwanjya[8])
            {
                return 11;
            }
            else if (InerThereisOpenMillOtherCondition2(1, 2) && MillFoundBarwanjya[13])
            {
                return 12;
            }

        }

        if (InnerThereisOpenMillOther(9, 10, 11, 5))  //5
        {
            if (InerThereisOpenMillOtherCondition2(9, 16) && MillFoundBarwanjya[16])
            {
                return 13;
            }
            else if (InerThereisOpenMillOtherCondition2(10, 2) && MillFoundBarwanjya[1])
            {
                return 14;
            }
            else if (InerThereisOpenMillOtherCondition2(10, 18) && MillFoundBarwanjya[9])
            {
                return 15;
            }
            else if (InerThereisOpenMillOtherCondition2(11, 12) && MillFoundBarwanjya[14])
            {
                return 16;
            }

        }

        if (InnerThereisOpenMillOther(11, 12, 13, 6))  //6
        {
            if (InerThereisOpenMillOtherCondition2(11, 10) && MillFoundBarwanjya[13])
            {
                return 17;
            }
            else if (InerThereisOpenMillOtherCondition2(12, 4) && MillFoundBarwanjya[2])
            {
                return 18;
            }
            else if (InerThereisOpenMillOtherCondition2(12, 20) && MillFoundBarwanjya[10])
            {
                return 19;
            }
            else if (InerThereisOpenMillOtherCondition2(13, 14) && MillFoundBarwanjya[15])
            {
                return 20;
            }

        }

        if (InnerThereisOpenMillOther(13, 14, 15, 7))  //7
        {
            if (InerThereisOpenMillOtherCondition2(13, 12) && MillFoundBarwanjya[14])
            {
                return 21;
            }
            else if (InerThereisOpenMillOtherCondition2(14, 6) && MillFoundBarwanjya[3])
            {
                return 22;
            }
            else if (InerThereisOpenMillOtherCondition2(14, 22) && MillFoundBarwanjya[11])
            {
                return 23;
            }
            else if (InerThereisOpenMillOtherCondition2(15, 16) && MillFoundBarwanjya[16])
            {
                return 24;
            }

        }

        if (InnerThereisOpenMillOther(15, 16, 9, 8))  //8
        {
            if (InerThereisOpenMillOtherCondition2(15, 14) && MillFoundBarwanjya[15])
            {
                return 25;
            }
            else if (InerThereisOpenMillOtherCondition2(16, 8) && MillFoundBarwanjya[4])
            {
                return 26;
            }
            else if (InerThereisOpenMillOtherCondition2(16, 24) && MillFoundBarwanjya[12])
            {
                return 27;
            }
            else if (InerThereisOpenMillOtherCondition2(9, 10) && MillFoundBarwanjya[13])
            {
                return 28;
            }

        }

        if (InnerThereisOpenMillOther(17, 18, 19, 9))  //9
        {

            if (InerThereisOpenMillOtherCondition2(17, 24) && MillFoundBarwanjya[16])
            {
                return 29;
            }
            else if (InerThereisOpenMillOtherCondition2(18, 10) && MillFoundBarwanjya[5])
            {
                return 30;
            }
            else if (InerThereisOpenMillOtherCondition2(19, 20) && MillFoundBarwanjya[14])
            {
                return 31;
            }

        }

        if (InnerThereisOpenMillOther(19, 20, 21, 10))  //10
        {
            if (InerThereisOpenMillOtherCondition2(19, 18) && MillFoundBarwanjya[13])
            {
                return 32;
            }
            else if (InerThereisOpenMillOtherCondition2(20, 12) && MillFoundBarwanjya[6])
            {
                return 33;
            }
            else if (InerThereisOpenMillOtherCondition2(21, 22) && MillFoundBarwanjya[15])
            {
                return 34;
            }

        }

        if (InnerThereisOpenMillOther(21, 22, 23, 11))  //11
        {
            if (InerThereisOpenMillOtherCondition2(21, 20) && MillFoundBarwanjya[14])
            {
                return 35;
            }
            else if (InerThereisOpenMillOtherCondition2(22, 14) && MillFoundBarwanjya[7])
            {
                return 36;
            }
            else if (InerThereisOpenMillOtherCondition2(23, 24) && MillFoundBarwanjya[16])
            {
                return 37;
            }

        }

        if (InnerThereisOpenMillOther(23, 24, 17, 12))  //12
        {
            if (InerThereisOpenMillOtherCondition2(23, 22) && MillFoundBarwanjya[15])
            {
                return 38;
            }
            else if (InerThereisOpenMillOtherCondition2(24, 16) && MillFoundBarwanjya[8])
            {
                return 39;
            }
            else if (InerThereisOpenMillOtherCondition2(17, 18) && MillFoundBarwanjya[13])
            {
                return 40;
            }

        }

        if (InnerThereisOpenMillOther(2, 10, 18, 13))  //13
        {
            if (InerThereisOpenMillOtherCondition2(2, 1) && MillFoundBarwanjya[4])
            {
                return 41;
            }
            else if (InerThereisOpenMillOtherCondition2(2, 3) && MillFoundBarwanjya[2])
            {
                return 42;
            }
            else if (InerThereisOpenMillOtherCondition2(10, 9) && MillFoundBarwanjya[8])
            {
                return 43;
            }
            else if (InerThereisOpenMillOtherCondition2(10, 11) && MillFoundBarwanjya[6])
            {
                return 44;
            }
            else if (InerThereisOpenMillOtherCondition2(18, 17) && MillFoundBarwanjya[12])
            {
                return 45;
            }
            else if (InerThereisOpenMillOtherCondition2(18, 19) && MillFoundBarwanjya[10])
            {
                return 46;
            }

        }

        if (InnerThereisOpenMillOther(4, 12, 20, 14))  //14
        {
            if (InerThereisOpenMillOtherCondition2(4, 3) && MillFoundBarwanjya[1])
            {
                return 47;
            }
            else if (InerThereisOpenMillOtherCondition2(4, 5) && MillFoundBarwanjya[3])
            {
                return 48;
            }
            else if (InerThereisOpenMillOtherCondition2(12, 11) && MillFoundBarwanjya[5])
            {
                return 49;
            }
            else if (InerThereisOpenMillOtherCondition2(12, 13) && MillFoundBarwanjya[7])
            {
                return 50;
            }
            else if (InerThereisOpenMillOtherCondition2(20, 19) && MillFoundBarwanjya[9])
            {
                return 51;
            }
            else if (InerThereisOpenMillOtherCondition2(20, 21) && MillFoundBarwanjya[11])
            {
                return 52;
            }
        }

        if (InnerThereisOpenMillOther(6, 14, 22, 15))  //15
        {
            if (InerThereisOpenMillOtherCondition2(6, 5) && MillFoundBarwanjya[2])
            {
                return 53;
            }
            else if (InerThereisOpenMillOtherCondition2(6, 7) && MillFoundBarwanjya[4])
            {
                return 54;
            }
            else if (InerThereisOpenMillOtherCondition2(14, 13) && MillFoundBarwanjya[6])
            {
                return 55;
            }
            else if (InerThereisOpenMillOtherCondition2(14, 15) && MillFoundBarwanjya[8])
            {
                return 56;
            }
            else if (InerThereisOpenMillOtherCondition2(22, 21) && MillFoundBarwanjya[10])
            {
                return 57;
            }

            else if (InerThereisOpenMillOtherCondition2(22, 23) && MillFoundBarwanjya[12])
            {
                return 58;
            }

        }

        if (InnerThereisOpenMillOther(8, 16, 24, 16))  //16
        {
            if (InerThereisOpenMillOtherCondition2(8, 1) && MillFoundBarwanjya[1])
            {
                return 59;
            }
            else if (InerThereisOpenMillOtherCondition2(8, 7) && MillFoundBarwanjya[3])
            {
                return 60;
            }
            else if (InerThereisOpenMillOtherCondition2(16, 9) && MillFoundBarwanjya[5])
            {
                return 61;
            }
            else if (InerThereisOpenMillOtherCondition2(16, 15) && MillFoundBarwanjya[7])
            {
                return 62;
            }

            else if (InerThereisOpenMillOtherCondition2(24, 17) && MillFoundBarwanjya[9])
            {
                return 63;
            }
            else if (InerThereisOpenMillOtherCondition2(24, 23) && MillFoundBarwanjya[11])
            {
                return 64;
            }
        }
        #endregion

        #region  PC Player boolean clone without Key

        // Player-2 cases; each returns the player-1 code plus 64.
        if (InnerThereisOpenMillPC(1, 2, 3, 1))  //1  
        {
            if (InerThereisOpenMillPCCondition2(1, 8) && MillFoundBarwanjya[32])
            {
                return 65;
            }
            else if (InerThereisOpenMillPCCondition2(2, 10) && MillFoundBarwanjya[21])
            {
                return 66;
            }
            else if (InerThereisOpenMillPCCondition2(3, 4) && MillFoundBarwanjya[30])
            {
                return 67;
            }

        }

        if (InnerThereisOpenMillPC(3, 4, 5, 2))  //2
        {
            if (InerThereisOpenMillPCCondition2(3, 2) && MillFoundBarwanjya[29])
            {
                return 68;
            }
            else if (InerThereisOpenMillPCCondition2(4, 12) && MillFoundBarwanjya[22])
            {
                return 69;
            }
            else if (InerThereisOpenMillPCCondition2(5, 6) && MillFoundBarwanjya[31])
            {
                return 70;
            }

        }

        if (InnerThereisOpenMillPC(5, 6, 7, 3))  //3
        {
            if (InerThereisOpenMillPCCondition2(5, 4) && MillFoundBarwanjya[30])
            {
                return 71;
            }
            else if (InerThereisOpenMillPCCondition2(6, 14) && MillFoundBarwanjya[23])
            {
                return 72;
            }
            else if (InerThereisOpenMillPCCondition2(7, 8) && MillFoundBarwanjya[32])
            {
                return 73;
            }

        }

        if (InnerThereisOpenMillPC(7, 8, 1, 4))  //4
        {
            if (InerThereisOpenMillPCCondition2(7, 6) && MillFoundBarwanjya[31])
            {
                return 74;
            }
            else if (InerThereisOpenMillPCCondition2(8, 16) && MillFoundBarwanjya[24])
            {
                return 75;
            }
            else if (InerThereisOpenMillPCCondition2(1, 2) && MillFoundBarwanjya[29])
            {
                return 76;
            }

        }

        if (InnerThereisOpenMillPC(9, 10, 11, 5))  //5
        {
            if (InerThereisOpenMillPCCondition2(9, 16) && MillFoundBarwanjya[32])
            {
                return 77;
            }
            else if (InerThereisOpenMillPCCondition2(10, 2) && MillFoundBarwanjya[17])
            {
                return 78;
            }
            else if (InerThereisOpenMillPCCondition2(10, 18) && MillFoundBarwanjya[25])
            {
                return 79;
            }
            else if (InerThereisOpenMillPCCondition2(11, 12) && MillFoundBarwanjya[30])
            {
                return 80;
            }

        }

        if (InnerThereisOpenMillPC(11, 12, 13, 6))  //6
        {
            if (InerThereisOpenMillPCCondition2(11, 10) && MillFoundBarwanjya[29])
            {
                return 81;
            }
            else if (InerThereisOpenMillPCCondition2(12, 4) && MillFoundBarwanjya[18])
            {
                return 82;
            }
            else if (InerThereisOpenMillPCCondition2(12, 20) && MillFoundBarwanjya[26])
            {
                return 83;
            }
            else if (InerThereisOpenMillPCCondition2(13, 14) && MillFoundBarwanjya[31])
            {
                return 84;
            }

        }

        if (InnerThereisOpenMillPC(13, 14, 15, 7))  //7
        {
            if (InerThereisOpenMillPCCondition2(13, 12) && MillFoundBarwanjya[30])
            {
                return 85;
            }
            else if (InerThereisOpenMillPCCondition2(14, 6) && MillFoundBarwanjya[19])
            {
                return 86;
            }
            else if (InerThereisOpenMillPCCondition2(14, 22) && MillFoundBarwanjya[27])
            {
                return 87;
            }
            else if (InerThereisOpenMillPCCondition2(15, 16) && MillFoundBarwanjya[32])
            {
                return 88;
            }

        }

        if (InnerThereisOpenMillPC(15, 16, 9, 8))  //8
        {
            if (InerThereisOpenMillPCCondition2(15, 14) && MillFoundBarwanjya[31])
            {
                return 89;
            }
            else if (InerThereisOpenMillPCCondition2(16, 8) && MillFoundBarwanjya[20])
            {
                return 90;
            }
            else if (InerThereisOpenMillPCCondition2(16, 24) && MillFoundBarwanjya[28])
            {
                return 91;
            }
            else if (InerThereisOpenMillPCCondition2(9, 10) && MillFoundBarwanjya[29])
            {
                return 92;
            }

        }

        if (InnerThereisOpenMillPC(17, 18, 19, 9))  //9
        {

            if (InerThereisOpenMillPCCondition2(17, 24) && MillFoundBarwanjya[32])
            {
                return 93;
            }
            else if (InerThereisOpenMillPCCondition2(18, 10) && MillFoundBarwanjya[21])
            {
                return 94;
            }
            else if (InerThereisOpenMillPCCondition2(19, 20) && MillFoundBarwanjya[30])
            {
                return 95;
            }

        }

        if (InnerThereisOpenMillPC(19, 20, 21, 10))  //10
        {
            if (InerThereisOpenMillPCCondition2(19, 18) && MillFoundBarwanjya[29])
            {
                return 96;
            }
            else if (InerThereisOpenMillPCCondition2(20, 12) && MillFoundBarwanjya[22])
            {
                return 97;
            }
            else if (InerThereisOpenMillPCCondition2(21, 22) && MillFoundBarwanjya[31])
            {
                return 98;
            }

        }

        if (InnerThereisOpenMillPC(21, 22, 23, 11))  //11
        {
            if (InerThereisOpenMillPCCondition2(21, 20) && MillFoundBarwanjya[30])
            {
                return 99;
            }
            else if (InerThereisOpenMillPCCondition2(22, 14) && MillFoundBarwanjya[23])
            {
                return 100;
            }
            else if (InerThereisOpenMillPCCondition2(23, 24) && MillFoundBarwanjya[32])
            {
                return 101;
            }

        }

        if (InnerThereisOpenMillPC(23, 24, 17, 12))  //12
        {
            if (InerThereisOpenMillPCCondition2(23, 22) && MillFoundBarwanjya[31])
            {
                return 102;
            }
            else if (InerThereisOpenMillPCCondition2(24, 16) && MillFoundBarwanjya[24])
            {
                return 103;
            }
            else if (InerThereisOpenMillPCCondition2(17, 18) && MillFoundBarwanjya[29])
            {
                return 104;
            }

        }

        if (InnerThereisOpenMillPC(2, 10, 18, 13))  //13
        {
            if (InerThereisOpenMillPCCondition2(2, 1) && MillFoundBarwanjya[20])
            {
                return 105;
            }
            else if (InerThereisOpenMillPCCondition2(2, 3) && MillFoundBarwanjya[18])
            {
                return 106;
            }
            else if (InerThereisOpenMillPCCondition2(10, 9) && MillFoundBarwanjya[24])
            {
                return 107;
            }

            else if (InerThereisOpenMillPCCondition2(10, 11) && MillFoundBarwanjya[22])
            {
                return 108;
            }
            else if (InerThereisOpenMillPCCondition2(18, 17) && MillFoundBarwanjya[28])
            {
                return 109;
            }
            else if (InerThereisOpenMillPCCondition2(18, 19) && MillFoundBarwanjya[26])
            {
                return 110;
            }

        }

        if (InnerThereisOpenMillPC(4, 12, 20, 14))  //14
        {
            if (InerThereisOpenMillPCCondition2(4, 3) && MillFoundBarwanjya[17])
            {
                return 111;
            }
            else if (InerThereisOpenMillPCCondition2(4, 5) && MillFoundBarwanjya[19])
            {
                return 112;
            }
            else if (InerThereisOpenMillPCCondition2(12, 11) && MillFoundBarwanjya[21])
            {
                return 113;
            }
            else if (InerThereisOpenMillPCCondition2(12, 13) && MillFoundBarwanjya[23])
            {
                return 114;
            }
            else if (InerThereisOpenMillPCCondition2(20, 19) && MillFoundBarwanjya[25])
            {
                return 115;
            }
            else if (InerThereisOpenMillPCCondition2(20, 21) && MillFoundBarwanjya[27])
            {
                return 116;
            }
        }

        if (InnerThereisOpenMillPC(6, 14, 22, 15))  //15
        {
            if (InerThereisOpenMillPCCondition2(6, 5) && MillFoundBarwanjya[18])
            {
                return 117;
            }
            else if (InerThereisOpenMillPCCondition2(6, 7) && MillFoundBarwanjya[20])
            {
                return 118;
            }
            else if (InerThereisOpenMillPCCondition2(14, 13) && MillFoundBarwanjya[22])
            {
                return 119;
            }
            else if (InerThereisOpenMillPCCondition2(14, 15) && MillFoundBarwanjya[24])
            {
                return 120;
            }
            else if (InerThereisOpenMillPCCondition2(22, 21) && MillFoundBarwanjya[26])
            {
                return 121;
            }

            else if (InerThereisOpenMillPCCondition2(22, 23) && MillFoundBarwanjya[28])
            {
                return 122;
            }

        }

        if (InnerThereisOpenMillPC(8, 16, 24, 16))  //16
        {
            if (InerThereisOpenMillPCCondition2(8, 1) && MillFoundBarwanjya[17])
            {
                return 123;
            }
            else if (InerThereisOpenMillPCCondition2(8, 7) && MillFoundBarwanjya[19])
            {
                return 124;
            }
            else if (InerThereisOpenMillPCCondition2(16, 9) && MillFoundBarwanjya[21])
            {
                return 125;
            }
            else if (InerThereisOpenMillPCCondition2(16, 15) && MillFoundBarwanjya[23])
            {
                return 126;
            }

            else if (InerThereisOpenMillPCCondition2(24, 17) && MillFoundBarwanjya[25])
            {
                return 127;

            }
            else if (InerThereisOpenMillPCCondition2(24, 23) && MillFoundBarwanjya[27])
            {
                return 128;
            }


        }
        #endregion

        // Zero means no pattern of either player is on the board.
        return 0;


    }

    #endregion

    IEnumerator BrwinjeyaAnimation()
    {
        audioSrcLocal.PlayOneShot(BarwanjyaSFXLocal, MillSoundVolume);
        Instantiate(StarsGoBrwinjeya);
        BrwinjeyaGO.GetComponent<Animator>().SetBool("isShow", true);
        // The isShow flag goes back to false after this short wait, so the Animator sees a single
        // pulse.
        yield return new WaitForSeconds(0.01f);
        BrwinjeyaGO.GetComponent<Animator>().SetBool("isShow", false);

        // Each code maps to the neighbour place of its CheckBarwajya case: codes 1..40 mark even
        // places, such as 10 for code 2 and 4 for code 3.
        if (BrwyinjyaReturendValue == 1 || BrwyinjyaReturendValue == 65)
        {
            InnerBrwinjeaCheck(8);
        }
        else if (BrwyinjyaReturendValue == 2 || BrwyinjyaReturendValue == 66)
        {
            InnerBrwinjeaCheck(10);
        }
        else if (BrwyinjyaReturendValue == 3 || BrwyinjyaReturendValue == 67)
        {
            InnerBrwinjeaCheck(4);
        }
        else if (BrwyinjyaReturendValue == 4 || BrwyinjyaReturendValue == 68)
        {
            InnerBrwinjeaCheck(2);
        }
        else if (BrwyinjyaReturendValue == 5 || BrwyinjyaReturendValue == 69)
        {
            InnerBrwinjeaCheck(12);
        }
        else if (BrwyinjyaReturendValue == 6 || BrwyinjyaReturendValue == 70)
        {
            InnerBrwinjeaCheck(6);
        }
        else if (BrwyinjyaReturendValue == 7 || BrwyinjyaReturendValue == 71)
        {
            InnerBrwinjeaCheck(4);
        }
        else if (BrwyinjyaReturendValue == 8 || BrwyinjyaReturendValue == 72)
        {
            InnerBrwinjeaCheck(14);
        }
        else if (BrwyinjyaReturendValue == 9 || BrwyinjyaReturendValue == 73)
        {
            InnerBrwinjeaCheck(8);
        }
        else if (BrwyinjyaReturendValue == 10 || BrwyinjyaReturendValue == 74)
        {
            InnerBrwinjeaCheck(6);
        }
        else if (BrwyinjyaReturendValue == 11 || BrwyinjyaReturendValue == 75)
        {
            InnerBrwinjeaCheck(16);
        }
        else if (BrwyinjyaReturendValue == 12 || BrwyinjyaReturendValue == 76)
        {
            InnerBrwinjeaCheck(2);
        }
        else if (BrwyinjyaReturendValue == 13 || BrwyinjyaReturendValue == 77)
        {
            InnerBrwinjeaCheck(16);
        }
        else if (BrwyinjyaReturendValue == 14 || BrwyinjyaReturendValue == 78)
        {
            InnerBrwinjeaCheck(2);
        }
        else if (BrwyinjyaReturendValue == 15 || BrwyinjyaReturendValue == 79)
        {
            InnerBrwinjeaCheck(18);
        }
        else if (BrwyinjyaReturendValue == 16 || BrwyinjyaReturendValue == 80)
        {
            InnerBrwinjeaCheck(12);
        }
        else if (BrwyinjyaReturendValue == 17 || BrwyinjyaReturendValue == 81)
        {
            InnerBrwinjeaCheck(10);
        }
        else if (BrwyinjyaReturendValue == 18 || BrwyinjyaReturendValue == 82)
        {
            InnerBrwinjeaCheck(4);
        }
        else if (BrwyinjyaReturendValue == 19 || BrwyinjyaReturendValue == 83)
        {
            InnerBrwinjeaCheck(20);
        }
        else if (BrwyinjyaReturendValue == 20 || BrwyinjyaReturendValue == 84)
        {
            InnerBrwinjeaCheck(14);
        }
        else if (BrwyinjyaReturendValue == 21 || BrwyinjyaReturendValue == 85)
        {
            InnerBrwinjeaCheck(12);
        }
        else if (BrwyinjyaReturendValue == 22 || BrwyinjyaReturendValue == 86)
        {
            InnerBrwinjeaCheck(6);
        }
        else if (BrwyinjyaReturendValue == 23 || BrwyinjyaReturendValue == 87)
        {
            InnerBrwinjeaCheck(22);
        }
        else if (BrwyinjyaReturendValue == 24 || BrwyinjyaReturendValue == 88)
        {
            InnerBrwinjeaCheck(16);
        }
        else if (BrwyinjyaReturendValue == 25 || BrwyinjyaReturendValue == 89)
        {
            InnerBrwinjeaCheck(14);
        }
        else if (BrwyinjyaReturendValue == 26 || BrwyinjyaReturendValue == 90)
        {
            InnerBrwinjeaCheck(8);
        }
        else if (BrwyinjyaReturendValue == 27 || BrwyinjyaReturendValue == 91)
        {
            InnerBrwinjeaCheck(24);
        }
        else if (BrwyinjyaReturendValue == 28 || BrwyinjyaReturendValue == 92)
        {
            InnerBrwinjeaCheck(10);
        }
        else if (BrwyinjyaReturendValue == 29 || BrwyinjyaReturendValue == 93)
        {
            InnerBrwinjeaCheck(24);
        }
        else if (BrwyinjyaReturendValue == 30 || BrwyinjyaReturendValue == 94)
        {
            InnerBrwinjeaCheck(10);
        }
        else if (BrwyinjyaReturendValue == 31 || BrwyinjyaReturendValue == 95)
        {
            InnerBrwinjeaCheck(20);
        }
        else if (BrwyinjyaReturendValue == 32 || BrwyinjyaReturendValue == 96)
        {
            InnerBrwinjeaCheck(18);
        }
        else if (BrwyinjyaReturendValue == 33 || BrwyinjyaReturendValue == 97)
        {
            InnerBrwinjeaCheck(12);
        }
        else if (BrwyinjyaReturendValue == 34 || BrwyinjyaReturendValue == 98)
        {
            InnerBrwinjeaCheck(22);
        }
        else if (BrwyinjyaReturendValue == 35 || BrwyinjyaReturendValue == 99)
        {
            InnerBrwinjeaCheck(20);
        }
        else if (BrwyinjyaReturendValue == 36 || BrwyinjyaReturendValue == 100)
        {
            InnerBrwinjeaCheck(14);
        }
        else if (BrwyinjyaReturendValue == 37 || BrwyinjyaReturendValue == 101)
        {
            InnerBrwinjeaCheck(24);
        }
        else if (BrwyinjyaReturendValue == 38 || BrwyinjyaReturendValue == 102)
        {
            InnerBrwinjeaCheck(22);
        }
        else if (BrwyinjyaReturendValue == 39 || BrwyinjyaReturendValue == 103)
        {
            InnerBrwinjeaCheck(16);
        }
        else if (BrwyinjyaReturendValue == 40 || BrwyinjyaReturendValue == 104)
        {
            InnerBrwinjeaCheck(18);
        }
        else if (BrwyinjyaReturendValue == 41 || BrwyinjyaReturendValue == 105)
        {
            // Codes 41 to 64 come from the cross-line groups, so the marked stone stands on an odd
            // place; for example, code 41 marks place 1.
            InnerBrwinjeaCheck(1);
        }
        else if (BrwyinjyaReturendValue == 42 || BrwyinjyaReturendValue == 106)
        {
            InnerBrwinjeaCheck(3);
        }
        else if (BrwyinjyaReturendValue == 43 || BrwyinjyaReturendValue == 107)
        {
            InnerBrwinjeaCheck(9);
        }
        else if (BrwyinjyaReturendValue == 44 || BrwyinjyaReturendValue == 108)
        {
            InnerBrwinjeaCheck(11);
        }
        else if (BrwyinjyaReturendValue == 45 || BrwyinjyaReturendValue == 109)
        {
            InnerBrwinjeaCheck(17);
        }
        else if (BrwyinjyaReturendValue == 46 || BrwyinjyaReturendValue == 110)
        {
            InnerBrwinjeaCheck(19);
        }
        else if (BrwyinjyaReturendValue == 47 || BrwyinjyaReturendValue == 111)
        {
            InnerBrwinjeaCheck(3);
        }
        else if (BrwyinjyaReturendValue == 48 || BrwyinjyaReturendValue == 112)
        {
            InnerBrwinjeaCheck(5);
        }
        else if (BrwyinjyaReturendValue == 49 || BrwyinjyaReturendValue == 113)
        {
            InnerBrwinjeaCheck(11);
        }
        else if (BrwyinjyaReturendValue == 50 || BrwyinjyaReturendValue == 114)
        {
            InnerBrwinjeaCheck(13);
        }
        else if (BrwyinjyaReturendValue == 51 || BrwyinjyaReturendValue == 115)
        {
            InnerBrwinjeaCheck(19);
        }
        else if (BrwyinjyaReturendValue == 52 || BrwyinjyaReturendValue == 116)
        {
            InnerBrwinjeaCheck(21);
        }
        else if (BrwyinjyaReturendValue == 53 || BrwyinjyaReturendValue == 117)
        {
            InnerBrwinjeaCheck(5);
        }
        else if (BrwyinjyaReturendValue == 54 || BrwyinjyaReturendValue == 118)
        {
            InnerBrwinjeaCheck(7);
        }
        else if (BrwyinjyaReturendValue == 55 || BrwyinjyaReturendValue == 119)
        {
            InnerBrwinjeaCheck(13);
        }
        else if (BrwyinjyaReturendValue == 56 || BrwyinjyaReturendValue == 120)
        {
            InnerBrwinjeaCheck(15);
        }
        else if (BrwyinjyaReturendValue == 57 || BrwyinjyaReturendValue == 121)
        {
            InnerBrwinjeaCheck(21);
        }
        else if (BrwyinjyaReturendValue == 58 || BrwyinjyaReturendValue == 122)
        {
            InnerBrwinjeaCheck(23);
        }
        else if (BrwyinjyaReturendValue == 59 || BrwyinjyaReturendValue == 123)
        {
            InnerBrwinjeaCheck(1);
        }
        else if (BrwyinjyaReturendValue == 60 || BrwyinjyaReturendValue == 124)
        {
            InnerBrwinjeaCheck(7);
        }
        else if (BrwyinjyaReturendValue == 61 || BrwyinjyaReturendValue == 125)
        {
            InnerBrwinjeaCheck(9);
        }
        else if (BrwyinjyaReturendValue == 62 || BrwyinjyaReturendValue == 126)
        {
            InnerBrwinjeaCheck(15);
        }
        else if (BrwyinjyaReturendValue == 63 || BrwyinjyaReturendValue == 127)
        {
            InnerBrwinjeaCheck(17);

        }
        else if (BrwyinjyaReturendValue == 64 || BrwyinjyaReturendValue == 128)
        {
            InnerBrwinjeaCheck(23);
        }


    }

    #endregion


    /// <summary>
    /// True for 1 ≤ index &lt; length, the range every board array uses because slot 0 is left
    /// empty. For example, with PlacesKeys of length 25, 1..24 pass while 0 and 25 fail.
    /// </summary>
    private bool IsBoardIndex(int index, int length)
    {
        return index >= 1 && index < length;
    }
}
