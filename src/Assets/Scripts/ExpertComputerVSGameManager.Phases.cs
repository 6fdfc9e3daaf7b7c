/*
 * Runs the turn phases of a board game on 24 numbered places, with PlayerRole 1 answering mouse
 * clicks and PlayerRole 2 played by the computer. Each step hands on by writing Phase. A choice or
 * placement starts a glide that sets 3, or 6 when no move is left. The mill check sets 4 for a
 * capture, or 5 when no mill formed. A capture ends in 5 or 6, and the turn change sets 0 while
 * stones are still being set, else 1. PlacesKeys records each place's owner, and the shared
 * one-shot flags and timers are cleared by CheckMillPhase and ChangeTurnsPhase.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Security.Cryptography; 
using ArabicSupport;

public partial class ExpertComputerVSGameManager : MonoBehaviour 
{
	/// <summary>
	/// Computer's placing move, which relies on SelectMatched leaving the target place index in
	/// ValueReturned. The next unplaced stone, picked by SocendPlayerStonesOrder, takes the place's
	/// name as its board position, so From_P holds its old name and To_p the new place number. The
	/// place is marked 2 and the counter advanced so the next call uses the following stone.
	/// SmoothMovingPhase = 1 and SetFunOnce flag the move as started.
	/// </summary>
	private void ComChooseStone4Set()
	{
		SelectMatched();
		ChoosedPlace = PlacesGO[ValueReturned].transform;
		ChoosedStone = StonesGO[SocendPlayerStonesOrder].gameObject;
		StonesGO[SocendPlayerStonesOrder].GetComponent<Animator>().SetBool("isClicked",false);
		From_P = int.Parse(StonesGO[SocendPlayerStonesOrder].name);
		StonesGO[SocendPlayerStonesOrder].name = ChoosedPlace.name;
		To_p = int.Parse(StonesGO[SocendPlayerStonesOrder].name);
		PlacesKeys[ValueReturned]=2;
		SocendPlayerStonesOrder++;
		GoToPhase5=true;
		StonesRemovableKeysModifyingFun();
		SmoothMovingPhase = 1;
		SetFunOnce=true;
	}

	/// <summary>
	/// Called once per frame while a stone glides to ChoosedPlace. SmoothMoveCounter is the elapsed
	/// time and is zeroed by CheckMillPhase before the next move. Lerp with 11 * deltaTime closes a
	/// fixed share of the remaining gap each frame, about 18% at 60 fps (11 * 0.0167), so the stone
	/// eases in rather than moving at a constant speed.
	/// </summary>
	private void SmoothMove(bool FinishSetting)
	{
		// Hides every place highlight and its marker child; index 0 is skipped here and in the
		// other arrays, which are used from 1.
		for(int i=1;i<PlacesGO.Length;i++) {
			PlacesGO[i].GetComponent<SpriteRenderer>().color = Color.clear;
			PlacesGO[i].transform.GetChild(0).gameObject.SetActive(false);
		}
		// Blocks new clicks, since the click handlers require CourotinDone, until CheckMillPhase
		// sets it back to true.
		CourotinDone=false;
		Vector3 NewPos = new Vector3 (ChoosedPlace.position.x, 1, ChoosedPlace.position.z);
		ChoosedStone.transform.position = Vector3.Lerp (ChoosedStone.transform.position, NewPos, 11 * Time.deltaTime);
		// The drop sound plays once, 0.3 s into the move; DropOnce is cleared again by the mill
		// check and the turn change.
		if(SmoothMoveCounter>0.3f && !DropOnce) {
			audioSrc.PlayOneShot(StoneDropSFX, StoneDropSFXVolum);
			DropOnce=true;
		}
		SmoothMoveCounter +=1*Time.deltaTime;
		// After 0.5 s the move is treated as landed: mill keys, mobility and the Barwanjya state
		// are refreshed before Phase is advanced.
		if(SmoothMoveCounter>0.5f) {
			if(PlayerRole==2 && Phase==2)
				CheckMillKeysFun();
			// Mobility is only checked once both sides have set all their stones, with the order
			// counters at 19 and 10.
			if(SocendPlayerStonesOrder>=19 && FirstPlayerStonesOrder>=10)
				CheckIfHeCanMove();
			Smoothbrwanjya();
			// With FinishSetting, the stone takes the place's name, which is how stones record
			// their board position. If NoMoves was raised, Phase becomes 6, the value
			// CheckEndGamePhase uses for a finished game, instead of going to the mill check.
			if(FinishSetting) {
				From_P = int.Parse(ChoosedStone.transform.name); 
				ChoosedStone.transform.name = ChoosedPlace.transform.name;
				To_p = int.Parse(ChoosedPlace.transform.name);
				if(NoMoves) 
					Phase = 6;	 
				else			
					Phase = 3;
			} else {
				Phase = 3;
			}
		}
	}

	/// <summary>
	/// Runs the Barwanjya mill scan, and a non-zero CheckBarwajya result starts the
	/// BrwinjeyaAnimation coroutine. Any exception thrown while starting it is swallowed, so the
	/// move still finishes.
	/// </summary>
	private void Smoothbrwanjya()
	{
		CheckMills4Barwanjya();
		BrwyinjyaReturendValue = CheckBarwajya();
		if(BrwyinjyaReturendValue!=0) {
			try{
			StartCoroutine (BrwinjeyaAnimation ());
			}catch{}
		}
	}
	
	/// <summary>
	/// Stone and Place are indexes into ChooseStonesHits: Stone is the hit on the clicked stone,
	/// and Place is the hit on the board place under it. All highlights and click animations are
	/// cleared first, so only one stone shows as selected. Phase 2 then moves on to picking a
	/// destination.
	/// </summary>
	private void StoneChooseCorrection(int Stone,int Place)
	{
		audioSrc.PlayOneShot(StoneClickSFX, StoneClickSFXVolum);
		for(int i=1;i<PlacesGO.Length;i++) {
			PlacesGO[i].GetComponent<SpriteRenderer>().color = Color.clear;
			PlacesGO[i].transform.GetChild(0).gameObject.SetActive(false);
		}
		for(int i=1;i<StonesGO.Length;i++) {
			StonesGO[i].transform.GetComponent<Animator>().SetBool("isClicked",false);
		}
		ChooseStonesHits[Stone].transform.GetComponent<Animator>().SetBool("isClicked",true);
		ChoosedStone = ChooseStonesHits[Stone].transform.gameObject;
		ChoosedPlace4Available = ChooseStonesHits[Place].collider.transform.gameObject; 
		Phase = 2;
	}

	private void StoneChoosePhase()
	{
		
		// Set on every frame of this phase so the later mill check falls through to Phase 5 when
		// no mill is formed.
		GoToPhase5 = true;
		if(PlayerRole==1) {
			if(Input.GetMouseButtonDown(0) && CourotinDone)
			{		
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		
				// RaycastAll returns hits in no guaranteed order, so the branches below accept a
				// first-player stone and its place either way round. Clicks that hit fewer than
				// two colliders are ignored.
				ChooseStonesHits = Physics.RaycastAll(ray, 100);
				if(ChooseStonesHits.Length>=2) {
					if(ChooseStonesHits[0].collider.transform.tag == "1stStones" && ChooseStonesHits[1].collider.transform.tag == "StonePlaces")
					{ 
						StoneChooseCorrection(0,1);			
					} 
					else if(ChooseStonesHits[0].collider.transform.tag == "StonePlaces" && ChooseStonesHits[1].collider.transform.tag == "1stStones") {
						StoneChooseCorrection(1,0);	
					}
				}
			}
		} else if(PlayerRole==2) {
			ComMoveStone();
		}		
	}

	/// <summary>
	/// Computer's moving turn. Until GoToSmoothMoving becomes true (CheckMillPhase resets it),
	/// ComBestMove is asked for the move; after that, each call advances the glide with
	/// SmoothMove(true).
	/// </summary>
	private void ComMoveStone()
	{
		GoToPhase5 = true;
		StonesRemovableKeysModifyingFun();
		if(!GoToSmoothMoving) {
			ComBestMove();
		} else {
			SmoothMove(true);
		}
	}

	/// <summary>
	/// Human destination step, where ShowAvailabePlaces is given the number of the chosen stone's
	/// place. A click is accepted only on a place that is empty (key 0) or vacated (key 3) and
	/// whose sprite is white. White is the color this code treats as a reachable place, while
	/// cleared places are Color.clear.
	/// </summary>
	private void SetStonePlacePhase()
	{
		ShowAvailabePlaces(int.Parse(ChoosedPlace4Available.transform.name));
		if(Input.GetMouseButtonDown(0) && CourotinDone)
		{			
			RaycastHit Hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		
			if (Physics.Raycast (ray, out Hit)) {
				if (Hit.collider.transform.tag == "StonePlaces") {	
					if(PlacesKeys[int.Parse(Hit.collider.transform.name)]==0 || PlacesKeys[int.Parse(Hit.collider.transform.name)]==3) {
						if(Hit.collider.transform.GetComponent<SpriteRenderer>().color==Color.white) {		
							if(PlayerRole==1) {
							   PlacesKeys[int.Parse(Hit.collider.transform.name)] = 1;
							} else if(PlayerRole == 2) {
							   PlacesKeys[int.Parse(Hit.collider.transform.name)] = 2;
							}
							ChoosedStone.GetComponent<Animator>().SetBool("isClicked",false);		
							// The stone's old place becomes 3, the vacated value the destination
							// test also accepts, before the mill keys are recomputed from the new
							// layout.
							PlacesKeys[int.Parse(ChoosedPlace4Available.transform.name)]= 3;
							CheckMillKeysFun();	
							for(int i=1;i<PlacesGO.Length;i++) {
								PlacesGO[i].GetComponent<SpriteRenderer>().color = Color.clear;
							}
							ChoosedPlace = Hit.collider.transform;
								SmoothMovingPhase = 1;													
						}													
					}
				}
			}
		}
		// Once the move has started, SmoothMove continues it on every later call even without a
		// click.
		if(SmoothMovingPhase==1)
		SmoothMove(true);
	}

	/// <summary>
	/// Handles one completed mill. Its key is cleared so the line is not scored again while the key
	/// stays false, and its line sprite is lit. The mill sound plays once per turn (MillsOnce
	/// resets in ChangeTurnsPhase), and Phase 4 starts the capture. Several mills formed by one
	/// move each call this.
	/// </summary>
	private void MillFun(int privateMillKeyNo)
	{
				isMill = isMillFun();
				MillsKeys[privateMillKeyNo] = false;
				ThereisMill = true;
				MillLines[privateMillKeyNo].GetComponent<SpriteRenderer>().color = Color.white;
				if(!MillsOnce) {
					audioSrc.PlayOneShot(OneMillSFX, MillSoundVolume);
					MillsOnce=true;
				}
				Phase = 4;
	}

	/// <summary>
	/// Returns true as soon as the opponent of the side to move owns a place whose stone
	/// CheckStoneMillRemovable accepts. The opponent's key is 2 when PlayerRole is 1, otherwise 1.
	/// Returns false when no such place exists, including on an empty board.
	/// </summary>
	private bool ThereIsStones4Remove()
	{
		int YourStone =0;
		if(PlayerRole==1) {
			YourStone = 2;
		} else {
			YourStone = 1;
		}
		for(int i=1;i<PlacesKeys.Length;i++) {
			if(PlacesKeys[i]==YourStone) {
			   if(CheckStoneMillRemovable(i)) {
			  	  return true;
			   }
			}
		}
		return false;
	}

	/// <summary>
	/// Called per frame after a capture, gliding the taken stone to its capture slot. It hides
	/// every stone's removal sign and plays the drop sound once at 0.3 s. After 0.5 s it refreshes
	/// mobility and Barwanjya state, then sets Phase 6 if a side is down to two stones, or Phase 5
	/// otherwise.
	/// </summary>
	private void SmoothMoveAfterRemove()
	{
		for(int i=1;i<StonesGO.Length;i++)
		{
			StonesGO[i].transform.GetChild(0).gameObject.SetActive(false);
		}
		AfterRemoveCounter +=1*Time.deltaTime;
		ChoosedStone4Remove.transform.position = Vector3.Lerp (ChoosedStone4Remove.transform.position, ChoosedPlace4Remove, 11 * Time.deltaTime);
		if(AfterRemoveCounter>0.3f && !DropOnce) {
			audioSrc.PlayOneShot(StoneDropSFX, StoneDropSFXVolum);
			DropOnce = true;
		}
		if(AfterRemoveCounter>0.5f) {
			if(SocendPlayerStonesOrder>=19 && FirstPlayerStonesOrder>=10)
				CheckIfHeCanMove();
			Smoothbrwanjya();
			if(CheckEndGamePhase()) {
				Phase = 6;
			} else {
				Phase = 5;
			}
		}
	}

	/// <summary>
	/// Covers a mill made while stones are still being set when no opposing board stone can be
	/// taken. The first opposing stone still named 0, the name placed stones lose, is taken
	/// instead. Raising that side's order counter keeps the stone from being set later. Its sprite,
	/// collider and name change so it can no longer be picked, and AfterRemoveCounter = 0.001
	/// starts the capture glide.
	/// </summary>
	private void Check4RemoveOutBoard()
	{
		if(!CheckForStones4RemoveOtherThanMillsStones()) {
				if(FirstPlayerStonesOrder<10 || SocendPlayerStonesOrder<19) {
					if(PlayerRole==1) {
						for(int i=1;i<StonesGO.Length;i++) {
							if(StonesGO[i].tag=="2stStones") {
								if(StonesGO[i].name==0.ToString()) {
									ChoosedStone4Remove = StonesGO[i].gameObject;
									// Capture slots are used in order: the transform counter picks
									// the next free slot and is then advanced.
									ChoosedPlace4Remove = SocendPlayerStones1STPlace[SocendPlayerTransformCounter];
									AfterRemoveCounter =0.001f;
									SocendPlayerTransformCounter++;
									ChoosedStone4Remove.GetComponent<SpriteRenderer>().sprite = SocendPlayerStoneAfterRemove;
									ChoosedStone4Remove.GetComponent<BoxCollider>().enabled=false;
									ChoosedStone4Remove.name="OUT";
									ChoosedStone4Remove.transform.GetChild(1).gameObject.SetActive(false);
									SocendPlayrStonesCounter--;
									SocendPlayerStonesOrder++;
									for(int j=1;j<MillLines.Length;j++) {
										MillLines[j].GetComponent<SpriteRenderer>().color = Color.clear;
									}
									break;
								}
							}
						}
					} else if(PlayerRole == 2) {
						for(int i=1;i<StonesGO.Length;i++) {
							if(StonesGO[i].tag=="1stStones") {
								if(StonesGO[i].name==0.ToString()) {
									ChoosedStone4Remove = StonesGO[i].gameObject;
									ChoosedPlace4Remove = FirstPlayerStones1STPlace[FirstPlayerTransformCounter];
									AfterRemoveCounter =0.001f;
									FirstPlayerTransformCounter++;
									ChoosedStone4Remove.GetComponent<SpriteRenderer>().sprite = FirstPlayerStoneAfterRemove;
									ChoosedStone4Remove.GetComponent<BoxCollider>().enabled=false;
									ChoosedStone4Remove.name="OUT";
									ChoosedStone4Remove.transform.GetChild(1).gameObject.SetActive(false);
									FirstPlayrStonesCounter--;
									FirstPlayerStonesOrder++;
									for(int k=1;k<MillLines.Length;k++) {
										MillLines[k].GetComponent<SpriteRenderer>().color = Color.clear;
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
	/// Human capture after a click. The hit at Place must be a board place and the stone a
	/// second-player stone. If CheckForStones4RemoveOtherThanMillsStones finds any opposing stone
	/// that CheckStoneMillRemovable accepts, only such a stone can be taken; otherwise the else
	/// branch lets a stone that fails that check be taken. The place becomes 3, the stone is
	/// renamed OUT with its collider disabled, and its side's counter falls.
	/// </summary>
	private void RemoveCorrection(int Stone,int Place)
	{
		if(RemoveHits[Place].collider.transform.tag=="StonePlaces") {
			if(CheckForStones4RemoveOtherThanMillsStones()) {
				if(CheckStoneMillRemovable(int.Parse(RemoveHits[Stone].collider.transform.name)) && RemoveHits[Stone].collider.transform.tag=="2stStones")
				{
					if(PlayerRole==1) {
						ChoosedStone4Remove = RemoveHits[Stone].collider.gameObject;
						ChoosedPlace4Remove = SocendPlayerStones1STPlace[SocendPlayerTransformCounter];
						AfterRemoveCounter =0.001f;
						SocendPlayerTransformCounter++;
						RemoveHits[Stone].collider.GetComponent<SpriteRenderer>().sprite = SocendPlayerStoneAfterRemove;
						RemoveHits[Stone].collider.GetComponent<BoxCollider>().enabled=false;
						PlacesKeys[int.Parse(RemoveHits[Stone].collider.transform.name)]=3;
						RemoveHits[Stone].collider.transform.name="OUT";
						RemoveHits[Stone].transform.GetChild(1).gameObject.SetActive(false);
						SocendPlayrStonesCounter--;
						CheckMillKeysFun();
						for(int j=1;j<MillLines.Length;j++) {
							MillLines[j].GetComponent<SpriteRenderer>().color = Color.clear;
						}
					}
				}
			} else if(!CheckStoneMillRemovable(int.Parse(RemoveHits[Stone].collider.transform.name)) && RemoveHits[Stone].collider.transform.tag=="2stStones")
			{
				if(PlayerRole==1) {
					ChoosedStone4Remove = RemoveHits[Stone].collider.gameObject;
					ChoosedPlace4Remove = SocendPlayerStones1STPlace[SocendPlayerTransformCounter];
					RemoveHits[Stone].collider.GetComponent<SpriteRenderer>().sprite = SocendPlayerStoneAfterRemove;
					RemoveHits[Stone].collider.GetComponent<BoxCollider>().enabled=false;
					AfterRemoveCounter =0.001f;
					SocendPlayerTransformCounter++;
					PlacesKeys[int.Parse(RemoveHits[Stone].collider.transform.name)]=3;
					RemoveHits[Stone].collider.transform.name="OUT";
					RemoveHits[Stone].transform.GetChild(1).gameObject.SetActive(false);
					SocendPlayrStonesCounter--;
					CheckMillKeysFun();
					for(int j=1;j<MillLines.Length;j++) {
						MillLines[j].GetComponent<SpriteRenderer>().color = Color.clear;
					}
				}
			}
		}
	}

	/// <summary>
	/// Per-frame capture step. Signs are shown and the unplaced-stone fallback is tried once per
	/// turn; both flags reset in ChangeTurnsPhase. The computer branch hangs off the mouse check,
	/// so on a frame with a click the computer's capture does not run.
	/// </summary>
	private void RemovePhase()
	{	
		if(!ShowSignsOnce) {
			ShowRemoveSign();
		}
		if(!SearchOutboardOnce) {
			Check4RemoveOutBoard();
			SearchOutboardOnce=true;
		}
		ThereisMill = false;
		if(Input.GetMouseButtonDown(0))
		{			
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		
			RemoveHits = Physics.RaycastAll(ray, 100);
			if(PlayerRole==1 && RemoveHits.Length>=2) {
				if(RemoveHits[0].collider.tag == "2stStones" && RemoveHits[1].collider.tag == "StonePlaces")
				{ 
						RemoveCorrection(0,1);			
				} 
					else if(RemoveHits[0].collider.tag == "StonePlaces" && RemoveHits[1].collider.tag == "2stStones") {
						RemoveCorrection(1,0);
						
				}
			}
		} else
		if (PlayerRole == 2) {
			ComRemoveStone();
		}
		// AfterRemoveCounter above zero means a human capture has started, and the glide then runs
		// each frame until it sets the next Phase.
		if(AfterRemoveCounter>0.0001f && PlayerRole==1)
			SmoothMoveAfterRemove();
	}

	/// <summary>
	/// Computer capture, searched for until EndSeaching is set. The target is the stone named by
	/// ThereIsOpenMILLOTHER4Remove, if it shows a removal sign. If no stone matches by the last
	/// index, or no open mill exists, the first stone with an active sign and a sprite named 4 is
	/// used. FinishRemove then lets the capture apply once, and the glide runs on each call.
	/// </summary>
	private void ComRemoveStone()
	{
		if(!EndSeaching) {
			if(ThereIsOpenMILLOTHER()) {
				for(int i=1;i<StonesGO.Length;i++) {
					if(StonesGO[i].transform.name==ThereIsOpenMILLOTHER4Remove().ToString() && StonesGO[i].transform.GetChild(0).gameObject.activeSelf) {
						ChoosedStone4Remove = StonesGO[i].transform.gameObject;
						EndSeaching=true;
						break;
					} else {
						// The fallback runs only when the loop reaches the last stone without a
						// match by name.
						if(i == StonesGO.Length-1) {
							for(int x=1;x<StonesGO.Length;x++) {
								if(StonesGO[x].transform.GetChild(0).gameObject.activeSelf) {
									if(StonesGO[x].GetComponent<SpriteRenderer>().sprite.name==4.ToString()) {
										ChoosedStone4Remove = StonesGO[x].transform.gameObject;
										EndSeaching=true;
										break;
									}
								}
							}
						}
					}
				}
			} else {
				for(int i=1;i<StonesGO.Length;i++) {
					if(StonesGO[i].transform.GetChild(0).gameObject.activeSelf) {
						if(StonesGO[i].GetComponent<SpriteRenderer>().sprite.name==4.ToString()) {
							ChoosedStone4Remove = StonesGO[i].transform.gameObject;
							EndSeaching=true;
							break;
						}
					}
				}
			}
		}
		// The place key is set to 3 from the stone's name before that name is replaced by OUT, so
		// this order must be kept.
		if(EndSeaching && !FinishRemove) {
			ChoosedPlace4Remove = FirstPlayerStones1STPlace[FirstPlayerTransformCounter];
		ChoosedStone4Remove.GetComponent<SpriteRenderer>().sprite = FirstPlayerStoneAfterRemove;
		ChoosedStone4Remove.GetComponent<BoxCollider>().enabled=false;
		AfterRemoveCounter =0.001f;
		FirstPlayerTransformCounter++;
			PlacesKeys[int.Parse(ChoosedStone4Remove.transform.name)]=3;
			ChoosedStone4Remove.GetComponent<Collider>().transform.name="OUT";
			ChoosedStone4Remove.transform.GetChild(1).gameObject.SetActive(false);
			FirstPlayrStonesCounter--;
			CheckMillKeysFun();
			for(int i=1;i<MillLines.Length;i++) {
				MillLines[i].GetComponent<SpriteRenderer>().color = Color.clear;
			}
			FinishRemove=true;
		}
		if(AfterRemoveCounter>0.0001f)
			SmoothMoveAfterRemove();
	}

	/// <summary>
	/// Ends a turn. State is saved with JsonSave, per-turn flags and counters are cleared, and
	/// RandomValue is drawn from 1 to 24, since Random.Range with int bounds excludes 25. The side
	/// to move then flips. Phase becomes 1 once both sides have set every stone (counters at 10 and
	/// 19), or 0 while setting continues.
	/// </summary>
	private void ChangeTurnsPhase()
	{
		SearchOutboardOnce=false;
		MillsOnce=false;
		DropOnce=false;
		JsonSave();
		isMill = false;
		forCounter=1;
		SwitchPriority = 1;
		StonesRemovableKeysModifyingFun();
		CheckMillKeysFun();
		RandomValue = UnityEngine.Random.Range(1,25);
		CheckMillKeysFun();
		EndSeaching =false;
		ChoosedStone4Remove = null;
		FinishRemove=false;
		AfterRemoveCounter =0;
		Finished =false;
		HeCanMove = false;
		GoToPhase5 = false;
		ShowSignsOnce = false;
		OpenMillsCounterHuman=0;
		OpenMillsCounterPC = 0;
		// Barwanjya signs (child 1) and keys are only cleared when CheckBarwajyaWithoutKeys finds
		// none on the board.
		if(CheckBarwajyaWithoutKeys()==0) {
			for(int i=1;i<StonesGO.Length;i++) {
				StonesGO[i].transform.GetChild(1).gameObject.SetActive(false);
			}
			for(int x=1;x<BarwanjyaKeys.Length;x++) {
				BarwanjyaKeys[x] = false;
			}
		}	
		if(PlayerRole==1) {
			PlayerRole=2;
		}
		else {
			PlayerRole=1;
		}
		if(FirstPlayerStonesOrder>=10 && SocendPlayerStonesOrder>=19) {
			Phase=1;
		}
		else {
			Phase=0;
		}
	}

	/// <summary>
	/// Sets Phase 6 and returns true once either side is down to two stones; the first player is
	/// tested first.
	/// </summary>
	private bool CheckEndGamePhase()
	{
		GoToPhase5 = false;
		if(FirstPlayrStonesCounter<=2) {
			Phase = 6;
			return true;
		} else 
		if(SocendPlayrStonesCounter<=2) {
			Phase = 6;
			return true;
		}

		return false;
	}

	/// <summary>
	/// Score update for a finished game, guarded by ScoreChanged so it happens once. A loss for the
	/// first player, whose stones the computer removes, costs 25 only when the score is above zero,
	/// so the score can still drop below zero: 10 becomes -15. A win adds 50. The score is stored
	/// encrypted under the PlayerPrefs key Score.
	/// </summary>
	private void EndGamePhase()
	{
		if (FirstPlayrStonesCounter <= 2) {
			if (Score.ScoreValue > 0 && !ScoreChanged) {
				Score.ScoreValue -= 25;
				string encScore = StandardEnctyptors.Encrypt(Score.ScoreValue.ToString());
				PlayerPrefs.SetString("Score", encScore);
				PlayerPrefs.Save();
				ScoreChanged = true;
			}
		} else if (SocendPlayrStonesCounter <= 2) {
			if (!ScoreChanged) {
				Score.ScoreValue += 50;
				string encScore = StandardEnctyptors.Encrypt(Score.ScoreValue.ToString());
				PlayerPrefs.SetString("Score", encScore);
				PlayerPrefs.Save();
				ScoreChanged = true;
			}
		}
	}

	/// <summary>
	/// Marks, through child 0, the opposing stones that may be taken. If CheckStoneMillRemovable
	/// accepts any of them, only those are marked; otherwise every opposing board stone is. A stone
	/// is matched to a place by its name and must have a sprite named 3 or 4.
	/// </summary>
	private void ShowRemoveSign()
	{
		if(!ShowSignsOnce) {
		if(CheckForStones4RemoveOtherThanMillsStones()) {
				for(int i=1;i<PlacesKeys.Length;i++) {
					if((PlayerRole==1 && PlacesKeys[i]==2) || (PlayerRole==2 && PlacesKeys[i]==1)) {
						if(CheckStoneMillRemovable(i)) {
							for(int x=1;x<StonesGO.Length;x++) {
								if(StonesGO[x].transform.name==string.Empty+i) {
									if(StonesGO[x].GetComponent<SpriteRenderer>().sprite.name==3.ToString() || StonesGO[x].GetComponent<SpriteRenderer>().sprite.name==4.ToString()) {
										StonesGO[x].transform.GetChild(0).gameObject.SetActive(true);
										break;
									}
								}
							}
						}
					}
				}
			} else {
				for(int i=1;i<PlacesKeys.Length;i++) {
					if((PlayerRole==1 && PlacesKeys[i]==2) || (PlayerRole==2 && PlacesKeys[i]==1)) {
						for(int x=1;x<StonesGO.Length;x++) {
							if(StonesGO[x].transform.name==string.Empty+i) {
								if(StonesGO[x].GetComponent<SpriteRenderer>().sprite.name==3.ToString() || StonesGO[x].GetComponent<SpriteRenderer>().sprite.name==4.ToString()) {
									StonesGO[x].transform.GetChild(0).gameObject.SetActive(true);
									break;
								}
							}
						}		
					}
				}			
			}				
			ShowSignsOnce=true;}
	}

	/// <summary>
	/// True when the side to move has an opposing stone on the board that CheckStoneMillRemovable
	/// accepts; the scan stops at place 24.
	/// </summary>
	private bool CheckForStones4RemoveOtherThanMillsStones()
	{	
		for(int i=1;i<PlacesKeys.Length;i++) {
			if(PlayerRole==1 && PlacesKeys[i]==2) {
				if(CheckStoneMillRemovable(i)) {
					return true;
				}
				if(i==24) {
					return false;
				}
			} else if(PlayerRole==2 && PlacesKeys[i]==1) {
				if(CheckStoneMillRemovable(i)) {
					return true;
				}
				if(i==24) {
					return false;
				}
			}
		}
		return false;
	}

	private void CheckMillPhase()
	{
		DropOnce=false;
		GoToSmoothMoving=false;
		SetFunOnce=false;
		Finished = false;
		HeCanMove = false;
		SmoothMoveCounter = 0;
		SmoothMovingPhase=0;
		CourotinDone=true;
		if(PlayerRole==1)
		{
			if(PlacesKeys[1]==1 && PlacesKeys[2]==1 && PlacesKeys[3]==1)
				if(MillsKeys[1])
				MillFun(1);
			if(PlacesKeys[3]==1 && PlacesKeys[4]==1 && PlacesKeys[5]==1)
				if(MillsKeys[2])
				MillFun(2);
			if(PlacesKeys[5]==1 && PlacesKeys[6]==1 && PlacesKeys[7]==1)
				if(MillsKeys[3])
				MillFun(3);
			if(PlacesKeys[7]==1 && PlacesKeys[8]==1 && PlacesKeys[1]==1)
				if(MillsKeys[4])
				MillFun(4);
			if(PlacesKeys[9]==1 && PlacesKeys[10]==1 && PlacesKeys[11]==1)
				if(MillsKeys[5])
				MillFun(5);
			if(PlacesKeys[11]==1 && PlacesKeys[12]==1 && PlacesKeys[13]==1)
				if(MillsKeys[6])
				MillFun(6);
			if(PlacesKeys[13]==1 && PlacesKeys[14]==1 && PlacesKeys[15]==1)
				if(MillsKeys[7])
				MillFun(7);
			if(PlacesKeys[15]==1 && PlacesKeys[16]==1 && PlacesKeys[9]==1)
				if(MillsKeys[8])
				MillFun(8);
			if(PlacesKeys[17]==1 && PlacesKeys[18]==1 && PlacesKeys[19]==1)
				if(MillsKeys[9])
				MillFun(9);
			if(PlacesKeys[19]==1 && PlacesKeys[20]==1 && PlacesKeys[21]==1)
				if(MillsKeys[10])
				MillFun(10);
			if(PlacesKeys[21]==1 && PlacesKeys[22]==1 && PlacesKeys[23]==1)
				if(MillsKeys[11])
				MillFun(11);
			if(PlacesKeys[23]==1 && PlacesKeys[24]==1 && PlacesKeys[17]==1)
				if(MillsKeys[12])
				MillFun(12);
			if(PlacesKeys[2]==1 && PlacesKeys[10]==1 && PlacesKeys[18]==1)
				if(MillsKeys[13])
				MillFun(13);
			if(PlacesKeys[4]==1 && PlacesKeys[12]==1 && PlacesKeys[20]==1)
				if(MillsKeys[14])
				MillFun(14);
			if(PlacesKeys[6]==1 && PlacesKeys[14]==1 && PlacesKeys[22]==1)
				if(MillsKeys[15])
				MillFun(15);
			if(PlacesKeys[8]==1 && PlacesKeys[16]==1 && PlacesKeys[24]==1)
				if(MillsKeys[16])
				MillFun(16);
		}
		
		if(PlayerRole==2)
		{
			if(PlacesKeys[1]==2 && PlacesKeys[2]==2 && PlacesKeys[3]==2)
				if(MillsKeys[1])
					MillFun(1);
			if(PlacesKeys[3]==2 && PlacesKeys[4]==2 && PlacesKeys[5]==2)
				if(MillsKeys[2])
					MillFun(2);
			if(PlacesKeys[5]==2 && PlacesKeys[6]==2 && PlacesKeys[7]==2)
				if(MillsKeys[3])
					MillFun(3);
			if(PlacesKeys[7]==2 && PlacesKeys[8]==2 && PlacesKeys[1]==2)
				if(MillsKeys[4])
					MillFun(4);
			if(PlacesKeys[9]==2 && PlacesKeys[10]==2 && PlacesKeys[11]==2)
				if(MillsKeys[5])
					MillFun(5);
			if(PlacesKeys[11]==2 && PlacesKeys[12]==2 && PlacesKeys[13]==2)
				if(MillsKeys[6])
					MillFun(6);
			if(PlacesKeys[13]==2 && PlacesKeys[14]==2 && PlacesKeys[15]==2)
				if(MillsKeys[7])
					MillFun(7);
			if(PlacesKeys[15]==2 && PlacesKeys[16]==2 && PlacesKeys[9]==2)
				if(MillsKeys[8])
					MillFun(8);
			if(PlacesKeys[17]==2 && PlacesKeys[18]==2 && PlacesKeys[19]==2)
				if(MillsKeys[9])
					MillFun(9);
			if(PlacesKeys[19]==2 && PlacesKeys[20]==2 && PlacesKeys[21]==2)
				if(MillsKeys[10])
					MillFun(10);
			if(PlacesKeys[21]==2 && PlacesKeys[22]==2 && PlacesKeys[23]==2)
				if(MillsKeys[11])
					MillFun(11);
			if(PlacesKeys[23]==2 && PlacesKeys[24]==2 && PlacesKeys[17]==2)
				if(MillsKeys[12])
					MillFun(12);
			if(PlacesKeys[2]==2 && PlacesKeys[10]==2 && PlacesKeys[18]==2)
				if(MillsKeys[13])
					MillFun(13);
			if(PlacesKeys[4]==2 && PlacesKeys[12]==2 && PlacesKeys[20]==2)
				if(MillsKeys[14])
					MillFun(14);
			if(PlacesKeys[6]==2 && PlacesKeys[14]==2 && PlacesKeys[22]==2)
				if(MillsKeys[15])
					MillFun(15);
			if(PlacesKeys[8]==2 && PlacesKeys[16]==2 && PlacesKeys[24]==2)
				if(MillsKeys[16])
					MillFun(16);
		}
		// With no new mill, a move that set GoToPhase5 goes straight to the turn change.
		if(!ThereisMill && GoToPhase5) {
			Phase=5;
		}
	}
}
