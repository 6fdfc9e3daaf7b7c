/*
 * Chooses the computer's moves against the player by reading and writing the shared PlacesKeys
 * board (places 1-24) and the MillFound flags of sixteen lines of three places. ComBestMove tries
 * options in priority order: a move from the MINE line table, then blocking a line where the
 * player holds two places, then OpenMill4ClosingIt over the lines flagged in MillFound, then a
 * random move under restrictions that loosen level by level. The movers written here all record a
 * choice the same way. ChoosedPlace and ChoosedStone are set, the source key becomes
 * EmptyWILLBEMOVED, the target key becomes Comp, and GoToSmoothMoving is set.
 */
using UnityEngine;

public partial class ExpertComputerVSGameManager : MonoBehaviour {
    #region Best move
    /// <summary>
    /// Walks the same sixteen lines and place pairs as BestPlace4MoveOTHER, in the same order, but
    /// uses the MINE versions of the two checks. It returns 1 as soon as a second-stage check
    /// succeeds and 0 if none does.
    /// </summary>
    int BestPlace4MoveMINE() {
        // The first three arguments are the line's places and the fourth is its MillFound index.
        // Each second-stage pair is a place of the line followed by the place outside it that the
        // table links to it: 1 with 8, 2 with 10, 3 with 4.
        if (InnerBestPlaceCondition1stMINE(1, 2, 3, 1)) {
            if (InnerBestPlaceCondition2ndMINE(1, 8))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(2, 10))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(3, 4))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(3, 4, 5, 2)) {
            if (InnerBestPlaceCondition2ndMINE(3, 2))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(4, 12))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(5, 6))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(5, 6, 7, 3)) {
            if (InnerBestPlaceCondition2ndMINE(5, 4))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(6, 14))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(7, 8))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(7, 8, 1, 4)) {
            if (InnerBestPlaceCondition2ndMINE(7, 6))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(8, 16))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(1, 2))
                return 1;
        }
        // On the middle ring the line's middle place is paired twice, because 10, 12, 14 and 16
        // link both outward (2, 4, 6, 8) and inward (18, 20, 22, 24).
        if (InnerBestPlaceCondition1stMINE(9, 10, 11, 5)) {
            if (InnerBestPlaceCondition2ndMINE(9, 16))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(10, 2))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(10, 18))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(11, 12))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(11, 12, 13, 6)) {
            if (InnerBestPlaceCondition2ndMINE(11, 10))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(12, 4))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(12, 20))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(13, 14))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(13, 14, 15, 7)) {
            if (InnerBestPlaceCondition2ndMINE(13, 12))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(14, 6))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(14, 22))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(15, 16))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(15, 16, 9, 8)) {
            if (InnerBestPlaceCondition2ndMINE(15, 14))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(16, 8))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(16, 24))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(9, 10))
                return 1;
        }
        // The inner ring mirrors the outer one: each end place pairs with its ring neighbour
        // outside the line, and the middle place pairs with the middle ring, for example 18 with
        // 10.
        if (InnerBestPlaceCondition1stMINE(17, 18, 19, 9)) {
            if (InnerBestPlaceCondition2ndMINE(17, 24))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(18, 10))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(19, 20))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(19, 20, 21, 10)) {
            if (InnerBestPlaceCondition2ndMINE(19, 18))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(20, 12))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(21, 22))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(21, 22, 23, 11)) {
            if (InnerBestPlaceCondition2ndMINE(21, 20))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(22, 14))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(23, 24))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(23, 24, 17, 12)) {
            if (InnerBestPlaceCondition2ndMINE(23, 22))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(24, 16))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(17, 18))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(2, 10, 18, 13)) {
            if (InnerBestPlaceCondition2ndMINE(2, 1))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(2, 3))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(10, 9))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(10, 11))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(18, 17))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(18, 19))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(4, 12, 20, 14)) {
            if (InnerBestPlaceCondition2ndMINE(4, 3))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(4, 5))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(12, 11))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(12, 13))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(20, 19))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(20, 21))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(6, 14, 22, 15)) {
            if (InnerBestPlaceCondition2ndMINE(6, 5))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(6, 7))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(14, 13))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(14, 15))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(22, 21))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(22, 23))
                return 1;
        }
        if (InnerBestPlaceCondition1stMINE(8, 16, 24, 16)) {
            if (InnerBestPlaceCondition2ndMINE(8, 1))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(8, 7))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(16, 9))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(16, 15))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(24, 17))
                return 1;
            else if (InnerBestPlaceCondition2ndMINE(24, 23))
                return 1;
        }
        return 0;
    }

    /// <summary>
    /// Returns true when the player holds at least two of the three places, the computer holds none
    /// of them, and the line's MillFound flag is not set. With the player on 1 and 3, place 2 empty
    /// and MillFound[1] false, it returns true. A computer stone on any of the three places makes
    /// it false.
    /// </summary>
    bool InnerBestPlaceCondition1stOTHER(int FirstPlacesKey, int SocendPlaceKey, int ThirdPlaceKey, int MillKeyAndFound) {
        // && binds tighter than ||, so this reads as (first and second) or (first and third) or
        // (second and third).
        if (PlacesKeys[FirstPlacesKey] == (int)PointState.Player && PlacesKeys[SocendPlaceKey] == (int)PointState.Player || PlacesKeys[FirstPlacesKey] == (int)PointState.Player && PlacesKeys[ThirdPlaceKey] == (int)PointState.Player || PlacesKeys[SocendPlaceKey] == (int)PointState.Player && PlacesKeys[ThirdPlaceKey] == (int)PointState.Player) {
            if (!MillFound[MillKeyAndFound] && PlacesKeys[FirstPlacesKey] != (int)PointState.Comp && PlacesKeys[SocendPlaceKey] != (int)PointState.Comp && PlacesKeys[ThirdPlaceKey] != (int)PointState.Comp) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Moves the computer stone from TargetPlaceKey into FirstPlaceKey when the target holds a
    /// computer stone and FirstPlaceKey is not the player's. After the first-stage test, the only
    /// place of the line not held by the player is its open one, so a success fills that place and
    /// blocks the line.
    /// </summary>
    bool InnerBestPlaceCondition2ndOTHER(int FirstPlaceKey, int TargetPlaceKey) {
        if (PlacesKeys[FirstPlaceKey] != (int)PointState.Player && PlacesKeys[TargetPlaceKey] == (int)PointState.Comp) {
            ChoosedPlace = PlacesGO[FirstPlaceKey].transform;
            // Index 0 of StonesGO is skipped, and the first stone named after the target place is
            // chosen. If no stone matches, ChoosedStone keeps its earlier value.
            for (int i = 1; i < StonesGO.Length; i++) {
                if (StonesGO[i].name == TargetPlaceKey.ToString()) {
                    ChoosedStone = StonesGO[i].gameObject;
                    break;
                }
            }
            // The keys change at once, so later checks in the same decision see the move as
            // already made. The source is marked EmptyWILLBEMOVED rather than plain empty.
            PlacesKeys[TargetPlaceKey] = (int)PointState.EmptyWILLBEMOVED;
            PlacesKeys[FirstPlaceKey] = (int)PointState.Comp;
            // The random movers test !GoToSmoothMoving before picking, so once it is set they
            // choose nothing.
            GoToSmoothMoving = true;
            return true;
        }
        return false;
    }

    int BestPlace4MoveOTHER() {
        if (InnerBestPlaceCondition1stOTHER(1, 2, 3, 1)) {
            if (InnerBestPlaceCondition2ndOTHER(1, 8))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(2, 10))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(3, 4))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(3, 4, 5, 2)) {
            if (InnerBestPlaceCondition2ndOTHER(3, 2))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(4, 12))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(5, 6))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(5, 6, 7, 3)) {
            if (InnerBestPlaceCondition2ndOTHER(5, 4))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(6, 14))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(7, 8))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(7, 8, 1, 4)) {
            if (InnerBestPlaceCondition2ndOTHER(7, 6))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(8, 16))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(1, 2))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(9, 10, 11, 5)) {
            if (InnerBestPlaceCondition2ndOTHER(9, 16))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(10, 2))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(10, 18))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(11, 12))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(11, 12, 13, 6)) {
            if (InnerBestPlaceCondition2ndOTHER(11, 10))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(12, 4))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(12, 20))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(13, 14))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(13, 14, 15, 7)) {
            if (InnerBestPlaceCondition2ndOTHER(13, 12))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(14, 6))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(14, 22))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(15, 16))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(15, 16, 9, 8)) {
            if (InnerBestPlaceCondition2ndOTHER(15, 14))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(16, 8))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(16, 24))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(9, 10))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(17, 18, 19, 9)) {
            if (InnerBestPlaceCondition2ndOTHER(17, 24))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(18, 10))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(19, 20))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(19, 20, 21, 10)) {
            if (InnerBestPlaceCondition2ndOTHER(19, 18))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(20, 12))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(21, 22))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(21, 22, 23, 11)) {
            if (InnerBestPlaceCondition2ndOTHER(21, 20))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(22, 14))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(23, 24))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(23, 24, 17, 12)) {
            if (InnerBestPlaceCondition2ndOTHER(23, 22))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(24, 16))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(17, 18))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(2, 10, 18, 13)) {
            if (InnerBestPlaceCondition2ndOTHER(2, 1))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(2, 3))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(10, 9))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(10, 11))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(18, 17))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(18, 19))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(4, 12, 20, 14)) {
            if (InnerBestPlaceCondition2ndOTHER(4, 3))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(4, 5))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(12, 11))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(12, 13))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(20, 19))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(20, 21))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(6, 14, 22, 15)) {
            if (InnerBestPlaceCondition2ndOTHER(6, 5))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(6, 7))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(14, 13))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(14, 15))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(22, 21))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(22, 23))
                return 1;
        }
        if (InnerBestPlaceCondition1stOTHER(8, 16, 24, 16)) {
            if (InnerBestPlaceCondition2ndOTHER(8, 1))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(8, 7))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(16, 9))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(16, 15))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(24, 17))
                return 1;
            else if (InnerBestPlaceCondition2ndOTHER(24, 23))
                return 1;
        }
        // No line held two player stones with a computer stone next to its open place.
        return 0;
    }
    #endregion

    #region Normal game
    /// <summary>
    /// The first of SetStoneOnOpenMill4MINE, SetStoneOnOpenMill4OTHER, CheckSpecial4MINE and
    /// CheckSpecial4OTHER to give nonzero decides the result. Every check that is reached runs
    /// twice: once in the != 0 test and again to return or to pass the == 0 test. When all four
    /// give 0, RandomAvailablePlace4Set also runs twice, and the second call's value is returned.
    /// </summary>
    int FindBestPlace4Set() {
        if (SetStoneOnOpenMill4MINE() != 0) {
            return SetStoneOnOpenMill4MINE();
        } else if (SetStoneOnOpenMill4MINE() == 0) {
            if (SetStoneOnOpenMill4OTHER() != 0) {
                return SetStoneOnOpenMill4OTHER();
            } else if (SetStoneOnOpenMill4OTHER() == 0) {
                if (CheckSpecial4MINE() != 0) {
                    return CheckSpecial4MINE();
                } else if (CheckSpecial4MINE() == 0) {
                    if (CheckSpecial4OTHER() != 0) {
                        return CheckSpecial4OTHER();
                    } else if (CheckSpecial4OTHER() == 0) {
                        RandomAvailablePlace4Set();
                    }
                }
            }
        }
        // This line is reached only when all four checks gave 0 on their second call.
        return RandomAvailablePlace4Set();
    }

    //Move
    void ComBestMove() {
        // Move choice, in order: a move from the MINE table, a block through BestPlace4MoveOTHER,
        // OpenMill4ClosingIt, and finally a random move. BestPlace4MoveMINE and
        // BestPlace4MoveOTHER each run a second time in their else-if when the first call gave 0.
        if (BestPlace4MoveMINE() != 0)
            return;
        else if (BestPlace4MoveMINE() == 0) {
            if (BestPlace4MoveOTHER() != 0)
                return;
            else if (BestPlace4MoveOTHER() == 0) {
                // When ThereIsOpenMILLOTHER is true, && skips OpenMill4ClosingIt here. The call in
                // the else-if then returns 0, because OpenMill4ClosingIt does nothing in that
                // case, so a random move follows.
                if (!ThereIsOpenMILLOTHER() && OpenMill4ClosingIt() == 1)
                    return;
                else if (OpenMill4ClosingIt() == 0) {
                    // All three branches make the same call, so a random move is tried whenever
                    // OpenMill4ClosingIt gives 0 here.
                    if (ThereIsOpenMILLOTHER())
                        ChooseRandomPlace4Move();
                    else if (!ThereIsOpenMILLOTHER())
                        ChooseRandomPlace4Move();
                    else
                        ChooseRandomPlace4Move();
                }
            }
        }
    }

    #region Select Random Stone For Move
    /// <summary>
    /// Makes one try per call at the current SwitchPriority. Level 1 excludes the most stones,
    /// level 2 fewer, and level 3 accepts any computer stone. A failed scan at level 1 or 2 raises
    /// SwitchPriority and returns 0 without trying the next level, so the caller must call again.
    /// This method never lowers SwitchPriority, and any other value does nothing and returns 0.
    /// </summary>
    int ChooseRandomPlace4Move() {
        switch (SwitchPriority) {
            case 1:
                if (RandomOtherThanStonesClossingOtherMillsAndStonesClossingOtherMills() == 1)
                    return 1;
                else
                    SwitchPriority = 2;
                break;
            case 2:
                if (RandomOtherThanStonesClossingOtherMills() == 1)
                    return 1;
                else
                    SwitchPriority = 3;
                break;
            case 3:
                // If the first RandomAllStones fails, it draws a new RandomValue, and the second
                // call tries that place; its result is not returned.
                if (RandomAllStones() == 1)
                    return 1;
                else
                    RandomAllStones();
                break;
        }
        return 0;
    }

    /// <summary>
    /// Scans places from a random start for a computer stone that can move, passes
    /// CheckStoneMillRemovable, and does not block a player's line according to
    /// IsThisStoneCloseOtherMill. The first such stone with a target goes to the lowest-numbered
    /// target.
    /// </summary>
    int RandomOtherThanStonesClossingOtherMillsAndStonesClossingOtherMills() {
        // Random.Range with int bounds excludes the upper bound, so the start is a place from 1 to
        // 24.
        int PlaceNo = Random.Range(1, 25);
        // forCounter is a field shared with RandomOtherThanStonesClossingOtherMills. With
        // forCounter at 1, as a failed scan leaves it, the loop checks 24 places (counter values
        // 2-25), each once, wrapping from 24 to 1. A start at 20 checks 20-24 and then 1-19. A
        // success returns without resetting forCounter.
        while (forCounter <= 25) {
            forCounter++;
            if (PlacesKeys[PlaceNo] == (int)PointState.Comp && !GoToSmoothMoving && CheckStoneMillRemovable(PlaceNo)
                && !IsThisStoneCloseOtherMill(PlaceNo) && IsThisStoneCanMove(PlaceNo)) {
                // After ShowAvailabePlaces, the stone's targets are read as the places whose
                // sprite is Color.white. ClearAvailabePlaces is called before the next stone is
                // tried.
                ShowAvailabePlaces(PlaceNo);
                for (int TargetPlaceNo = 1; TargetPlaceNo < PlacesGO.Length; TargetPlaceNo++) {
                    if (PlacesGO[TargetPlaceNo].GetComponent<SpriteRenderer>().color == Color.white) {
                        ChoosedPlace = PlacesGO[TargetPlaceNo].transform;
                        RandomInnerFun(PlaceNo, TargetPlaceNo);
                        GoToSmoothMoving = true;
                        return 1;
                    }
                }
                ClearAvailabePlaces();
            }
            // Setting PlaceNo to 0 lets the PlaceNo++ below step from 24 to 1.
            if (PlaceNo == 24 && forCounter < 25)
                PlaceNo = 0;
            // After 24 checks without a move, the counter goes back to 1 and SwitchPriority to 2,
            // so the next call uses level 2.
            if (forCounter >= 25) {
                forCounter = 1;
                ClearAvailabePlaces();
                SwitchPriority = 2;
                break;
            } else
                PlaceNo++;
        }
        ClearAvailabePlaces();
        return 0;
    }

    /// <summary>
    /// Records a move in PlacesKeys of the computer stone named aValue to place iValue and sets
    /// ChoosedStone. Only a stone whose sprite is named "3" is taken; if none matches, the keys and
    /// ChoosedStone stay unchanged.
    /// </summary>
    void RandomInnerFun(int aValue, int iValue) {
        for (int i = 1; i < StonesGO.Length; i++) {//Choose the stone which number = aValue
            if (StonesGO[i].name == aValue.ToString()) {
                if (StonesGO[i].GetComponent<SpriteRenderer>().sprite.name == "3") {
                    ChoosedStone = StonesGO[i].gameObject;
                    PlacesKeys[aValue] = (int)PointState.EmptyWILLBEMOVED;
                    PlacesKeys[iValue] = (int)PointState.Comp;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same scan as the level-1 one but without the CheckStoneMillRemovable condition. A full
    /// failed scan sets SwitchPriority to 3.
    /// </summary>
    int RandomOtherThanStonesClossingOtherMills() {
        int PlaceNo = Random.Range(1, 25);
        while (forCounter <= 25) {
            forCounter++;
            if (PlacesKeys[PlaceNo] == (int)PointState.Comp && !GoToSmoothMoving && !IsThisStoneCloseOtherMill(PlaceNo) && IsThisStoneCanMove(PlaceNo)) {
                ShowAvailabePlaces(PlaceNo);
                for (int TargetPlaceNo = 1; TargetPlaceNo < PlacesGO.Length; TargetPlaceNo++) {
                    if (PlacesGO[TargetPlaceNo].GetComponent<SpriteRenderer>().color == Color.white) {
                        ChoosedPlace = PlacesGO[TargetPlaceNo].transform;
                        RandomInnerFun(PlaceNo, TargetPlaceNo);
                        GoToSmoothMoving = true;
                        return 1;
                    }
                }
                ClearAvailabePlaces();
            }
            if (PlaceNo == 24 && forCounter < 25)
                PlaceNo = 0;
            if (forCounter >= 25) {
                forCounter = 1;
                ClearAvailabePlaces();
                SwitchPriority = 3;
                break;
            } else
                PlaceNo++;
        }
        ClearAvailabePlaces();
        return 0;
    }

    /// <summary>
    /// Tries a single place, RandomValue, which is kept between calls. If that place holds a
    /// computer stone and no move is pending, the stone goes to the lowest-numbered white target.
    /// Otherwise a new RandomValue from 1 to 24 is drawn for the next try, and 0 is returned.
    /// </summary>
    int RandomAllStones() {
        if (PlacesKeys[RandomValue] == (int)PointState.Comp && !GoToSmoothMoving) {
            ShowAvailabePlaces(RandomValue);
            for (int i = 1; i < PlacesGO.Length; i++) {
                if (PlacesGO[i].GetComponent<SpriteRenderer>().color == Color.white) {
                    ChoosedPlace = PlacesGO[i].transform;
                    // The stone is looked up as in RandomInnerFun: its name equals the place
                    // number and its sprite is named "3".
                    for (int forIndex = 1; forIndex < StonesGO.Length; forIndex++) {//Choose the stone which number = RandomValue
                        if (StonesGO[forIndex].name == RandomValue.ToString()) {
                            if (StonesGO[forIndex].GetComponent<SpriteRenderer>().sprite.name == "3") {
                                ChoosedStone = StonesGO[forIndex].gameObject;
                                PlacesKeys[RandomValue] = (int)PointState.EmptyWILLBEMOVED;
                                PlacesKeys[i] = (int)PointState.Comp;
                                break;
                            }
                        }
                    }
                    GoToSmoothMoving = true;
                    return 1;
                } else if (i == 24 && PlacesGO[i].GetComponent<SpriteRenderer>().color != Color.white) {
                    RandomValue = Random.Range(1, 25);
                }
            }
        } else {
            RandomValue = Random.Range(1, 25);
        }
        return 0;
    }
    #endregion
    #region Stone On Other Mill
    bool IsThisStoneCloseOtherMill(int PlaceNO) {//PlaceNO == StoneGONO
        switch (PlaceNO) {
            case 1:
                if (InnerCheckStoneOnOtherMill(1, 2, 3, 8, 7))
                    return true;
                break;
            case 2:
                if (InnerCheckStoneOnOtherMill(2, 10, 18, 1, 3))
                    return true;
                break;
            case 3:
                if (InnerCheckStoneOnOtherMill(3, 1, 2, 4, 5))
                    return true;
                break;
            case 4:
                if (InnerCheckStoneOnOtherMill(4, 3, 5, 12, 20))
                    return true;
                break;
            case 5:
                if (InnerCheckStoneOnOtherMill(5, 3, 4, 6, 7))
                    return true;
                break;
            case 6:
                if (InnerCheckStoneOnOtherMill(6, 5, 7, 14, 22))
                    return true;
                break;
            case 7:
                if (InnerCheckStoneOnOtherMill(7, 6, 5, 8, 1))
                    return true;
                break;
            case 8:
                if (InnerCheckStoneOnOtherMill(8, 1, 7, 16, 24))
                    return true;
                break;
            case 9:
                if (InnerCheckStoneOnOtherMill(9, 16, 15, 10, 11))
                    return true;
                break;
            case 10:
                if (InnerCheckStoneOnOtherMill(10, 9, 11, 2, 18))
                    return true;
                break;
            case 11:
                if (InnerCheckStoneOnOtherMill(11, 9, 10, 12, 13))
                    return true;
                break;
            case 12:
                if (InnerCheckStoneOnOtherMill(12, 11, 13, 4, 20))
                    return true;
                break;
            case 13:
                if (InnerCheckStoneOnOtherMill(13, 11, 12, 14, 15))
                    return true;
                break;
            case 14:
                if (InnerCheckStoneOnOtherMill(14, 13, 15, 22, 6))
                    return true;
                break;
            case 15:
                if (InnerCheckStoneOnOtherMill(15, 14, 13, 16, 9))
                    return true;
                break;
            case 16:
                if (InnerCheckStoneOnOtherMill(16, 15, 9, 24, 8))
                    return true;
                break;
            case 17:
                if (InnerCheckStoneOnOtherMill(17, 18, 19, 24, 23))
                    return true;
                break;
            case 18:
                if (InnerCheckStoneOnOtherMill(18, 10, 2, 17, 19))
                    return true;
                break;
            case 19:
                if (InnerCheckStoneOnOtherMill(19, 17, 18, 20, 21))
                    return true;
                break;
            case 20:
                if (InnerCheckStoneOnOtherMill(20, 19, 21, 12, 4))
                    return true;
                break;
            case 21:
                if (InnerCheckStoneOnOtherMill(21, 19, 20, 22, 23))
                    return true;
                break;
            case 22:
                if (InnerCheckStoneOnOtherMill(22, 21, 23, 14, 6))
                    return true;
                break;
            case 23:
                if (InnerCheckStoneOnOtherMill(23, 22, 21, 24, 17))
                    return true;
                break;
            case 24:
                if (InnerCheckStoneOnOtherMill(24, 16, 8, 17, 23))
                    return true;
                break;
        }
        return false;
    }

    /// <summary>
    /// Returns true only when StoneNO holds a computer stone and the player holds both remaining
    /// places of either line.
    /// </summary>
    bool InnerCheckStoneOnOtherMill(int StoneNO, int Mill1Stone1, int Mill1Stone2, int Mill2Stone1, int Mill2Stone2) {
        // && binds tighter than ||, so this reads as (both places of the first line) or (both
        // places of the second line).
        if (PlacesKeys[Mill1Stone1] == (int)PointState.Player && PlacesKeys[Mill1Stone2] == (int)PointState.Player ||
            PlacesKeys[Mill2Stone1] == (int)PointState.Player && PlacesKeys[Mill2Stone2] == (int)PointState.Player) {
            if (PlacesKeys[StoneNO] == (int)PointState.Comp) {
                return true;
            }
        }
        return false;
    }
    #endregion

    int OpenMill4ClosingIt() {
        if (!ThereIsOpenMILLOTHER()) {
            // The loop with its if-chain just visits the sixteen lines in order; each i runs
            // exactly one branch.
            for (int i = 1; i <= 16; i++) {
                if (i == 1) {
                    if (MillFound[1] && InnerFunOpenMills4Clossing(1, 1, 3) == 1)//1st mill Horizontal Top 1 2 3
                        return 1;
                }
                else if (i == 2) {
                    if (MillFound[2] && InnerFunOpenMills4Clossing(2, 3, 5) == 1)//2nd mill Vertical Right 3 4 5
                        return 1;
                } else if (i == 3) {
                    if (MillFound[3] && InnerFunOpenMills4Clossing(3, 5, 7) == 1)//3rd mill Horizontal Bottom 5 6 7
                        return 1;
                } else if (i == 4) {
                    // || stops at the first place that succeeds, so the later places of the line
                    // are not tried.
                    if (MillFound[4] && InnerFunOpenMills4ClossingStupidMills(4, 7) == 1
                        || MillFound[4] && InnerFunOpenMills4ClossingStupidMills(4, 8) == 1
                        || MillFound[4] && InnerFunOpenMills4ClossingStupidMills(4, 1) == 1)//4th mill Vertical Left 7 8 1
                        return 1;
                } else if (i == 5) {
                    if (MillFound[5] && InnerFunOpenMills4Clossing(5, 9, 11) == 1)//5th mill Horizontal Top 9 10 11
                        return 1;
                } else if (i == 6) {
                    if (MillFound[6] && InnerFunOpenMills4Clossing(6, 11, 13) == 1)//6th mill Vertical Right 11 12 13
                        return 1;
                } else if (i == 7) {
                    if (MillFound[7] && InnerFunOpenMills4Clossing(7, 13, 15) == 1)//7th mill Horizontal Bottom 13 14 15
                        return 1;
                } else if (i == 8) {
                    if (MillFound[8] && InnerFunOpenMills4ClossingStupidMills(8, 15) == 1
                        || MillFound[8] && InnerFunOpenMills4ClossingStupidMills(8, 16) == 1
                        || MillFound[8] && InnerFunOpenMills4ClossingStupidMills(8, 9) == 1)//8th mill Vertical Left 15 16 9
                        return 1;
                } else if (i == 9) {
                    if (MillFound[9] && InnerFunOpenMills4Clossing(9, 17, 19) == 1)//9th mill Horizontal Top 17 18 19
                        return 1;
                } else if (i == 10) {
                    if (MillFound[10] && InnerFunOpenMills4Clossing(10, 19, 21) == 1)//10th mill Vertical Right 19 20 21
                        return 1;
                } else if (i == 11) {
                    if (MillFound[11] && InnerFunOpenMills4Clossing(11, 21, 23) == 1)//11th mill Horizontal Bottom 21 22 23
                        return 1;
                } else if (i == 12) {
                    if (MillFound[12] && InnerFunOpenMills4ClossingStupidMills(12, 23) == 1
                        || MillFound[12] && InnerFunOpenMills4ClossingStupidMills(12, 24) == 1
                        || MillFound[12] && InnerFunOpenMills4ClossingStupidMills(12, 17) == 1)//12th mill Vertical Left 23 24 17
                        return 1;
                } else if (i == 13) {
                    if (MillFound[13] && InnerFunOpenMills4ClossingStupidMills(13, 2) == 1
                        || MillFound[13] && InnerFunOpenMills4ClossingStupidMills(13, 10) == 1
                        || MillFound[13] && InnerFunOpenMills4ClossingStupidMills(13, 18) == 1)//13th mill Vertical Middle 2 10 18
                        return 1;
                } else if (i == 14) {
                    if (MillFound[14] && InnerFunOpenMills4ClossingStupidMills(14, 4) == 1
                        || MillFound[14] && InnerFunOpenMills4ClossingStupidMills(14, 12) == 1
                        || MillFound[14] && InnerFunOpenMills4ClossingStupidMills(14, 20) == 1)//14th mill Vertical Middle 4 12 20
                        return 1;
                } else if (i == 15) {
                    if (MillFound[15] && InnerFunOpenMills4ClossingStupidMills(15, 6) == 1
                        || MillFound[15] && InnerFunOpenMills4ClossingStupidMills(15, 14) == 1
                        || MillFound[15] && InnerFunOpenMills4ClossingStupidMills(15, 22) == 1)//15th mill Vertical Middle 6 14 22
                        return 1;
                } else if (i == 16) {
                    if (MillFound[16] && InnerFunOpenMills4ClossingStupidMills(16, 8) == 1
                        || MillFound[16] && InnerFunOpenMills4ClossingStupidMills(16, 16) == 1
                        || MillFound[16] && InnerFunOpenMills4ClossingStupidMills(16, 24) == 1)//16th mill Vertical Middle 8 16 24
                        return 1;
                }
            }
        }
        // The result is also 0 whenever ThereIsOpenMILLOTHER is true.
        return 0;
    }

    #endregion
}
