/*
 * Provides the board-reading helpers a computer opponent uses to place and move stones on a
 * 24-place board made of three eight-place rings. In PlacesKeys[n], 0 or 3 means the place is
 * free, 1 marks one side, and 2 marks the side counted in OpenMillsCounterPC. A hand-written
 * adjacency table links each place to its neighbours, and sixteen three-place lines, checked
 * against MillFound, are searched for two-of-three "open" lines or for corners that would start
 * two such lines at once. The move helpers call ShowAvailabePlaces, take the first place whose
 * sprite is white, rewrite PlacesKeys and set GoToSmoothMoving, so ChoosedStone, ChoosedPlace and
 * the sprite colours are state they share. JsonSave and GetDB store and look up board histories
 * through DataService on Moves.db.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Facebook.Unity;
using LitJson;
using UnityEngine.Networking;

public partial class ExpertComputerVSGameManager : MonoBehaviour
{
    // -------------------------------------

    bool IsThereNearbyStone4Other(int PlaceNo)
    {
        // Adjacency table: the outer ring is 1–8, the middle ring 9–16 and the inner ring 17–24.
        // Each place links to the places before and after it in its ring, with 8 wrapping to 1, 16
        // to 9 and 24 to 17. Even places also link across rings: 2–10–18, 4–12–20, 6–14–22 and
        // 8–16–24. The method returns true when any neighbour holds 1; for example, place 10
        // checks 9, 2, 11 and 18. Numbers outside 1–24 fall through to false.
        switch (PlaceNo)
        {

            // Odd places are ring corners with only two neighbours, so their last two slots are
            // passed as 0.
            case 1:
                if (InnerNearByStone4Other(2, 8, 0, 0))
                    return true;
                break;
            case 2:
                if (InnerNearByStone4Other(1, 3, 10, 0))
                    return true;
                break;
            case 3:
                if (InnerNearByStone4Other(2, 4, 0, 0))
                    return true;
                break;
            case 4:
                if (InnerNearByStone4Other(3, 12, 5, 0))
                    return true;
                break;
            case 5:
                if (InnerNearByStone4Other(4, 6, 0, 0))
                    return true;
                break;
            case 6:
                if (InnerNearByStone4Other(5, 7, 14, 0))
                    return true;
                break;
            case 7:
                if (InnerNearByStone4Other(6, 8, 0, 0))
                    return true;
                break;
            case 8:
                if (InnerNearByStone4Other(1, 7, 16, 0))
                    return true; break;
            case 9:
                if (InnerNearByStone4Other(10, 16, 0, 0))
                    return true;
                break;
            case 10:
                if (InnerNearByStone4Other(9, 2, 11, 18))
                    return true; break;
            case 11:
                if (InnerNearByStone4Other(10, 12, 0, 0))
                    return true; break;
            case 12:
                if (InnerNearByStone4Other(11, 4, 20, 13)) return true;
                break;
            case 13:
                if (InnerNearByStone4Other(12, 14, 0, 0))
                    return true;
                break;
            case 14:
                if (InnerNearByStone4Other(13, 6, 22, 15))
                    return true;
                break;
            case 15:
                if (InnerNearByStone4Other(14, 16, 0, 0))
                    return true; break;
            case 16:
                if (InnerNearByStone4Other(24, 9, 15, 8))
                    return true; break;
            case 17:
                if (InnerNearByStone4Other(18, 24, 0, 0))
                    return true; break;
            case 18:
                if (InnerNearByStone4Other(17, 19, 10, 0))
                    return true; break;
            case 19:
                if (InnerNearByStone4Other(18, 20, 0, 0))
                    return true; break;
            case 20:
                if (InnerNearByStone4Other(19, 21, 12, 0))
                    return true; break;
            case 21:
                if (InnerNearByStone4Other(20, 22, 0, 0))
                    return true; break;
            case 22:
                if (InnerNearByStone4Other(21, 14, 23, 0))
                    return true; break;
            case 23:
                if (InnerNearByStone4Other(22, 24, 0, 0))
                    return true; break;
            case 24:
                if (InnerNearByStone4Other(17, 16, 23, 0))
                    return true; break;
        }

        return false;
    }
    /// <summary>
    /// All four slots are read, including PlacesKeys[0] wherever a caller passed 0 as padding, so
    /// the value stored at index 0 takes part in every test.
    /// </summary>
    private bool InnerNearByStone4Other(int FirstPlace, int SocendPlace, int ThirdPlace, int FourthPlace)
    {
        if (PlacesKeys[FirstPlace] == 1 || PlacesKeys[SocendPlace] == 1 || PlacesKeys[ThirdPlace] == 1 || PlacesKeys[FourthPlace] == 1)
            return true;
        return false;
    }


    /// <summary>
    /// Uses the same adjacency table as IsThereNearbyStone4Other, but asks whether the stone at
    /// PlaceNo has at least one neighbour it could step into.
    /// </summary>
    bool IsThisStoneCanMove(int PlaceNo)
    {
        switch (PlaceNo)
        {

            case 1:
                if (InnerThisStoneCanMove(2, 8, 0, 0))
                    return true;
                break;
            case 2:
                if (InnerThisStoneCanMove(1, 3, 10, 0))
                    return true;
                break;
            case 3:
                if (InnerThisStoneCanMove(2, 4, 0, 0))
                    return true;
                break;
            case 4:
                if (InnerThisStoneCanMove(3, 12, 5, 0))
                    return true;
                break;
            case 5:
                if (InnerThisStoneCanMove(4, 6, 0, 0))
                    return true;
                break;
            case 6:
                if (InnerThisStoneCanMove(5, 7, 14, 0))
                    return true;
                break;
            case 7:
                if (InnerThisStoneCanMove(6, 8, 0, 0))
                    return true;
                break;
            case 8:
                if (InnerThisStoneCanMove(1, 7, 16, 0))
                    return true; break;
            case 9:
                if (InnerThisStoneCanMove(10, 16, 0, 0))
                    return true;
                break;
            case 10:
                if (InnerThisStoneCanMove(9, 2, 11, 18))
                    return true; break;
            case 11:
                if (InnerThisStoneCanMove(10, 12, 0, 0))
                    return true; break;
            case 12:
                if (InnerThisStoneCanMove(11, 4, 20, 13)) return true;
                break;
            case 13:
                if (InnerThisStoneCanMove(12, 14, 0, 0))
                    return true;
                break;
            case 14:
                if (InnerThisStoneCanMove(13, 6, 22, 15))
                    return true;
                break;
            case 15:
                if (InnerThisStoneCanMove(14, 16, 0, 0))
                    return true; break;
            case 16:
                if (InnerThisStoneCanMove(24, 9, 15, 8))
                    return true; break;
            case 17:
                if (InnerThisStoneCanMove(18, 24, 0, 0))
                    return true; break;
            case 18:
                if (InnerThisStoneCanMove(17, 19, 10, 0))
                    return true; break;
            case 19:
                if (InnerThisStoneCanMove(18, 20, 0, 0))
                    return true; break;
            case 20:
                if (InnerThisStoneCanMove(19, 21, 12, 0))
                    return true; break;
            case 21:
                if (InnerThisStoneCanMove(20, 22, 0, 0))
                    return true; break;
            case 22:
                if (InnerThisStoneCanMove(21, 14, 23, 0))
                    return true; break;
            case 23:
                if (InnerThisStoneCanMove(22, 24, 0, 0))
                    return true; break;
            case 24:
                if (InnerThisStoneCanMove(17, 16, 23, 0))
                    return true; break;
        }

        return false;
    }
    /// <summary>
    /// A neighbour counts as free when it holds 0 or 3, while 1 and 2 both block. Padding slots
    /// read PlacesKeys[0], as in InnerNearByStone4Other.
    /// </summary>
    private bool InnerThisStoneCanMove(int FirstPlace, int SocendPlace, int ThirdPlace, int FourthPlace)
    {
        if (PlacesKeys[FirstPlace] == 0 || PlacesKeys[SocendPlace] == 0 || PlacesKeys[ThirdPlace] == 0 || PlacesKeys[FourthPlace] == 0 || PlacesKeys[FirstPlace] == 3 || PlacesKeys[SocendPlace] == 3 || PlacesKeys[ThirdPlace] == 3 || PlacesKeys[FourthPlace] == 3)
            return true;
        return false;
    }

    // -------------------------------------



    private int InnerFunOpenMills4Clossing(int MillFoundNO, int StartedLoopValue, int EndLoopValue)
    {
        // Moves a stone out of the already formed line MillFoundNO, whose places run from
        // StartedLoopValue to EndLoopValue, so it can later step back and form the line again. It
        // runs only while that line is marked in MillFound, its first place holds 2 and no smooth
        // move is pending. It returns 1 after choosing a move, or 0 when nothing fits.
        if (MillFound[MillFoundNO] && PlacesKeys[StartedLoopValue] == 2 && !GoToSmoothMoving)
        {
            // Places are tried in ascending order, and a place is skipped while any of its
            // neighbours holds 1.
            for (int i = StartedLoopValue; i <= EndLoopValue; i++)
            {
                if (!IsThereNearbyStone4Other(i))
                {
                    // After ShowAvailabePlaces(i), the inner loop takes the lowest-numbered place
                    // whose sprite colour is exactly Color.white as the target.
                    ShowAvailabePlaces(i);

                    for (int j = 1; j < PlacesGO.Length; j++)
                    {
                        if (PlacesGO[j].GetComponent<SpriteRenderer>().color == Color.white)
                        {
                            ChoosedPlace = PlacesGO[j].transform;
                            for (int index = 1; index < StonesGO.Length; index++)
                            {
                                // Stones are matched by a GameObject name equal to the place
                                // number, so the stone on place 5 is named "5". If no name
                                // matches, ChoosedStone keeps its earlier value.
                                if (StonesGO[index].name == i.ToString())
                                {
                                    ChoosedStone = StonesGO[index].gameObject;
                                    break;
                                }
                            }

                            // The vacated place becomes 3 rather than 0, and every check in this
                            // class treats 3 as free, just like 0. PlacesKeys changes now, while
                            // the visible move is only requested through GoToSmoothMoving.
                            PlacesKeys[i] = 3;
                            PlacesKeys[j] = 2;
                            ClearAvailabePlaces();

                            // Because the guard at the top tests GoToSmoothMoving, this method
                            // does nothing further until the flag is cleared again.
                            GoToSmoothMoving = true;
                            return 1;
                        }
                    }
                }
            }
        }

        // Reached when nothing was chosen; it clears any marks that ShowAvailabePlaces left on
        // places that had no white target.
        ClearAvailabePlaces();

        return 0;
    }


    /// <summary>
    /// Resets every place from index 1 upward: its sprite colour becomes Color.clear, so none of
    /// them passes the white test afterwards, and its first child is hidden. Element 0 of PlacesGO
    /// is never touched.
    /// </summary>
    private void ClearAvailabePlaces()
    {

        for (int j = 1; j < PlacesGO.Length; j++)
        {
            PlacesGO[j].GetComponent<SpriteRenderer>().color = Color.clear;

            PlacesGO[j].transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Single-stone form of InnerFunOpenMills4Clossing. It moves the stone at StupidInt out of the
    /// formed line MillNo when that place holds 2, has no neighbour holding 1 and has a free
    /// neighbour according to IsThisStoneCanMove. Unlike the ranged form, it does not test
    /// GoToSmoothMoving. It returns 1 with ChoosedStone, ChoosedPlace and PlacesKeys updated,
    /// otherwise 0.
    /// </summary>
    private int InnerFunOpenMills4ClossingStupidMills(int MillNo, int StupidInt)
    {
        if (MillFound[MillNo] && PlacesKeys[StupidInt] == 2 && !IsThereNearbyStone4Other(StupidInt) && IsThisStoneCanMove(StupidInt))
        {
            ShowAvailabePlaces(StupidInt);
            for (int j = 1; j < PlacesGO.Length; j++)
            {
                if (PlacesGO[j].GetComponent<SpriteRenderer>().color == Color.white)
                {
                    ChoosedPlace = PlacesGO[j].transform;
                    for (int index = 1; index < StonesGO.Length; index++)
                    {
                        if (StonesGO[index].name == StupidInt.ToString())
                        {
                            ChoosedStone = StonesGO[index].gameObject;
                            break;
                        }
                    }

                    // Same bookkeeping as the ranged form: the old place becomes 3 and the target
                    // becomes 2.
                    PlacesKeys[StupidInt] = 3;
                    PlacesKeys[j] = 2;

                    ClearAvailabePlaces();

                    GoToSmoothMoving = true;
                    return 1;
                }
            }
        }
        // Marks are cleared on every path that returns 0, including when the guard failed and
        // nothing was shown.
        ClearAvailabePlaces();

        return 0;
    }


    // --------------------------------------

    private bool InnerCheckSpecial4MINE(int FirstNo1ST, int SocendNo1ST, int FirstNo2ND, int SocendNo2ND, int MillFoundNo1ST, int MillFoundNo2ND, int TargetINT)
    {
        // True when placing at TargetINT would give the 2 side two open lines at once. The first
        // pair lies on line MillFoundNo1ST and the second on MillFoundNo2ND; each pair must hold
        // at least one 2, neither line may be formed, none of the five places may hold 1, and the
        // target must hold 0 or 3. For example, with pairs (3,4) and (7,6) and target 5, a 2 on 4
        // and a 2 on 6 with 3, 5 and 7 free returns true, because 5 is the corner shared by 3-4-5
        // and 5-6-7.
        if (PlacesKeys[FirstNo1ST] == 2 || PlacesKeys[SocendNo1ST] == 2)
        {
            if (PlacesKeys[FirstNo2ND] == 2 || PlacesKeys[SocendNo2ND] == 2)
            {
                if (!MillFound[MillFoundNo1ST] && !MillFound[MillFoundNo2ND])
                {
                    if (PlacesKeys[FirstNo1ST] != 1 && PlacesKeys[SocendNo1ST] != 1 && PlacesKeys[FirstNo2ND] != 1 && PlacesKeys[SocendNo2ND] != 1 && PlacesKeys[TargetINT] != 1)
                    {
                        if (PlacesKeys[TargetINT] == 0 || PlacesKeys[TargetINT] == 3)
                        {
                            return true;
                        }

                    }

                }
            }


        }

        return false;
    }


    /// <summary>
    /// Mirror of InnerCheckSpecial4MINE with the roles of 1 and 2 swapped: it reports a free corner
    /// where the 1 side would start two lines at once.
    /// </summary>
    private bool InnerCheckSpecial4OTHER(int FirstNo1ST, int SocendNo1ST, int FirstNo2ND, int SocendNo2ND, int MillFoundNo1ST, int MillFoundNo2ND, int TargetINT)
    {
        if (PlacesKeys[FirstNo1ST] == 1 || PlacesKeys[SocendNo1ST] == 1)
        {
            if (PlacesKeys[FirstNo2ND] == 1 || PlacesKeys[SocendNo2ND] == 1)
            {
                if (!MillFound[MillFoundNo1ST] && !MillFound[MillFoundNo2ND])
                {
                    if (PlacesKeys[FirstNo1ST] != 2 && PlacesKeys[SocendNo1ST] != 2 && PlacesKeys[FirstNo2ND] != 2 && PlacesKeys[SocendNo2ND] != 2 && PlacesKeys[TargetINT] != 2)
                    {
                        if (PlacesKeys[TargetINT] == 0 || PlacesKeys[TargetINT] == 3)
                        {
                            return true;
                        }

                    }

                }
            }


        }

        return false;
    }

    /// <summary>
    /// Tries the twelve ring corners in a fixed order and returns the first that passes. The order
    /// is 5, 7, 3, 1 on the outer ring, then 11, 13, 15, 9, then 19, 21, 23, 17. Each corner is
    /// tested with the two ring sides that meet there and their MillFound numbers. A result of 0
    /// means none, since 0 is not a board place.
    /// </summary>
    private int CheckSpecial4MINE()
    {
        //1
        if (InnerCheckSpecial4MINE(3, 4, 7, 6, 2, 3, 5))
            return 5;
        //2
        if (InnerCheckSpecial4MINE(1, 8, 6, 5, 3, 4, 7))
            return 7;
        //3
        if (InnerCheckSpecial4MINE(1, 2, 4, 5, 1, 2, 3))
            return 3;
        //4
        if (InnerCheckSpecial4MINE(2, 3, 8, 7, 1, 4, 1))
            return 1;
        //5
        if (InnerCheckSpecial4MINE(9, 10, 12, 13, 5, 6, 11))
            return 11;
        //6
        if (InnerCheckSpecial4MINE(11, 12, 14, 15, 6, 7, 13))
            return 13;
        //7
        if (InnerCheckSpecial4MINE(9, 16, 13, 14, 7, 8, 15))
            return 15;
        //8
        if (InnerCheckSpecial4MINE(10, 11, 16, 15, 5, 8, 9))
            return 9;
        //9
        if (InnerCheckSpecial4MINE(17, 18, 20, 21, 9, 10, 19))
            return 19;
        //10
        if (InnerCheckSpecial4MINE(19, 20, 22, 23, 10, 11, 21))
            return 21;
        //11
        if (InnerCheckSpecial4MINE(17, 24, 21, 22, 12, 11, 23))
            return 23;
        //12
        if (InnerCheckSpecial4MINE(18, 19, 24, 23, 12, 9, 17))
            return 17;
        return 0;
    }

    /// <summary>
    /// Uses the same corner order and tables as CheckSpecial4MINE, applied to stones of value 1,
    /// and returns the corner or 0.
    /// </summary>
    private int CheckSpecial4OTHER()
    {
        //1
        if (InnerCheckSpecial4OTHER(3, 4, 7, 6, 2, 3, 5))
            return 5;
        //2
        if (InnerCheckSpecial4OTHER(1, 8, 6, 5, 3, 4, 7))
            return 7;
        //3
        if (InnerCheckSpecial4OTHER(1, 2, 4, 5, 1, 2, 3))
            return 3;
        //4
        if (InnerCheckSpecial4OTHER(2, 3, 8, 7, 1, 4, 1))
            return 1;
        //5
        if (InnerCheckSpecial4OTHER(9, 10, 12, 13, 5, 6, 11))
            return 11;
        //6
        if (InnerCheckSpecial4OTHER(11, 12, 14, 15, 6, 7, 13))
            return 13;
        //7
        if (InnerCheckSpecial4OTHER(9, 16, 13, 14, 7, 8, 15))
            return 15;
        //8
        if (InnerCheckSpecial4OTHER(10, 11, 16, 15, 5, 8, 9))
            return 9;
        //9
        if (InnerCheckSpecial4OTHER(17, 18, 20, 21, 9, 10, 19))
            return 19;
        //10
        if (InnerCheckSpecial4OTHER(19, 20, 22, 23, 10, 11, 21))
            return 21;
        //11
        if (InnerCheckSpecial4OTHER(17, 24, 21, 22, 12, 11, 23))
            return 23;
        //12
        if (InnerCheckSpecial4OTHER(18, 19, 24, 23, 12, 9, 17))
            return 17;
        return 0;
    }



    private int SetStoneOnOpenMill4MINE()
    {
        if (FindOpenMill4Set4MINE() == 1)
        {
            for (int i = 1; i <= 3; i++)
            {
                if (PlacesKeys[i] != 2)
                {
                    return i;
                }
            }
        }
        else if (FindOpenMill4Set4MINE() == 2)
        {
            for (int i = 3; i <= 5; i++)
            {
                if (PlacesKeys[i] != 2)
                {
                    return i;
                }
            }
        }
        else if (FindOpenMill4Set4MINE() == 3)
        {
            for (int i = 5; i <= 7; i++)
            {
                if (PlacesKeys[i] != 2)
                {
                    return i;
                }
            }
        }
        else if (FindOpenMill4Set4MINE() == 4)
        {
            if (PlacesKeys[7] != 2)
            {
                return 7;
            }
            if (PlacesKeys[8] != 2)
            {
                return 8;
            }
            if (PlacesKeys[1] != 2)
            {
                return 1;
            }
        }
        else if (FindOpenMill4Set4MINE() == 5)
        {
            for (int i = 9; i <= 11; i++)
            {
                if (PlacesKeys[i] != 2)
                {
                    return i;
                }
            }
        }
        else if (FindOpenMill4Set4MINE() == 6)
        {
            for (int i = 11; i <= 13; i++)
            {
                if (PlacesKeys[i] != 2)
                {
                    return i;
                }
            }
        }
        else if (FindOpenMill4Set4MINE() == 7)
        {
            for (int i = 13; i <= 15; i++)
            {
                if (PlacesKeys[i] != 2)
                {
                    return i;
                }
            }
        }

        else if (FindOpenMill4Set4MINE() == 8)
        {
            if (PlacesKeys[15] != 2)
            {
                return 15;
            }
            if (PlacesKeys[16] != 2)
            {
                return 16;
            }
            if (PlacesKeys[9] != 2)
            {
                return 9;
            }

        }
        else if (FindOpenMill4Set4MINE() == 9)
        {
            for (int i = 17; i <= 19; i++)
            {
                if (PlacesKeys[i] != 2)
                {
                    return i;
                }
            }
        }
        else if (FindOpenMill4Set4MINE() == 10)
        {
            for (int i = 19; i <= 21; i++)
            {
                if (PlacesKeys[i] != 2)
                {
                    return i;
                }
            }
        }
        else if (FindOpenMill4Set4MINE() == 11)
        {
            for (int i = 21; i <= 23; i++)
            {
                if (PlacesKeys[i] != 2)
                {
                    return i;
                }
            }
        }
        else if (FindOpenMill4Set4MINE() == 12)
        {
            if (PlacesKeys[23] != 2)
            {
                return 23;
            }
            if (PlacesKeys[24] != 2)
            {
                return 24;
            }
            if (PlacesKeys[17] != 2)
            {
                return 17;
            }
        }
        else if (FindOpenMill4Set4MINE() == 13)
        {
            if (PlacesKeys[2] != 2)
            {
                return 2;
            }
            if (PlacesKeys[10] != 2)
            {
                return 10;
            }
            if (PlacesKeys[18] != 2)
            {
                return 18;
            }
        }
        else if (FindOpenMill4Set4MINE() == 14)
        {
            if (PlacesKeys[4] != 2)
            {
                return 4;
            }
            if (PlacesKeys[12] != 2)
            {
                return 12;
            }
            if (PlacesKeys[20] != 2)
            {
                return 20;
            }
        }
        else if (FindOpenMill4Set4MINE() == 15)
        {
            if (PlacesKeys[6] != 2)
            {
                return 6;
            }
            if (PlacesKeys[14] != 2)
            {
                return 14;
            }
            if (PlacesKeys[22] != 2)
            {
                return 22;
            }
        }
        else if (FindOpenMill4Set4MINE() == 16)
        {
            if (PlacesKeys[8] != 2)
            {
                return 8;
            }
            if (PlacesKeys[16] != 2)
            {
                return 16;
            }
            if (PlacesKeys[24] != 2)
            {
                return 24;
            }
        }

        return 0;
    }


    /// <summary>
    /// Same as SetStoneOnOpenMill4MINE but for the 1 side, returning the first place in the open
    /// line that does not hold 1. The branches are separate ifs instead of else-ifs; since
    /// FindOpenMill4Set4OTHER gives the same number each time, at most one branch matches.
    /// </summary>
    private int SetStoneOnOpenMill4OTHER()
    {
        if (FindOpenMill4Set4OTHER() == 1)
        {
            for (int i = 1; i <= 3; i++)
            {
                if (PlacesKeys[i] != 1)
                {
                    return i;
                }
            }
        }
        if (FindOpenMill4Set4OTHER() == 2)
        {
            for (int i = 3; i <= 5; i++)
            {
                if (PlacesKeys[i] != 1)
                {
                    return i;
                }
            }
        }
        if (FindOpenMill4Set4OTHER() == 3)
        {
            for (int i = 5; i <= 7; i++)
            {
                if (PlacesKeys[i] != 1)
                {
                    return i;
                }
            }
        }
        if (FindOpenMill4Set4OTHER() == 4)
        {
            if (PlacesKeys[7] != 1)
            {
                return 7;
            }
            if (PlacesKeys[8] != 1)
            {
                return 8;
            }
            if (PlacesKeys[1] != 1)
            {
                return 1;
            }
        }
        if (FindOpenMill4Set4OTHER() == 5)
        {
            for (int i = 9; i <= 11; i++)
            {
                if (PlacesKeys[i] != 1)
                {
                    return i;
                }
            }
        }
        if (FindOpenMill4Set4OTHER() == 6)
        {
            for (int i = 11; i <= 13; i++)
            {
                if (PlacesKeys[i] != 1)
                {
                    return i;
                }
            }
        }
        if (FindOpenMill4Set4OTHER() == 7)
        {
            for (int i = 13; i <= 15; i++)
            {
                if (PlacesKeys[i] != 1)
                {
                    return i;
                }
            }
        }

        if (FindOpenMill4Set4OTHER() == 8)
        {
            if (PlacesKeys[15] != 1)
            {
                return 15;
            }
            if (PlacesKeys[16] != 1)
            {
                return 16;
            }
            if (PlacesKeys[9] != 1)
            {
                return 9;
            }

        }
        if (FindOpenMill4Set4OTHER() == 9)
        {
            for (int i = 17; i <= 19; i++)
            {
                if (PlacesKeys[i] != 1)
                {
                    return i;
                }
            }
        }
        if (FindOpenMill4Set4OTHER() == 10)
        {
            for (int i = 19; i <= 21; i++)
            {
                if (PlacesKeys[i] != 1)
                {
                    return i;
                }
            }
        }
        if (FindOpenMill4Set4OTHER() == 11)
        {
            for (int i = 21; i <= 23; i++)
            {
                if (PlacesKeys[i] != 1)
                {
                    return i;
                }
            }
        }
        if (FindOpenMill4Set4OTHER() == 12)
        {
            if (PlacesKeys[23] != 1)
            {
                return 23;
            }
            if (PlacesKeys[24] != 1)
            {
                return 24;
            }
            if (PlacesKeys[17] != 1)
            {
                return 17;
            }
        }
        if (FindOpenMill4Set4OTHER() == 13)
        {
            if (PlacesKeys[2] != 1)
            {
                return 2;
            }
            if (PlacesKeys[10] != 1)
            {
                return 10;
            }
            if (PlacesKeys[18] != 1)
            {
                return 18;
            }
        }
        if (FindOpenMill4Set4OTHER() == 14)
        {
            if (PlacesKeys[4] != 1)
            {
                return 4;
            }
            if (PlacesKeys[12] != 1)
            {
                return 12;
            }
            if (PlacesKeys[20] != 1)
            {
                return 20;
            }
        }
        if (FindOpenMill4Set4OTHER() == 15)
        {
            if (PlacesKeys[6] != 1)
            {
                return 6;
            }
            if (PlacesKeys[14] != 1)
            {
                return 14;
            }
            if (PlacesKeys[22] != 1)
            {
                return 22;
            }
        }
        if (FindOpenMill4Set4OTHER() == 16)
        {
            if (PlacesKeys[8] != 1)
            {
                return 8;
            }
            if (PlacesKeys[16] != 1)
            {
                return 16;
            }
            if (PlacesKeys[24] != 1)
            {
                return 24;
            }

        }

        return 0;
    }

    /// <summary>
    /// True when at least two of the three places hold 2, none holds 1 and MillFound is false for
    /// the line. With exactly two 2s, the remaining place therefore holds 0 or 3. The last
    /// parameter is the line's index into MillFound.
    /// </summary>
    bool InnerFindOpenMill4SetMine(int FirstPlaceKeyNo, int SocendPlaceKeyNo, int ThirdPlaceKeyNo, int MillsKeysNoAndMillFoundNo)
    {
        if ((PlacesKeys[FirstPlaceKeyNo] == 2 && PlacesKeys[SocendPlaceKeyNo] == 2)
            || (PlacesKeys[FirstPlaceKeyNo] == 2 && PlacesKeys[ThirdPlaceKeyNo] == 2)
            || (PlacesKeys[SocendPlaceKeyNo] == 2 && PlacesKeys[ThirdPlaceKeyNo] == 2))
        {
            if (!MillFound[MillsKeysNoAndMillFoundNo])
            {
                if (PlacesKeys[FirstPlaceKeyNo] != 1 && PlacesKeys[SocendPlaceKeyNo] != 1 && PlacesKeys[ThirdPlaceKeyNo] != 1)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Mirror for the 1 side: at least two places hold 1, none holds 2, and the line is not yet
    /// marked in MillFound.
    /// </summary>
    bool InnerFindOpenMill4SetOther(int FirstPlaceKeyNo, int SocendPlaceKeyNo, int ThirdPlaceKeyNo, int MillsKeysNoAndMillFoundNo)
    {
        if ((PlacesKeys[FirstPlaceKeyNo] == 1 && PlacesKeys[SocendPlaceKeyNo] == 1)
            || (PlacesKeys[FirstPlaceKeyNo] == 1 && PlacesKeys[ThirdPlaceKeyNo] == 1)
            || (PlacesKeys[SocendPlaceKeyNo] == 1 && PlacesKeys[ThirdPlaceKeyNo] == 1))
        {
            if (!MillFound[MillsKeysNoAndMillFoundNo])
            {
                if (PlacesKeys[FirstPlaceKeyNo] != 2 && PlacesKeys[SocendPlaceKeyNo] != 2 && PlacesKeys[ThirdPlaceKeyNo] != 2)
                {
                    return true;
                }
            }
        }

        return false;
    }


    /// <summary>
    /// Adds one to OpenMillsCounterPC for each of the sixteen lines that is open for the 2 side.
    /// Nothing here resets the counter, so it grows on top of any earlier value.
    /// </summary>
    private void OpenMillsCounterPCFun()
    {
        if (InnerFindOpenMill4SetMine(1, 2, 3, 1))
            OpenMillsCounterPC++;
        if (InnerFindOpenMill4SetMine(3, 4, 5, 2))
            OpenMillsCounterPC++;
        if (InnerFindOpenMill4SetMine(5, 6, 7, 3))
            OpenMillsCounterPC++;
        if (InnerFindOpenMill4SetMine(7, 8, 1, 4))
            OpenMillsCounterPC++;


        if (InnerFindOpenMill4SetMine(9, 10, 11, 5))
            OpenMillsCounterPC++;
        if (InnerFindOpenMill4SetMine(11, 12, 13, 6))
            OpenMillsCounterPC++;
        if (InnerFindOpenMill4SetMine(13, 14, 15, 7))
            OpenMillsCounterPC++;
        if (InnerFindOpenMill4SetMine(15, 16, 9, 8))
            OpenMillsCounterPC++;

        if (InnerFindOpenMill4SetMine(17, 18, 19, 9))
            OpenMillsCounterPC++;
        if (InnerFindOpenMill4SetMine(19, 20, 21, 10))
            OpenMillsCounterPC++;
        if (InnerFindOpenMill4SetMine(21, 22, 23, 11))
            OpenMillsCounterPC++;
        if (InnerFindOpenMill4SetMine(23, 24, 17, 12))
            OpenMillsCounterPC++;


        if (InnerFindOpenMill4SetMine(2, 10, 18, 13))
            OpenMillsCounterPC++;
        if (InnerFindOpenMill4SetMine(4, 12, 20, 14))
            OpenMillsCounterPC++;
        if (InnerFindOpenMill4SetMine(6, 14, 22, 15))
            OpenMillsCounterPC++;
        if (InnerFindOpenMill4SetMine(8, 16, 24, 16))
            OpenMillsCounterPC++;
    }

    /// <summary>
    /// Same sixteen lines as OpenMillsCounterPCFun, but it counts lines open for the 1 side into
    /// OpenMillsCounterHuman, which is also never reset here.
    /// </summary>
    private void OpenMillsCounterHumanFun()
    {
        if (InnerFindOpenMill4SetOther(1, 2, 3, 1))
            OpenMillsCounterHuman++;
        if (InnerFindOpenMill4SetOther(3, 4, 5, 2))
            OpenMillsCounterHuman++;
        if (InnerFindOpenMill4SetOther(5, 6, 7, 3))
            OpenMillsCounterHuman++;
        if (InnerFindOpenMill4SetOther(7, 8, 1, 4))
            OpenMillsCounterHuman++;


        if (InnerFindOpenMill4SetOther(9, 10, 11, 5))
            OpenMillsCounterHuman++;
        if (InnerFindOpenMill4SetOther(11, 12, 13, 6))
            OpenMillsCounterHuman++;
        if (InnerFindOpenMill4SetOther(13, 14, 15, 7))
            OpenMillsCounterHuman++;
        if (InnerFindOpenMill4SetOther(15, 16, 9, 8))
            OpenMillsCounterHuman++;

        if (InnerFindOpenMill4SetOther(17, 18, 19, 9))
            OpenMillsCounterHuman++;
        if (InnerFindOpenMill4SetOther(19, 20, 21, 10))
            OpenMillsCounterHuman++;
        if (InnerFindOpenMill4SetOther(21, 22, 23, 11))
            OpenMillsCounterHuman++;
        if (InnerFindOpenMill4SetOther(23, 24, 17, 12))
            OpenMillsCounterHuman++;


        if (InnerFindOpenMill4SetOther(2, 10, 18, 13))
            OpenMillsCounterHuman++;
        if (InnerFindOpenMill4SetOther(4, 12, 20, 14))
            OpenMillsCounterHuman++;
        if (InnerFindOpenMill4SetOther(6, 14, 22, 15))
            OpenMillsCounterHuman++;
        if (InnerFindOpenMill4SetOther(8, 16, 24, 16))
            OpenMillsCounterHuman++;
    }

    //*****************************
    private int FindOpenMill4Set4MINE()
    {
        // Returns the number of the first line open for the 2 side, checking 1 through 16 in
        // order, or 0 when there is none. This number selects the branch in
        // SetStoneOnOpenMill4MINE.
        if (InnerFindOpenMill4SetMine(1, 2, 3, 1))
        {
            return 1;
        }
        if (InnerFindOpenMill4SetMine(3, 4, 5, 2))
        {
            return 2;
        }
        if (InnerFindOpenMill4SetMine(5, 6, 7, 3))
        {
            return 3;
        }
        if (InnerFindOpenMill4SetMine(7, 8, 1, 4))
        {
            return 4;
        }


        if (InnerFindOpenMill4SetMine(9, 10, 11, 5))
        {
            return 5;
        }
        if (InnerFindOpenMill4SetMine(11, 12, 13, 6))
        {
            return 6;
        }
        if (InnerFindOpenMill4SetMine(13, 14, 15, 7))
        {
            return 7;
        }
        if (InnerFindOpenMill4SetMine(15, 16, 9, 8))
        {
            return 8;
        }

        if (InnerFindOpenMill4SetMine(17, 18, 19, 9))
        {
            return 9;
        }
        if (InnerFindOpenMill4SetMine(19, 20, 21, 10))
        {
            return 10;
        }
        if (InnerFindOpenMill4SetMine(21, 22, 23, 11))
        {
            return 11;
        }
        if (InnerFindOpenMill4SetMine(23, 24, 17, 12))
        {
            return 12;
        }


        if (InnerFindOpenMill4SetMine(2, 10, 18, 13))
        {
            return 13;
        }
        if (InnerFindOpenMill4SetMine(4, 12, 20, 14))
        {
            return 14;
        }
        if (InnerFindOpenMill4SetMine(6, 14, 22, 15))
        {
            return 15;
        }
        if (InnerFindOpenMill4SetMine(8, 16, 24, 16))
        {
            return 16;
        }
        return 0;
    }

    /// <summary>
    /// Mirror of FindOpenMill4Set4MINE for the 1 side; its result selects the branch in
    /// SetStoneOnOpenMill4OTHER.
    /// </summary>
    private int FindOpenMill4Set4OTHER()
    {
        if (InnerFindOpenMill4SetOther(1, 2, 3, 1))
        {
            return 1;
        }
        if (InnerFindOpenMill4SetOther(3, 4, 5, 2))
        {
            return 2;
        }
        if (InnerFindOpenMill4SetOther(5, 6, 7, 3))
        {
            return 3;
        }
        if (InnerFindOpenMill4SetOther(7, 8, 1, 4))
        {
            return 4;
        }


        if (InnerFindOpenMill4SetOther(9, 10, 11, 5))
        {
            return 5;
        }
        if (InnerFindOpenMill4SetOther(11, 12, 13, 6))
        {
            return 6;
        }
        if (InnerFindOpenMill4SetOther(13, 14, 15, 7))
        {
            return 7;
        }
        if (InnerFindOpenMill4SetOther(15, 16, 9, 8))
        {
            return 8;
        }

        if (InnerFindOpenMill4SetOther(17, 18, 19, 9))
        {
            return 9;
        }
        if (InnerFindOpenMill4SetOther(19, 20, 21, 10))
        {
            return 10;
        }
        if (InnerFindOpenMill4SetOther(21, 22, 23, 11))
        {
            return 11;
        }
        if (InnerFindOpenMill4SetOther(23, 24, 17, 12))
        {
            return 12;
        }


        if (InnerFindOpenMill4SetOther(2, 10, 18, 13))
        {
            return 13;
        }
        if (InnerFindOpenMill4SetOther(4, 12, 20, 14))
        {
            return 14;
        }
        if (InnerFindOpenMill4SetOther(6, 14, 22, 15))
        {
            return 15;
        }
        if (InnerFindOpenMill4SetOther(8, 16, 24, 16))
        {
            return 16;
        }
        return 0;
    }
    //***********************

    private int RandomAvailablePlace4Set()
    {
        // Scans from place 1 upward and returns the first place holding 0 or 3, so the choice is
        // always the lowest-numbered free place rather than a random one. It returns 0 when every
        // place is taken.
        for (int i = 1; i < PlacesKeys.Length; i++)
        {
            if (PlacesKeys[i] == 0 || PlacesKeys[i] == 3)
            {
                return i;
            }
        }
        return 0;
    }


    /// <summary>
    /// Refreshes both open-line counters and the mill flag, then stores one row holding the last
    /// five boards, the mill flag, both counters, PlayerRole, and the move's From_P and To_p.
    /// </summary>
    private void JsonSave()
    {
        OpenMillsCounterHumanFun();
        OpenMillsCounterPCFun();

        // isMillFun runs before the insert because isMill is read to build the stored flag.
        isMillFun();


        DataService ds = new DataService("Moves.db");
        // The using declaration disposes the connection when JsonSave returns, after the insert
        // has run.
        using var connection = ds._connection;
        // Any exception from the insert is caught and dropped, so play continues whether or not
        // the row was written.
        try
        {
            // The mill flag is stored as 1 when isMill is true and 2 otherwise.
            ds.InsertNewMove(Oldboard4, Oldboard3, Oldboard2, Oldboard, board, isMill == false ? 2 : 1, OpenMillsCounterHuman, OpenMillsCounterPC, PlayerRole, From_P, To_p);
        }
        catch
        {
            
        }
    }

    /// <summary>
    /// Serialises the whole PlacesKeys array with LitJson into a JSON array with one number per
    /// element, element 0 included.
    /// </summary>
    public string GetBoardState()
    {
        return JsonMapper.ToJson(PlacesKeys);
    }

    /// <summary>
    /// Loads into MovesList whatever GetMatchedBoard returns for the given board string, replacing
    /// its earlier value. The parameter hides the board field that JsonSave stores.
    /// </summary>
    void GetDB(string board)
    {
        DataService ds = new DataService("Moves.db");
        MovesList = ds.GetMatchedBoard(board);
    }
}
