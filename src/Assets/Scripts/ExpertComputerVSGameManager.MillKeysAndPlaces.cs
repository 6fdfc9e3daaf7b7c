/*
 * Tracks mills and legal moves on a 24-place board and lets the computer side pick and commit a
 * move. PlacesKeys holds one code per place (0, 1, 2 or 3), and index 0 is never used.
 * StonesRemovableKeysModifyingFun rebuilds MillFound for 16 lines: 12 ring segments and 4 cross
 * lines. CheckStoneMillRemovable and InnerBestPlaceCondition1stMINE read MillFound, so it must be
 * rebuilt after each board change and before those checks. ShowAvailabePlaces marks free
 * neighbours by turning PlacesGO sprites white, and CheckIfHeCanMove reads that colour and then
 * clears it. InnerBestPlaceCondition2ndMINE writes a move into PlacesKeys and sets ChoosedPlace,
 * ChoosedStone and GoToSmoothMoving.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;// for Math

public partial class ExpertComputerVSGameManager : MonoBehaviour {

	/// <summary>
	/// Recomputes every MillFound entry from scratch, so stale mills are cleared too. A line counts
	/// only when all three places hold 1 or all three hold 2; any 0, 3 or mixed owner leaves it
	/// false. Mills 1-4 walk places 1-8 around the first ring, and corners 1, 3, 5 and 7 are shared
	/// by two segments. For example, mill 4 closes the ring with places 7, 8 and 1.
	/// </summary>
	void StonesRemovableKeysModifyingFun(){

			// ---------------Horizontal--------------

		if ((PlacesKeys[1] == 1 && PlacesKeys[2] == 1 && PlacesKeys[3] == 1) || (PlacesKeys[1] == 2 && PlacesKeys[2] == 2 && PlacesKeys[3] == 2)) {MillFound[1] = true;} else {MillFound[1] = false;}
		if ((PlacesKeys[3] == 1 && PlacesKeys[4] == 1 && PlacesKeys[5] == 1) || (PlacesKeys[3] == 2 && PlacesKeys[4] == 2 && PlacesKeys[5] == 2)) {MillFound[2] = true;} else {MillFound[2] = false;}
		if ((PlacesKeys[5] == 1 && PlacesKeys[6] == 1 && PlacesKeys[7] == 1) || (PlacesKeys[5] == 2 && PlacesKeys[6] == 2 && PlacesKeys[7] == 2)) {MillFound[3] = true;} else {MillFound[3] = false;}
		if ((PlacesKeys[7] == 1 && PlacesKeys[8] == 1 && PlacesKeys[1] == 1) || (PlacesKeys[7] == 2 && PlacesKeys[8] == 2 && PlacesKeys[1] == 2)) {MillFound[4] = true;} else {MillFound[4] = false;}

		// The second ring uses places 9-16 in the same pattern and fills mills 5-8.
		if ((PlacesKeys[9] == 1 && PlacesKeys[10] == 1 && PlacesKeys[11] == 1) || (PlacesKeys[9] == 2 && PlacesKeys[10] == 2 && PlacesKeys[11] == 2)) {MillFound[5] = true;} else {MillFound[5] = false;}
		if ((PlacesKeys[11] == 1 && PlacesKeys[12] == 1 && PlacesKeys[13] == 1) || (PlacesKeys[11] == 2 && PlacesKeys[12] == 2 && PlacesKeys[13] == 2)) {MillFound[6] = true;} else {MillFound[6] = false;}
		if ((PlacesKeys[13] == 1 && PlacesKeys[14] == 1 && PlacesKeys[15] == 1) || (PlacesKeys[13] == 2 && PlacesKeys[14] == 2 && PlacesKeys[15] == 2)) {MillFound[7] = true;} else {MillFound[7] = false;}
		if ((PlacesKeys[15] == 1 && PlacesKeys[16] == 1 && PlacesKeys[9] == 1) || (PlacesKeys[15] == 2 && PlacesKeys[16] == 2 && PlacesKeys[9] == 2)) {MillFound[8] = true;} else {MillFound[8] = false;}

		// The third ring uses places 17-24 and fills mills 9-12.
		if ((PlacesKeys[17] == 1 && PlacesKeys[18] == 1 && PlacesKeys[19] == 1) || (PlacesKeys[17] == 2 && PlacesKeys[18] == 2 && PlacesKeys[19] == 2)) {MillFound[9] = true;} else {MillFound[9] = false;}
		if ((PlacesKeys[19] == 1 && PlacesKeys[20] == 1 && PlacesKeys[21] == 1) || (PlacesKeys[19] == 2 && PlacesKeys[20] == 2 && PlacesKeys[21] == 2)) {MillFound[10] = true;} else {MillFound[10] = false;}
		if ((PlacesKeys[21] == 1 && PlacesKeys[22] == 1 && PlacesKeys[23] == 1) || (PlacesKeys[21] == 2 && PlacesKeys[22] == 2 && PlacesKeys[23] == 2)) {MillFound[11] = true;} else {MillFound[11] = false;}
		if ((PlacesKeys[23] == 1 && PlacesKeys[24] == 1 && PlacesKeys[17] == 1) || (PlacesKeys[23] == 2 && PlacesKeys[24] == 2 && PlacesKeys[17] == 2)) {MillFound[12] = true;} else {MillFound[12] = false;}

			// ---------------Vertical--------------

		if ((PlacesKeys[2] == 1 && PlacesKeys[10] == 1 && PlacesKeys[18] == 1) || (PlacesKeys[2] == 2 && PlacesKeys[10] == 2 && PlacesKeys[18] == 2)) {MillFound[13] = true;} else {MillFound[13] = false;}
		// Cross lines join the middle places of the three rings, with each ring adding 8 to the
		// index. Mill 13 is places 2, 10 and 18, and this one is 4, 12 and 20.
		if ((PlacesKeys[4] == 1 && PlacesKeys[12] == 1 && PlacesKeys[20] == 1) || (PlacesKeys[4] == 2 && PlacesKeys[12] == 2 && PlacesKeys[20] == 2)) {MillFound[14] = true;} else {MillFound[14] = false;}
		if ((PlacesKeys[6] == 1 && PlacesKeys[14] == 1 && PlacesKeys[22] == 1) || (PlacesKeys[6] == 2 && PlacesKeys[14] == 2 && PlacesKeys[22] == 2)) {MillFound[15] = true;} else {MillFound[15] = false;}
		if ((PlacesKeys[8] == 1 && PlacesKeys[16] == 1 && PlacesKeys[24] == 1) || (PlacesKeys[8] == 2 && PlacesKeys[16] == 2 && PlacesKeys[24] == 2)) {MillFound[16] = true;} else {MillFound[16] = false;}

	}

	/// <summary>
	/// Returns false when the place sits in any found mill, by checking the two mill indices that
	/// contain it. It reads only MillFound, so it is as current as the last
	/// StonesRemovableKeysModifyingFun call. It never checks whose stone is on the place, so a mill
	/// of either colour blocks removal.
	/// </summary>
	bool CheckStoneMillRemovable(int PlaceNo4Remove){
		// if his stone in a mill -> [ FALSE ]

		if (PlaceNo4Remove == 1) {
			// A corner place ends two ring segments: place 1 belongs to mill 1 (1, 2, 3) and mill
			// 4 (7, 8, 1).
			if (MillFound[1] || MillFound[4] ) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 2) {
			if (MillFound[1] || MillFound[13] ) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 3) {
			if (MillFound[1] || MillFound[2]  ) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 4) {
			if (MillFound[2]  || MillFound[14]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 5) {
			if (MillFound[2] || MillFound[3]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 6) {
			if (MillFound[3]  || MillFound[15] ) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 7) {
			if (MillFound[3] || MillFound[4] ) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 8) {
			if (MillFound[4] || MillFound[16]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 9) {
			if (MillFound[5] || MillFound[8] ) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 10) {
			if (MillFound[5] || MillFound[13]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 11) {
			if (MillFound[5] || MillFound[6]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 12) {
			if (MillFound[6] || MillFound[14]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 13) {
			if (MillFound[6] || MillFound[7]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 14) {
			if (MillFound[7] || MillFound[15] ) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 15) {
			if (MillFound[7] || MillFound[8]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 16) {
			if (MillFound[8] || MillFound[16]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 17) {
			if (MillFound[9] || MillFound[12]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 18) {
			if (MillFound[9] || MillFound[13]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 19) {
			if (MillFound[9] || MillFound[10]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 20) {
			if (MillFound[10] || MillFound[14]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 21) {
			if (MillFound[10] || MillFound[11]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 22) {
			if (MillFound[11] || MillFound[15] ) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 23) {
			if (MillFound[11] || MillFound[12]) {
				return false ;
			}
		}
		if (PlaceNo4Remove == 24) {
			if (MillFound[12] || MillFound[16]) {
				return false ;
			}
		}

		// Also reached for place numbers outside 1-24, since none of the branches above match
		// them.
		return true ;  // Yes He can remove it 
	}

	/// <summary>
	/// Sets MillsKeys[n] true when any place of line n holds key 3, using the same line numbering
	/// as MillFound. Entries are never set back to false here, so a flag stays set until other code
	/// clears it. For example, if place 10 becomes 3, both MillsKeys[5] (9, 10, 11) and
	/// MillsKeys[13] (2, 10, 18) turn true.
	/// </summary>
	public void CheckMillKeysFun(){
			// Horizontal
		if (PlacesKeys[1]==3 || PlacesKeys[2]==3 || PlacesKeys[3]==3) {MillsKeys[1] = true;}
		if (PlacesKeys[3]==3 || PlacesKeys[4]==3 || PlacesKeys[5]==3) {MillsKeys[2] = true;}
		if (PlacesKeys[5]==3 || PlacesKeys[6]==3 || PlacesKeys[7]==3) {MillsKeys[3] = true;}
		if (PlacesKeys[7]==3 || PlacesKeys[8]==3 || PlacesKeys[1]==3) {MillsKeys[4] = true;}

		if (PlacesKeys[9]==3 || PlacesKeys[10]==3 || PlacesKeys[11]==3) {MillsKeys[5]  = true;}
		if (PlacesKeys[11]==3 || PlacesKeys[12]==3 || PlacesKeys[13]==3) {MillsKeys[6] = true;}
		if (PlacesKeys[13]==3 || PlacesKeys[14]==3 || PlacesKeys[15]==3) {MillsKeys[7] = true;}
		if (PlacesKeys[15]==3 || PlacesKeys[16]==3 || PlacesKeys[9]==3) {MillsKeys[8] = true;}

		if (PlacesKeys[17]==3 || PlacesKeys[18]==3 || PlacesKeys[19]==3) {MillsKeys[9] = true;}
		if (PlacesKeys[19]==3 || PlacesKeys[20]==3 || PlacesKeys[21]==3) {MillsKeys[10] = true;}
		if (PlacesKeys[21]==3 || PlacesKeys[22]==3 || PlacesKeys[23]==3) {MillsKeys[11] = true;}
		if (PlacesKeys[23]==3 || PlacesKeys[24]==3 || PlacesKeys[17]==3) {MillsKeys[12] = true;}


			//Vertical
		if (PlacesKeys[2]==3 || PlacesKeys[10]==3 || PlacesKeys[18]==3) {MillsKeys[13] = true;}
		if (PlacesKeys[4]==3 || PlacesKeys[12]==3 || PlacesKeys[20]==3) {MillsKeys[14] = true;}
		if (PlacesKeys[6]==3 || PlacesKeys[14]==3 || PlacesKeys[22]==3) {MillsKeys[15] = true;}
		if (PlacesKeys[8]==3 || PlacesKeys[16]==3 || PlacesKeys[24]==3) {MillsKeys[16] = true;}

		


	}

	/// <summary>
	/// Does nothing once Finished is set, and skips the search when HeCanMove is already true.
	/// Otherwise it highlights every free neighbour of one side's stones. If any highlight appears,
	/// that side can move; if none appears, the side is flagged as blocked. The colour test depends
	/// on every place being non-white before the call.
	/// </summary>
	void CheckIfHeCanMove(){
		if (!Finished) {
			if (!HeCanMove) {
				// Scans the side opposite PlayerRole: role 1 checks stones keyed 2, and role 2
				// checks stones keyed 1. Any other role value scans nothing, which leads to the
				// no-moves branch below.
				for (int i = 1; i < PlacesKeys.Length; i++) {
					if (PlayerRole == 1) {
						if (PlacesKeys [i] == 2) {
							ShowAvailabePlaces (i);
						}
					}
					if (PlayerRole == 2) {
						if (PlacesKeys [i] == 1) {
							ShowAvailabePlaces (i);
						}
					}
				}

				// White is the only signal that a move exists, and the first white place found is
				// enough to end the search.
				for (int i = 1; i < PlacesGO.Length; i++) {
					if (PlacesGO [i].GetComponent<SpriteRenderer> ().color == Color.white) {
						
						HeCanMove = true;
						break;
					}
				}
				// When no free neighbour exists anywhere, the counter of the scanned side is
				// forced to 2 and NoMoves is raised. The other player's counter is left untouched.
				if (!HeCanMove) {
					if (PlayerRole == 1) {
						SocendPlayrStonesCounter = 2 ;
					} else {
						FirstPlayrStonesCounter = 2 ; 
					}
					NoMoves = true ;
				}
			}

			// Runs whenever the game is not Finished, even when the search was skipped. It resets
			// every sprite to clear and hides every first-child marker, which restores the state
			// the colour test needs on the next call.
			for (int i = 1; i < PlacesGO.Length; i++) {
				PlacesGO[i].GetComponent<SpriteRenderer> ().color = Color.clear  ;
				PlacesGO [i].transform.GetChild (0).gameObject.SetActive (false);
			}


		}

	}

	/// <summary>
	/// Turns white each neighbour of PlaceNo whose key is 0 or 3, so a vacated place (3) counts as
	/// free. Ring corners have two neighbours, middles of the first and third rings have three, and
	/// middles of the middle ring have four (10 connects to 2, 9, 11 and 18). Colours are never
	/// reset here, so highlights from repeated calls add up. A PlaceNo outside 1-24 adds nothing
	/// but still runs the final loop.
	/// </summary>
	void ShowAvailabePlaces(int PlaceNo ){
		switch( PlaceNo ){
		case 1:
			if (PlacesKeys [2] == 0 || PlacesKeys [2] == 3) {
				PlacesGO [2].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [8] == 0 || PlacesKeys [8] == 3) {
				PlacesGO [8].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 2:
			if (PlacesKeys [1] == 0 || PlacesKeys [1] == 3) {
				PlacesGO [1].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [3] == 0 || PlacesKeys [3] == 3) {
				PlacesGO [3].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [10] == 0 || PlacesKeys [10] == 3) {
				PlacesGO [10].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 3:
			if (PlacesKeys [2] == 0 || PlacesKeys [2] == 3) {
				PlacesGO [2].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [4] == 0 || PlacesKeys [4] == 3) {
				PlacesGO [4].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 4:
			if (PlacesKeys [3] == 0 || PlacesKeys [3] == 3) {
				PlacesGO [3].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [5] == 0 || PlacesKeys [5] == 3) {
				PlacesGO [5].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [12] == 0 || PlacesKeys [12] == 3) {
				PlacesGO [12].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 5:
			if (PlacesKeys [4] == 0 || PlacesKeys [4] == 3) {
				PlacesGO [4].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [6] == 0 || PlacesKeys [6] == 3) {
				PlacesGO [6].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 6:
			if (PlacesKeys [5] == 0 || PlacesKeys [5] == 3) {
				PlacesGO [5].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [14] == 0 || PlacesKeys [14] == 3) {
				PlacesGO [14].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [7] == 0 || PlacesKeys [7] == 3) {
				PlacesGO [7].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 7:
			if (PlacesKeys [6] == 0 || PlacesKeys [6] == 3) {
				PlacesGO [6].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [8] == 0 || PlacesKeys [8] == 3) {
				PlacesGO [8].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 8:
			if (PlacesKeys [1] == 0 || PlacesKeys [1] == 3) {
				PlacesGO [1].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [7] == 0 || PlacesKeys [7] == 3) {
				PlacesGO [7].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [16] == 0 || PlacesKeys [16] == 3) {
				PlacesGO [16].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			break;
		case 9:
			if (PlacesKeys [10] == 0 || PlacesKeys [10] == 3) {
				PlacesGO [10].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [16] == 0 || PlacesKeys [16] == 3) {
				PlacesGO [16].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 10:
			if (PlacesKeys [2] == 0 || PlacesKeys [2] == 3) {
				PlacesGO [2].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [9] == 0 || PlacesKeys [9] == 3) {
				PlacesGO [9].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [11] == 0 || PlacesKeys [11] == 3) {
				PlacesGO [11].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [18] == 0 || PlacesKeys [18] == 3) {
				PlacesGO [18].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 11:
			if (PlacesKeys [12] == 0 || PlacesKeys [12] == 3) {
				PlacesGO [12].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [10] == 0 || PlacesKeys [10] == 3) {
				PlacesGO [10].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 12:
			if (PlacesKeys [11] == 0 || PlacesKeys [11] == 3) {
				PlacesGO [11].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [4] == 0 || PlacesKeys [4] == 3) {
				PlacesGO [4].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [13] == 0 || PlacesKeys [13] == 3) {
				PlacesGO [13].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [20] == 0 || PlacesKeys [20] == 3) {
				PlacesGO [20].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 13:
			if (PlacesKeys [12] == 0 || PlacesKeys [12] == 3) {
				PlacesGO [12].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [14] == 0 || PlacesKeys [14] == 3) {
				PlacesGO [14].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 14:
			if (PlacesKeys [13] == 0 || PlacesKeys [13] == 3) {
				PlacesGO [13].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [6] == 0 || PlacesKeys [6] == 3) {
				PlacesGO [6].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [15] == 0 || PlacesKeys [15] == 3) {
				PlacesGO [15].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [22] == 0 || PlacesKeys [22] == 3) {
				PlacesGO [22].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 15:
			if (PlacesKeys [14] == 0 || PlacesKeys [14] == 3) {
				PlacesGO [14].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [16] == 0 || PlacesKeys [16] == 3) {
				PlacesGO [16].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 16:
			if (PlacesKeys [9] == 0 || PlacesKeys [9] == 3) {
				PlacesGO [9].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [8] == 0 || PlacesKeys [8] == 3) {
				PlacesGO [8].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [24] == 0 || PlacesKeys [24] == 3) {
				PlacesGO [24].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [15] == 0 || PlacesKeys [15] == 3) {
				PlacesGO [15].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			break;
		case 17:
			if (PlacesKeys [18] == 0 || PlacesKeys [18] == 3) {
				PlacesGO [18].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [24] == 0 || PlacesKeys [24] == 3) {
				PlacesGO [24].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			break;
		case 18:
			if (PlacesKeys [17] == 0 || PlacesKeys [17] == 3) {
				PlacesGO [17].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [10] == 0 || PlacesKeys [10] == 3) {
				PlacesGO [10].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [19] == 0 || PlacesKeys [19] == 3) {
				PlacesGO [19].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			break;
		case 19:
			if (PlacesKeys [20] == 0 || PlacesKeys [20] == 3) {
				PlacesGO [20].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [18] == 0 || PlacesKeys [18] == 3) {
				PlacesGO [18].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			break;
		case 20:
			if (PlacesKeys [21] == 0 || PlacesKeys [21] == 3) {
				PlacesGO [21].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [19] == 0 || PlacesKeys [19] == 3) {
				PlacesGO [19].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [12] == 0 || PlacesKeys [12] == 3) {
				PlacesGO [12].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			break;
		case 21:
			if (PlacesKeys [20] == 0 || PlacesKeys [20] == 3) {
				PlacesGO [20].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [22] == 0 || PlacesKeys [22] == 3) {
				PlacesGO [22].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 22:
			if (PlacesKeys [21] == 0 || PlacesKeys [21] == 3) {
				PlacesGO [21].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [23] == 0 || PlacesKeys [23] == 3) {
				PlacesGO [23].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [14] == 0 || PlacesKeys [14] == 3) {
				PlacesGO [14].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 23:
			if (PlacesKeys [22] == 0 || PlacesKeys [22] == 3) {
				PlacesGO [22].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [24] == 0 || PlacesKeys [24] == 3) {
				PlacesGO [24].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			break;
		case 24:
			if (PlacesKeys [17] == 0 || PlacesKeys [17] == 3) {
				PlacesGO [17].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [23] == 0 || PlacesKeys [23] == 3) {
				PlacesGO [23].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (PlacesKeys [16] == 0 || PlacesKeys [16] == 3) {
				PlacesGO [16].GetComponent<SpriteRenderer> ().color = Color.white;
			}
			break;

		}


		// Shows the first child of every white place, including places whitened by earlier calls.
		// Each PlacesGO entry from index 1 on therefore needs at least one child object.
		for (int i = 1; i < PlacesGO.Length; i++) {
			if (PlacesGO [i].GetComponent<SpriteRenderer> ().color == Color.white) {
				PlacesGO [i].transform.GetChild (0).gameObject.SetActive (true);
			}
		}

	}



	/// <summary>
	/// Returns true when at least two of the three places hold 2, none holds 1, and line
	/// MillKeyAndFound is not already a mill. In that case, one more stone keyed 2 would complete
	/// the line. For example, keys 2, 0, 2 with MillFound false give true, while 2, 2, 1 gives
	/// false.
	/// </summary>
	bool InnerBestPlaceCondition1stMINE( int FirstPlacesKey , int SocendPlaceKey  , int ThirdPlaceKey , int MillKeyAndFound ){
		if ( (PlacesKeys[FirstPlacesKey] == 2 && PlacesKeys[SocendPlaceKey] == 2  ) || ((PlacesKeys[FirstPlacesKey] == 2 && PlacesKeys[ThirdPlaceKey] == 2  ) || (PlacesKeys[SocendPlaceKey] == 2 && PlacesKeys[ThirdPlaceKey] == 2) )  ){
			
			// Three 2s are rejected only through MillFound, so this test is correct only after a
			// fresh StonesRemovableKeysModifyingFun. With two 2s and no 1, the remaining place is
			// 0 or 3.
			if (!MillFound [MillKeyAndFound] && PlacesKeys [FirstPlacesKey] != 1 && PlacesKeys [SocendPlaceKey] != 1 && PlacesKeys [ThirdPlaceKey] != 1 ) {
				return true ;
			} 

		}

		return false ;
	}

	/// <summary>
	/// When FirstPlaceKey is free (0 or 3) and TargetPlaceKey holds a stone keyed 2, it moves that
	/// stone to FirstPlaceKey and returns true. Otherwise it changes nothing and returns false. It
	/// does not check that the two places are neighbours; callers must pass adjacent pairs.
	/// </summary>
	bool InnerBestPlaceCondition2ndMINE( int FirstPlaceKey , int TargetPlaceKey ){
		if ( PlacesKeys[FirstPlaceKey] == 0 || PlacesKeys[FirstPlaceKey]==3  ){
			if (PlacesKeys [TargetPlaceKey] == 2) {
				ChoosedPlace = PlacesGO [FirstPlaceKey].transform;

				// Finds the stone whose GameObject name equals the place number as text, for
				// example "14". If no name matches, ChoosedStone keeps its previous value.
				for (int i = 1; i < StonesGO.Length; i++) {
					if (StonesGO [i].name == TargetPlaceKey.ToString ()) {
						ChoosedStone = StonesGO [i].gameObject;
						break;
					}
				}
				// The board is updated before the animation runs: the old place becomes 3
				// (vacated, still treated as free elsewhere) and the destination becomes 2.
				// GoToSmoothMoving then hands the visual move to other code.
				PlacesKeys [TargetPlaceKey] = 3;
				PlacesKeys [FirstPlaceKey] = 2;
				GoToSmoothMoving = true ;
				return true;
			} 

		}

		return false ;
	}




}
