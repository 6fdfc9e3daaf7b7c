/*
 * Runs a computer-versus-human board game as a per-frame state machine. Awake randomly picks which
 * side the computer plays. Start sizes the board arrays, records where each stone starts, and
 * hides the place markers and mill lines. Update waits about one second, sets Phase to 0, then
 * calls one handler per Phase value each frame. Places are numbered 1 to 24 and stones 1 to 18,
 * leaving index 0 of these arrays unused. In the placing phase the human side places by mouse
 * click while the computer side calls its own chooser, and each placement is animated through
 * SmoothMove.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public partial class ExpertComputerVSGameManager : MonoBehaviour {
    #region Declaration
    public GameObject[] PlacesGO, StonesGO, MillLines;
    public Sprite FirstPlayerStoneAfterRemove, SocendPlayerStoneAfterRemove;
    /// <summary>
    /// Per-place state indexed by place number 1 to 24: 0 or 3 counts as empty, 1 is written when
    /// the first player's stone lands there, and slot 0 is set to -1.
    /// </summary>
    public int[] PlacesKeys;
    bool[] MillsKeys;
    bool[] MillFound;
    bool [] MillFoundBarwanjya;
    bool[] BarwanjyaKeys;
    /// <summary>
    /// Start positions of each side's stones, filled for indexes 1 to 9 only.
    /// </summary>
    Vector3[] FirstPlayerStones1STPlace, SocendPlayerStones1STPlace;
    GameObject ChoosedStone, ChoosedPlace4Available, ChoosedStone4Remove;
    public GameObject StarsGoBrwinjeya, BrwinjeyaGO;
    bool ThereisMill, EndRemoving, StartGameCounteronce, CourotinDone = true, HeCanMove, Finished;
    /// <summary>
    /// The first player's stones are StonesGO 1 to 9 and the second player's 10 to 18, so each
    /// order points at the next stone to place and reaches 10 or 19 once all nine are set.
    /// </summary>
    public int FirstPlayerStonesOrder = 1, SocendPlayerStonesOrder = 10, FirstPlayerTransformCounter = 1, SocendPlayerTransformCounter = 1;
    public int SmoothMovingPhase, PlayerRole,
        FirstPlayrStonesCounter = 9, SocendPlayrStonesCounter = 9,  Phase;
    float SmoothMoveCounter, AfterRemoveCounter;
    Transform ChoosedPlace;
    Vector3 ChoosedPlace4Remove;
    ShowManagerScript showmanagerscript;
    public int RandomValue = 1, RandomValueForSetting = 1;
    float StartGameCounter;
    bool SetFunOnce, GoToSmoothMoving, GoToPhase5=true, NoMoves, ShowSignsOnce;

    public int ValueReturned;
    public int From_P, To_p;
    public bool isMill;
    /// <summary>
    /// The last five board snapshots, newest in board, shifted down on every human placement.
    /// </summary>
    public string board, Oldboard , Oldboard2, Oldboard3, Oldboard4;

    bool DropOnce, MillsOnce;
    AudioSource audioSrc;
    public AudioClip StoneClickSFX;
    public AudioClip StoneDropSFX;
    public AudioClip OneMillSFX;
    public AudioClip BarwanjyaSFX;

    float MillSoundVolume = 0.3f, StoneDropSFXVolum = 0.7f, StoneClickSFXVolum = 0.3f;
    bool ScoreChanged;

    StandardEncryptor StandardEnctyptors;

    RaycastHit[] ChooseStonesHits, RemoveHits;
    int PlaceNo4Move, StoneNO4Move, OldPlaceKey, SwitchPriority = 1, forCounter = 1;
    bool SearchOutboardOnce, FinishRemove, EndSeaching;

    public int OpenMillsCounterPC, OpenMillsCounterHuman;
    public IEnumerable<Move> MovesList;
    int BrwyinjyaReturendValue;
    #endregion Declaration

    private void Awake() {        
        StandardEnctyptors = new StandardEncryptor();
        // The int overload of Random.Range excludes its maximum, so this yields 1 or 2.
        PlayerRole = UnityEngine.Random.Range(1, 3);
    }

    // Start is called before the first frame update
    void Start() {

        if (PlayerRole == 3) { //3 mans random problem
            PlayerRole = 2;
        }

        StartGameCounteronce = false;
        Phase = -1;
        StartGameCounter = 0;

        GameObject SMGO = GameObject.Find("ShowManager");
        showmanagerscript = SMGO.GetComponent<ShowManagerScript>();
        audioSrc = GetComponent<AudioSource>();

        PlacesKeys = new int[25];
        MillsKeys = new bool[25];
        MillFound = new bool[19];
        BarwanjyaKeys = new bool[330];
        MillFoundBarwanjya = new bool[35];
        FirstPlayerStones1STPlace = new Vector3[10];
        SocendPlayerStones1STPlace = new Vector3[10];

        //stone animation first positions
        for (int i = 1; i < FirstPlayerStones1STPlace.Length; i++) {
            // Index 0 is skipped here as in the other setup loops.
            FirstPlayerStones1STPlace[i] = StonesGO[i].transform.position;
        }
        for (int i = 1; i < SocendPlayerStones1STPlace.Length; i++) {
            // Adding 9 maps the second player's slots 1 to 9 onto stones 10 to 18.
            SocendPlayerStones1STPlace[i] = StonesGO[i + 9].transform.position;
        }

        for (int i = 1; i < PlacesGO.Length; i++) {
            PlacesGO[i].GetComponent<SpriteRenderer>().color = Color.clear;
            PlacesGO[i].transform.GetChild(0).gameObject.SetActive(false);
        }

        for (int i = 1; i < MillsKeys.Length; i++) {
            MillsKeys[i] = true;
        }

        for (int i = 1; i < MillFound.Length; i++) {
            MillFound[i] = false;
        }

        for (int i = 1; i < MillLines.Length; i++) {
            MillLines[i].GetComponent<SpriteRenderer>().color = Color.clear;
        }

        // Gives a value from 1 to 24 because the maximum is excluded.
        RandomValue = UnityEngine.Random.Range(1, 25);

        //Setting places keys
        PlacesKeys[0] = -1; // this cell will be empty

    }

    // Update is called once per frame
    void Update() {
        // Phase stays -1, which matches no case, until about one second of frame time has built
        // up, e.g. roughly 60 frames at 60 fps.
        if (StartGameCounter < 1f) {
            StartGameCounter += 1f * Time.deltaTime;
        }

        if (StartGameCounter >= 1f && !StartGameCounteronce) {
            Phase = 0;            
            StartGameCounteronce = true;
        }

        // NoMoves overrides whatever phase was set, every frame.
        if (NoMoves) {
            Phase = 6;
        }

        switch (Phase) {
            case 0:
                SetStonesFirstPhase();
                break;
            case 1:
                StoneChoosePhase();
                GetBoardState();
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

    void SetStonesFirstPhase() {

        #region animation
        // The next stone is highlighted only while no placement is animating; once the side's
        // order passes its last stone the game moves to Phase 1.
        if (CourotinDone) {

            if (PlayerRole == 1 && SmoothMovingPhase == 0) { //PC must override the following lines
                if (FirstPlayerStonesOrder < 10) {
                    StonesGO[FirstPlayerStonesOrder].GetComponent<Animator>().SetBool("isClicked", true);
                } else {
                    Phase = 1;
                }


            } else if (PlayerRole == 2 && SmoothMovingPhase == 0) {
                if (SocendPlayerStonesOrder < 19) {
                    StonesGO[SocendPlayerStonesOrder].GetComponent<Animator>().SetBool("isClicked", true);
                } else {
                    Phase = 1;
                }
            }
        }
        #endregion animation

        if (PlayerRole == 1) {//PC must override the following lines
            #region mouseClicked
            if (Input.GetMouseButtonDown(0) && CourotinDone) {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit))
                    if (hit.collider.transform.tag == "StonePlaces") {

                        // Uses the same empty test as IsEmptyPlace; the place object's name must
                        // parse as an int, or int.Parse throws.
                        if (PlacesKeys[int.Parse(hit.collider.transform.name)] == 0 || PlacesKeys[int.Parse(hit.collider.transform.name)] == 3) {


                            // The oldest snapshot drops out before the current board is stored.
                            Oldboard4 = Oldboard3;
                            Oldboard3 = Oldboard2;
                            Oldboard2 = Oldboard;
                            Oldboard = board;

                            board = GetBoardState();

                            ChoosedPlace = hit.collider.transform;

                            ChoosedStone = StonesGO[FirstPlayerStonesOrder].gameObject;
                            StonesGO[FirstPlayerStonesOrder].GetComponent<Animator>().SetBool("isClicked", false);
                            // A stone's name holds its place number, so From_P is read before the
                            // rename and To_p after; e.g. dropping onto place "17" gives To_p 17.
                            From_P = int.Parse(StonesGO[FirstPlayerStonesOrder].transform.name);

                            StonesGO[FirstPlayerStonesOrder].transform.name = hit.collider.transform.name;

                            To_p = int.Parse(StonesGO[FirstPlayerStonesOrder].transform.name);

                            // Marking the place before the move animates stops a second click from
                            // picking it again.
                            PlacesKeys[int.Parse(hit.collider.transform.name)] = 1; //order stone is in the place

                            // Advances to the next stone, which is highlighted once
                            // SmoothMovingPhase returns to 0.
                            FirstPlayerStonesOrder += 1;
                            GoToPhase5 = true;
                            StonesRemovableKeysModifyingFun();
                            // Hands control to SmoothMove below, which also blocks the highlight
                            // block above.
                            SmoothMovingPhase = 1;
                        }
                    }
            }
            #endregion mouseClicked

        }
        else if (PlayerRole == 2) {// PC
            // Called every frame until SetFunOnce becomes true.
            if (!SetFunOnce) {
                ComChooseStone4Set();
            }
        }


        // Runs each frame for both roles while a placement is in flight.
        if (SmoothMovingPhase == 1) {
            SmoothMove(false);
        }

    }

    /// <summary>
    /// Treats codes 0 and 3 as free, matching the click check in SetStonesFirstPhase.
    /// </summary>
    bool IsEmptyPlace(int PlaceNo) {
        if (PlacesKeys[PlaceNo] == 0 || PlacesKeys[PlaceNo] == 3) {
            return true;
        } else {
            return false;
        }
    }
}
