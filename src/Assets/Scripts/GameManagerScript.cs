using UnityEngine;

// The game of two players taking turns on one phone (ChooseGameType.Level 0): the game of GameManagerLocal
// without the network. Both players' clicks are read on this device; the phases that read input or send RPCs
// (set, move, remove, the no-move loss) are replaced here, the rules (mills, removability, available places,
// Brwanjeya, changing turns, the end by two stones) are GameManagerLocal's.
public class GameManagerScript : GameManagerLocal
{
    void Awake()
    {
        // Scene 1 carries both managers: only the one for the chosen level runs.
        if (ChooseGameType.Level == 0)
        {
            ExpertComputerVSGameManager expert = GetComponent<ExpertComputerVSGameManager>();
            if (expert != null)
            {
                expert.enabled = false;
            }
        }
        else
        {
            enabled = false;
        }
    }

    public override void EndGamePhase()          // the end, shown by ShowManagerScript; no score on one phone
    {
    }

    public override void SetStonesFirstPhase()
    {
        int order = PlayerRole == 1 ? FirstPlayerStonesOrder : SocendPlayerStonesOrder;

        if (SmoothMovingPhase == 0 && order >= (PlayerRole == 1 ? 10 : 19))   // all his stones set: go moving
        {
            Phase = 1;
            return;
        }

        if (CourotinDone && SmoothMovingPhase == 0)
        {
            StonesGO[order].GetComponent<Animator>().SetBool("isClicked", true);          //show blink stones before setting

            if (Input.GetMouseButtonDown(0) && !showmanagerscript.SomeWindowsActiveNow)
            {
                RaycastHit myHit;
                if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out myHit) && myHit.collider.transform.tag == "StonePlaces")
                {
                    int place = int.Parse(myHit.collider.transform.name);
                    if (PlacesKeys[place] == 0 || PlacesKeys[place] == 3)  //if free
                    {
                        ChoosedPlace = myHit.collider.transform;
                        ChoosedStone = StonesGO[order];
                        ChoosedStone.GetComponent<Animator>().SetBool("isClicked", false);
                        ChoosedStone.name = ChoosedPlace.name;
                        PlacesKeys[place] = PlayerRole;
                        if (PlayerRole == 1)
                        {
                            FirstPlayerStonesOrder += 1;
                        }
                        else
                        {
                            SocendPlayerStonesOrder += 1;
                        }
                        StonesRemovableKeysModifyingFun();

                        GoToPhase5 = true;
                        SmoothMovingPhase = 1;
                    }
                }
            }
        }

        if (SmoothMovingPhase == 1)
        {
            SmoothMove(false);
        }
    }

    public override void SetStonePlacePhase()
    {
        ShowAvailabePlaces(int.Parse(ChoosedPlace4Available.transform.name));      //--->  Show Available Places

        if (Input.GetMouseButtonDown(0) && !showmanagerscript.SomeWindowsActiveNow && CourotinDone)
        {
            RaycastHit myHit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out myHit) && myHit.collider.transform.tag == "StonePlaces")
            {
                int place = int.Parse(myHit.collider.transform.name);
                if ((PlacesKeys[place] == 0 || PlacesKeys[place] == 3) && myHit.collider.GetComponent<SpriteRenderer>().color == Color.white) // if free and available
                {
                    PlacesKeys[place] = PlayerRole;
                    ChoosedStone.GetComponent<Animator>().SetBool("isClicked", false);   //---> stone choosing animation false
                    PlacesKeys[int.Parse(ChoosedPlace4Available.transform.name)] = 3;       //----> free the place how was
                    CheckMillKeysFun();

                    ChoosedPlace = myHit.collider.transform;           //---->   new place
                    SmoothMovingPhase = 1;
                }
            }
        }

        if (SmoothMovingPhase == 1)
        {
            SmoothMove(true);
        }
    }

    public override void RemovePhase()
    {
        ThereisMill = false;                                          //make ThereisMill flag 0 to go phase5 if no mill any more
        if (!ShowSignsOnce)
        {
            ShowRemoveSign();                                         // marks the stones he can take
            Check4RemoveOutBoard();                                   // or takes one from outside the board
        }

        if (Input.GetMouseButtonDown(0) && !showmanagerscript.SomeWindowsActiveNow && AfterRemoveCounter == 0)
        {
            RaycastHit myHit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out myHit))
            {
                RemoveStone(myHit.collider.gameObject);
            }
        }

        if (AfterRemoveCounter > 0.0001f)
        {
            SmoothMoveAfterRemove();
        }
    }

    void RemoveStone(GameObject Stone)             // takes the clicked stone if it is the other player's and may be taken
    {
        int place;
        int other = PlayerRole == 1 ? 2 : 1;
        if (!int.TryParse(Stone.name, out place) || place < 1 || place >= PlacesKeys.Length || PlacesKeys[place] != other)
        {
            return;
        }
        if (CheckForStones4RemoveOtherThanMillsStones() && !CheckStoneMillRemovable(place))   // not one in a mill while another is free
        {
            return;
        }

        ChoosedStone4Remove = Stone;
        if (PlayerRole == 1)
        {
            ChoosedPlace4Remove = SocendPlayerStones1STPlace[SocendPlayerTransformCounter];
            SocendPlayerTransformCounter++;
            Stone.GetComponent<SpriteRenderer>().sprite = SocendPlayerStoneAfterRemove;
            SocendPlayrStonesCounter--;
        }
        else
        {
            ChoosedPlace4Remove = FirstPlayerStones1STPlace[FirstPlayerTransformCounter];
            FirstPlayerTransformCounter++;
            Stone.GetComponent<SpriteRenderer>().sprite = FirstPlayerStoneAfterRemove;
            FirstPlayrStonesCounter--;
        }
        Stone.GetComponent<BoxCollider>().enabled = false;
        Stone.name = "OUT";
        Stone.transform.GetChild(1).gameObject.SetActive(false);      //remove Brwanjeya sign
        PlacesKeys[place] = 3;        //free the place
        CheckMillKeysFun();
        for (int i = 1; i < MillLines.Length; i++)
        {
            MillLines[i].GetComponent<SpriteRenderer>().color = Color.clear;
        }
        AfterRemoveCounter = 0.001f;   // start moving by flag
    }

    public override void CheckIfHeCanMove()            // once a turn: no move for him makes his loss
    {
        for (int i = 1; i < PlacesKeys.Length; i++)
        {
            if (PlacesKeys[i] == PlayerRole)
            {
                ShowAvailabePlaces(i);
            }
        }

        HeCanMove = false;
        for (int a = 1; a < PlacesGO.Length; a++)
        {
            if (PlacesGO[a].GetComponent<SpriteRenderer>().color == Color.white)
            {
                HeCanMove = true;
            }
            PlacesGO[a].GetComponent<SpriteRenderer>().color = Color.clear;
            PlacesGO[a].transform.GetChild(0).gameObject.SetActive(false);
        }
        if (!HeCanMove)
        {
            if (PlayerRole == 1)
            {
                FirstPlayrStonesCounter = 2;
            }
            else
            {
                SocendPlayrStonesCounter = 2;
            }
            NoMoves = true;
            Phase = 6;
        }
    }
}
