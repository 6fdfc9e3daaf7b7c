using UnityEngine;
using UnityEngine.UI;

public partial class ExpertComputerVSGameManager : MonoBehaviour {
	/// <summary>
	/// True when at least two of the three places hold 1, none holds 2 and MillFound for this line
	/// is false. It also returns true when all three hold 1 and the flag is false, but the gap
	/// tests that callers run next need a place that does not hold 1, so such a line never leads to
	/// a result.
	/// </summary>
	bool InnerThereisOpenMillOther(int FirstNo,int SocendNo,int ThirdNo,int MillAndFoundKeyNo)
	{
		// && binds tighter than ||, so this reads as "any two of the three equal 1". Example: with
		// places 1 and 3 holding 1 and place 2 empty, the first pair fails and the (First, Third)
		// pair passes.
		if (PlacesKeys [FirstNo] == 1 && PlacesKeys [SocendNo] == 1 || (PlacesKeys [FirstNo] == 1 && PlacesKeys [ThirdNo] == 1 || PlacesKeys [SocendNo] == 1 && PlacesKeys [ThirdNo] == 1)) {
			// Rejecting a 2 anywhere means the third place, if it does not hold 1, holds neither
			// side's stone. MillFound[MillAndFoundKeyNo] being true removes the whole line from
			// consideration.
			if(MillFound[MillAndFoundKeyNo]==false && PlacesKeys[FirstNo]!=2 && PlacesKeys[SocendNo]!=2 && PlacesKeys[ThirdNo]!=2)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// True when the first place (the gap in the line) does not hold 1 and the second place (a
	/// neighbour outside the line) holds 1, so a side-1 stone sits next to the gap.
	/// </summary>
	bool InerThereisOpenMillOtherCondition2 (int FirstNoCondition2,int SocendNoCondition2)
	{
		// On its own this only excludes 1 from the gap. The caller's line test has already
		// excluded 2, so together they require a gap holding neither value.
		if (PlacesKeys [FirstNoCondition2] != 1 && PlacesKeys[SocendNoCondition2]==1) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Mirror of InnerThereisOpenMillOther for side 2: at least two places hold 2, none holds 1,
	/// and the line's MillFound flag is false.
	/// </summary>
	bool InnerThereisOpenMillPC(int FirstNo,int SocendNo,int ThirdNo,int MillAndFoundKeyNo)
	{
		// Same precedence as the side-1 test: any two of the three places equal 2.
		if (PlacesKeys [FirstNo] == 2 && PlacesKeys [SocendNo] == 2 || (PlacesKeys [FirstNo] == 2 && PlacesKeys [ThirdNo] == 2 || PlacesKeys [SocendNo] == 2 && PlacesKeys [ThirdNo] == 2)) {
			if(MillFound[MillAndFoundKeyNo]==false && PlacesKeys[FirstNo]!=1 && PlacesKeys[SocendNo]!=1 && PlacesKeys[ThirdNo]!=1)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Mirror of the side-1 gap test: the gap does not hold 2 and the outside neighbour holds 2.
	/// </summary>
	bool InerThereisOpenMillPCCondition2 (int FirstNoCondition2,int SocendNoCondition2)
	{
		if (PlacesKeys [FirstNoCondition2] != 2 && PlacesKeys[SocendNoCondition2]==2) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true as soon as any of the sixteen lines passes the side-1 line test and one of its
	/// gaps has a side-1 neighbour outside the line. Lines are tried in a fixed order and the first
	/// hit ends the search.
	/// </summary>
	bool ThereIsOpenMILLOTHER()
	{
		// Each pair lists a line place and the neighbour beside it that lies outside this line.
		// Example: places 2 and 3 hold 1, place 1 is empty and place 8 holds 1, so (1,8) matches
		// and the method returns true.
		if (InnerThereisOpenMillOther (1, 2, 3, 1)) 
		{
			if(InerThereisOpenMillOtherCondition2(1,8))return true;
			if(InerThereisOpenMillOtherCondition2(2,10))return true;
			if(InerThereisOpenMillOtherCondition2(3,4))return true;
	
		}

		// The side lines chain corner to corner (1-2-3, 3-4-5, 5-6-7, 7-8-1), so each corner place
		// belongs to two of these lines and is checked under both.
		if (InnerThereisOpenMillOther (3, 4, 5, 2)) 
		{
			if(InerThereisOpenMillOtherCondition2(3,2))return true;
			if(InerThereisOpenMillOtherCondition2(4,12))return true;
			if(InerThereisOpenMillOtherCondition2(5,6))return true;
		
		}

		if (InnerThereisOpenMillOther (5, 6, 7, 3)) 
		{
			if(InerThereisOpenMillOtherCondition2(5,4))return true;
			if(InerThereisOpenMillOtherCondition2(6,14))return true;
			if(InerThereisOpenMillOtherCondition2(7,8))return true;
		
		}

		if (InnerThereisOpenMillOther (7, 8, 1, 4)) 
		{
			if(InerThereisOpenMillOtherCondition2(7,6))return true;
			if(InerThereisOpenMillOtherCondition2(8,16))return true;
			if(InerThereisOpenMillOtherCondition2(1,2))return true;
		
		}

		// Middle places of the second group of side lines (here 10) have two outside neighbours (2
		// and 18), so the middle place appears in two gap checks. Corner places have one.
		if (InnerThereisOpenMillOther (9, 10, 11, 5)) 
		{
			if(InerThereisOpenMillOtherCondition2(9,16))return true;
			if(InerThereisOpenMillOtherCondition2(10,2))return true;
			if(InerThereisOpenMillOtherCondition2(10,18))return true;
			if(InerThereisOpenMillOtherCondition2(11,12))return true;
		
		}

		if (InnerThereisOpenMillOther (11, 12, 13, 6)) 
		{
			if(InerThereisOpenMillOtherCondition2(11,10))return true;
			if(InerThereisOpenMillOtherCondition2(12,4))return true;
			if(InerThereisOpenMillOtherCondition2(12,20))return true;
			if(InerThereisOpenMillOtherCondition2(13,14))return true;
		
		}

		if (InnerThereisOpenMillOther (13, 14, 15, 7)) 
		{
			if(InerThereisOpenMillOtherCondition2(13,12))return true;
			if(InerThereisOpenMillOtherCondition2(14,6))return true;
			if(InerThereisOpenMillOtherCondition2(14,22))return true;
			if(InerThereisOpenMillOtherCondition2(15,16))return true;
		
		}

		if (InnerThereisOpenMillOther (15, 16, 9, 8)) 
		{
			if(InerThereisOpenMillOtherCondition2(15,14))return true;
			if(InerThereisOpenMillOtherCondition2(16,8))return true;
			if(InerThereisOpenMillOtherCondition2(16,24))return true;
			if(InerThereisOpenMillOtherCondition2(9,10))return true;
		
		}

		// Side lines of the last group give the middle place only one outside neighbour (18 to
		// 10), as in the first group.
		if (InnerThereisOpenMillOther (17, 18, 19, 9)) 
		{
			if(InerThereisOpenMillOtherCondition2(17,24))return true;
			if(InerThereisOpenMillOtherCondition2(18,10))return true;
			if(InerThereisOpenMillOtherCondition2(19,20))return true;
		
		}

		if (InnerThereisOpenMillOther (19, 20, 21, 10)) 
		{
			if(InerThereisOpenMillOtherCondition2(19,18))return true;
			if(InerThereisOpenMillOtherCondition2(20,12))return true;
			if(InerThereisOpenMillOtherCondition2(21,22))return true;
		
		}

		if (InnerThereisOpenMillOther (21, 22, 23, 11)) 
		{
			if(InerThereisOpenMillOtherCondition2(21,20))return true;
			if(InerThereisOpenMillOtherCondition2(22,14))return true;
			if(InerThereisOpenMillOtherCondition2(23,24))return true;
		
		}

		if (InnerThereisOpenMillOther (23, 24, 17, 12)) 
		{
			if(InerThereisOpenMillOtherCondition2(23,22))return true;
			if(InerThereisOpenMillOtherCondition2(24,16))return true;
			if(InerThereisOpenMillOtherCondition2(17,18))return true;
	
		}

		// In the four cross lines (13 to 16) every place has two outside neighbours, one on each
		// side in its own side line, so there are six gap checks instead of three or four.
		if (InnerThereisOpenMillOther (2, 10, 18, 13)) 
		{
			if(InerThereisOpenMillOtherCondition2(2,1))return true;
			if(InerThereisOpenMillOtherCondition2(2,3))return true;
			if(InerThereisOpenMillOtherCondition2(10,9))return true;
			if(InerThereisOpenMillOtherCondition2(10,11))return true;
			if(InerThereisOpenMillOtherCondition2(18,17))return true;
			if(InerThereisOpenMillOtherCondition2(18,19))return true;
	
		}

		if (InnerThereisOpenMillOther (4, 12, 20, 14)) 
		{
			
			if(InerThereisOpenMillOtherCondition2(4,3))return true;
			if(InerThereisOpenMillOtherCondition2(4,5))return true;
			if(InerThereisOpenMillOtherCondition2(12,11))return true;
			if(InerThereisOpenMillOtherCondition2(12,13))return true;
			if(InerThereisOpenMillOtherCondition2(20,19))return true;
			if(InerThereisOpenMillOtherCondition2(20,21))return true;
	
		}

		if (InnerThereisOpenMillOther (6, 14, 22, 15)) 
		{
			
			if(InerThereisOpenMillOtherCondition2(6,5))return true;
			if(InerThereisOpenMillOtherCondition2(6,7))return true;
			if(InerThereisOpenMillOtherCondition2(14,13))return true;
			if(InerThereisOpenMillOtherCondition2(14,15))return true;
			if(InerThereisOpenMillOtherCondition2(22,21))return true;
			if(InerThereisOpenMillOtherCondition2(22,23))return true;
	
		}

		// Last line in the scan order. Reaching the end without a hit yields false.
		if (InnerThereisOpenMillOther (8, 16, 24, 16)) 
		{

		
			if(InerThereisOpenMillOtherCondition2(8,1))return true;
			if(InerThereisOpenMillOtherCondition2(8,7))return true;
			if(InerThereisOpenMillOtherCondition2(16,9))return true;
			if(InerThereisOpenMillOtherCondition2(16,15))return true;
			if(InerThereisOpenMillOtherCondition2(24,17))return true;
			if(InerThereisOpenMillOtherCondition2(24,23))return true;
	
		}

		// No line matched, including lines with an empty board or lines that already have
		// MillFound set.
		return false;
	}

	/// <summary>
	/// Returns true only if the side in PlayerRole (1 or 2) holds all three places of some line and
	/// that line's MillsKeys entry is true. Any other PlayerRole value returns false without
	/// reading the board.
	/// </summary>
	public bool isMillFun()
	{
		// Line numbers here follow the same mapping as the scans above: 1-4 for places 1..8, 5-8
		// for 9..16, 9-12 for 17..24, 13-16 for the cross lines.
		if (PlayerRole == 1) {

			// All three places and the flag must match. A fully held line whose MillsKeys entry is
			// false is skipped, and the checks continue with the next line.
			if (PlacesKeys [1] == 1 && PlacesKeys [2] == 1 && PlacesKeys [3] == 1 && MillsKeys [1] == true) {
				return true;
			}
			
			
			if (PlacesKeys [3] == 1 && PlacesKeys [4] == 1 && PlacesKeys [5] == 1 && MillsKeys [2] == true) {
				return true;
			}
			
			
			if (PlacesKeys [5] == 1 && PlacesKeys [6] == 1 && PlacesKeys [7] == 1 && MillsKeys [3] == true) {
				return true;
			}
			
			
			if (PlacesKeys [7] == 1 && PlacesKeys [8] == 1 && PlacesKeys [1] == 1 && MillsKeys [4] == true) {
				return true;
				
			}
			
			if (PlacesKeys [9] == 1 && PlacesKeys [10] == 1 && PlacesKeys [11] == 1 && MillsKeys [5] == true) {
				return true;
				
			}
			
			if (PlacesKeys [11] == 1 && PlacesKeys [12] == 1 && PlacesKeys [13] == 1 && MillsKeys [6] == true) {
				return true;
				
			}
			
			if (PlacesKeys [13] == 1 && PlacesKeys [14] == 1 && PlacesKeys [15] == 1 && MillsKeys [7] == true) {
				return true;
				
			}
			
			if (PlacesKeys [15] == 1 && PlacesKeys [16] == 1 && PlacesKeys [9] == 1 && MillsKeys [8] == true) {
				return true;
				
			}

			if (PlacesKeys [17] == 1 && PlacesKeys [18] == 1 && PlacesKeys [19] == 1 && MillsKeys [9] == true) {
				return true;
				
			}
			
			if (PlacesKeys [19] == 1 && PlacesKeys [20] == 1 && PlacesKeys [21] == 1 && MillsKeys [10] == true) {
				return true;
				
			}
			
			if (PlacesKeys [21] == 1 && PlacesKeys [22] == 1 && PlacesKeys [23] == 1 && MillsKeys [11] == true) {
				return true;
				
			}
			
			if (PlacesKeys [23] == 1 && PlacesKeys [24] == 1 && PlacesKeys [17] == 1 && MillsKeys [12] == true) {
				return true;
				
			}


			// Cross lines join the same position in each group: 2-10-18, 4-12-20, 6-14-22,
			// 8-16-24.
			if (PlacesKeys [2] == 1 && PlacesKeys [10] == 1 && PlacesKeys [18] == 1 && MillsKeys [13] == true) {
				return true;
				
			}
			
			if (PlacesKeys [4] == 1 && PlacesKeys [12] == 1 && PlacesKeys [20] == 1 && MillsKeys [14] == true) {
				return true;
				
			}
			
			if (PlacesKeys [6] == 1 && PlacesKeys [14] == 1 && PlacesKeys [22] == 1 && MillsKeys [15] == true) {
				return true;

			}
			
			if (PlacesKeys [8] == 1 && PlacesKeys [16] == 1 && PlacesKeys [24] == 1 && MillsKeys [16] == true) {
				return true;
		
			}
		
		}

		// Same sixteen checks with stone value 2.
		if (PlayerRole == 2) {
			

			if (PlacesKeys [1] == 2 && PlacesKeys [2] == 2 && PlacesKeys [3] == 2 && MillsKeys [1] == true) {
				return true;
			}
			
			
			if (PlacesKeys [3] == 2 && PlacesKeys [4] == 2 && PlacesKeys [5] == 2 && MillsKeys [2] == true) {
				return true;
			}
			
			
			if (PlacesKeys [5] == 2 && PlacesKeys [6] == 2 && PlacesKeys [7] == 2 && MillsKeys [3] == true) {
				return true;
			}
			
			
			if (PlacesKeys [7] == 2 && PlacesKeys [8] == 2 && PlacesKeys [1] == 2 && MillsKeys [4] == true) {
				return true;
				
			}
			
			if (PlacesKeys [9] == 2 && PlacesKeys [10] == 2 && PlacesKeys [11] == 2 && MillsKeys [5] == true) {
				return true;
				
			}
			
			if (PlacesKeys [11] == 2 && PlacesKeys [12] == 2 && PlacesKeys [13] == 2 && MillsKeys [6] == true) {
				return true;
				
			}
			
			if (PlacesKeys [13] == 2 && PlacesKeys [14] == 2 && PlacesKeys [15] == 2 && MillsKeys [7] == true) {
				return true;
				
			}
			
			if (PlacesKeys [15] == 2 && PlacesKeys [16] == 2 && PlacesKeys [9] == 2 && MillsKeys [8] == true) {
				return true;
				
			}
			
			if (PlacesKeys [17] == 2 && PlacesKeys [18] == 2 && PlacesKeys [19] == 2 && MillsKeys [9] == true) {
				return true;
				
			}
			
			if (PlacesKeys [19] == 2 && PlacesKeys [20] == 2 && PlacesKeys [21] == 2 && MillsKeys [10] == true) {
				return true;
				
			}
			
			if (PlacesKeys [21] == 2 && PlacesKeys [22] == 2 && PlacesKeys [23] == 2 && MillsKeys [11] == true) {
				return true;
				
			}
			
			if (PlacesKeys [23] == 2 && PlacesKeys [24] == 2 && PlacesKeys [17] == 2 && MillsKeys [12] == true) {
				return true;

			}
			
			
			if (PlacesKeys [2] == 2 && PlacesKeys [10] == 2 && PlacesKeys [18] == 2 && MillsKeys [13] == true) {
				return true;
				
			}
			
			if (PlacesKeys [4] == 2 && PlacesKeys [12] == 2 && PlacesKeys [20] == 2 && MillsKeys [14] == true) {
				return true;
				
			}
			
			if (PlacesKeys [6] == 2 && PlacesKeys [14] == 2 && PlacesKeys [22] == 2 && MillsKeys [15] == true) {
				return true;
				
			}
			
			if (PlacesKeys [8] == 2 && PlacesKeys [16] == 2 && PlacesKeys [24] == 2 && MillsKeys [16] == true) {
				return true;
				
			}
			
		}

		// Also reached when PlayerRole is neither 1 nor 2.
		return false;
	}

	//RemoveStone Function
	int ThereIsOpenMILLOTHER4Remove()
	{
		// Same line and gap search as ThereIsOpenMILLOTHER. When a gap matches, it returns one of
		// the two places in that line that hold 1, trying them in the listed order and keeping the
		// first that CheckStoneMillRemovable accepts. Returns 0 if nothing qualifies; 0 is outside
		// the 1..24 place range, so callers can tell the cases apart.
		if (InnerThereisOpenMillOther (1, 2, 3, 1)) 
		{
			// Gap at place 1 with neighbour 8, so the side-1 stones are at 2 and 3. Place 2 is
			// tried first, then 3.
			if(InerThereisOpenMillOtherCondition2(1,8))
			{
				// If neither stone passes CheckStoneMillRemovable, control falls through to the
				// next gap check and then to later lines, instead of returning.
				if (CheckStoneMillRemovable(2))
				return 2;
				if (CheckStoneMillRemovable(3))
				return 3;
			}
			if(InerThereisOpenMillOtherCondition2(2,10))
			{
				if (CheckStoneMillRemovable(1))
					return 1;
				if (CheckStoneMillRemovable(3))
					return 3;
			}
			if(InerThereisOpenMillOtherCondition2(3,4)){
				if (CheckStoneMillRemovable(1))
					return 1;
				if (CheckStoneMillRemovable(2))
					return 2;
			}
			
		}
		
		if (InnerThereisOpenMillOther (3, 4, 5, 2)) 
		{
			if(InerThereisOpenMillOtherCondition2(3,2))
			{
				if (CheckStoneMillRemovable(4))
					return 4;
				if (CheckStoneMillRemovable(5))
					return 5;
			}
			if(InerThereisOpenMillOtherCondition2(4,12))
			{
				if (CheckStoneMillRemovable(3))
					return 3;
				if (CheckStoneMillRemovable(5))
					return 5;
			}
			if(InerThereisOpenMillOtherCondition2(5,6)){
				if (CheckStoneMillRemovable(3))
					return 3;
				if (CheckStoneMillRemovable(4))
					return 4;
			}
			
		}
		
		if (InnerThereisOpenMillOther (5, 6, 7, 3)) 
		{
			if(InerThereisOpenMillOtherCondition2(5,4))
			{
				if (CheckStoneMillRemovable(6))
					return 6;
				if (CheckStoneMillRemovable(7))
					return 7;
			}
			if(InerThereisOpenMillOtherCondition2(6,14))
			{
				if (CheckStoneMillRemovable(5))
					return 5;
				if (CheckStoneMillRemovable(7))
					return 7;
			}
			if(InerThereisOpenMillOtherCondition2(7,8)){
				if (CheckStoneMillRemovable(5))
					return 5;
				if (CheckStoneMillRemovable(6))
					return 6;
			}
			
		}
		
		// This line wraps through place 1, so a gap at 7 leaves stones at 8 and 1, and a gap at 8
		// leaves stones at 7 and 1.
		if (InnerThereisOpenMillOther (7, 8, 1, 4)) 
		{
			if(InerThereisOpenMillOtherCondition2(7,6))
			{
				if (CheckStoneMillRemovable(8))
					return 8;
				if (CheckStoneMillRemovable(1))
					return 1;
			}
			if(InerThereisOpenMillOtherCondition2(8,16))
			{
				if (CheckStoneMillRemovable(7))
					return 7;
				if (CheckStoneMillRemovable(1))
					return 1;
			}
			// Gap at 1 with neighbour 2: the stones are tried as 8, then 7.
			if(InerThereisOpenMillOtherCondition2(1,2)){
				if (CheckStoneMillRemovable(8))
					return 8;
				if (CheckStoneMillRemovable(7))
					return 7;
			}
			
		}
		
		if (InnerThereisOpenMillOther (9, 10, 11, 5)) 
		{
			if(InerThereisOpenMillOtherCondition2(9,16))
			{
				if (CheckStoneMillRemovable(10))
					return 10;
				if (CheckStoneMillRemovable(11))
					return 11;
			}
			// Place 10 has two outside neighbours. If both hold 1, the (10,2) check runs first,
			// and the (10,18) check is reached only when neither stone here passes
			// CheckStoneMillRemovable; it then repeats the same two tests.
			if(InerThereisOpenMillOtherCondition2(10,2))
			{
				if (CheckStoneMillRemovable(9))
					return 9;
				if (CheckStoneMillRemovable(11))
					return 11;
			}
			if(InerThereisOpenMillOtherCondition2(10,18))
			{
				if (CheckStoneMillRemovable(9))
					return 9;
				if (CheckStoneMillRemovable(11))
					return 11;
			}
			if(InerThereisOpenMillOtherCondition2(11,12)){
				if (CheckStoneMillRemovable(9))
					return 9;
				if (CheckStoneMillRemovable(10))
					return 10;
			}
			
		}
		
		if (InnerThereisOpenMillOther (11, 12, 13, 6)) 
		{
			if(InerThereisOpenMillOtherCondition2(11,10))
			{
				if (CheckStoneMillRemovable(12))
					return 12;
				if (CheckStoneMillRemovable(13))
					return 13;
			}
			if(InerThereisOpenMillOtherCondition2(12,4))
			{
				if (CheckStoneMillRemovable(11))
					return 11;
				if (CheckStoneMillRemovable(13))
					return 13;
			}
			if(InerThereisOpenMillOtherCondition2(12,20))
			{
				if (CheckStoneMillRemovable(11))
					return 11;
				if (CheckStoneMillRemovable(13))
					return 13;
			}
			if(InerThereisOpenMillOtherCondition2(13,14)){
				if (CheckStoneMillRemovable(11))
					return 11;
				if (CheckStoneMillRemovable(12))
					return 12;
			}
			
		}
		
		if (InnerThereisOpenMillOther (13, 14, 15, 7)) 
		{
			if(InerThereisOpenMillOtherCondition2(13,12))
			{
				if (CheckStoneMillRemovable(14))
					return 14;
				if (CheckStoneMillRemovable(15))
					return 15;
			}
			if(InerThereisOpenMillOtherCondition2(14,6))
			{
				if (CheckStoneMillRemovable(13))
					return 13;
				if (CheckStoneMillRemovable(15))
					return 15;
			}
			if(InerThereisOpenMillOtherCondition2(14,22))
			{
				if (CheckStoneMillRemovable(13))
					return 13;
				if (CheckStoneMillRemovable(15))
					return 15;
			}
			if(InerThereisOpenMillOtherCondition2(15,16)){
				if (CheckStoneMillRemovable(13))
					return 13;
				if (CheckStoneMillRemovable(14))
					return 14;
			}
			
		}
		
		if (InnerThereisOpenMillOther (15, 16, 9, 8)) 
		{
			if(InerThereisOpenMillOtherCondition2(15,14))
			{
				if (CheckStoneMillRemovable(16))
					return 16;
				if (CheckStoneMillRemovable(9))
					return 9;
			}
			if(InerThereisOpenMillOtherCondition2(16,8))
			{
				if (CheckStoneMillRemovable(15))
					return 15;
				if (CheckStoneMillRemovable(9))
					return 9;
			}
			if(InerThereisOpenMillOtherCondition2(16,24))
			{
				if (CheckStoneMillRemovable(15))
					return 15;
				if (CheckStoneMillRemovable(9))
					return 9;
			}
			if(InerThereisOpenMillOtherCondition2(9,10)){
				if (CheckStoneMillRemovable(15))
					return 15;
				if (CheckStoneMillRemovable(16))
					return 16;
			}
			
		}
		
		if (InnerThereisOpenMillOther (17, 18, 19, 9)) 
		{
			if(InerThereisOpenMillOtherCondition2(17,24))
			{
				if (CheckStoneMillRemovable(18))
					return 18;
				if (CheckStoneMillRemovable(19))
					return 19;
			}
			if(InerThereisOpenMillOtherCondition2(18,10))
			{
				if (CheckStoneMillRemovable(17))
					return 17;
				if (CheckStoneMillRemovable(19))
					return 19;
			}
			
			if(InerThereisOpenMillOtherCondition2(19,20)){
				if (CheckStoneMillRemovable(17))
					return 17;
				if (CheckStoneMillRemovable(18))
					return 18;
			}
			
		}
		
		if (InnerThereisOpenMillOther (19, 20, 21, 10)) 
		{
			if(InerThereisOpenMillOtherCondition2(19,18))
			{
				if (CheckStoneMillRemovable(20))
					return 20;
				if (CheckStoneMillRemovable(21))
					return 21;
			}
			if(InerThereisOpenMillOtherCondition2(20,12))
			{
				if (CheckStoneMillRemovable(19))
					return 19;
				if (CheckStoneMillRemovable(21))
					return 21;
			}
			if(InerThereisOpenMillOtherCondition2(21,22)){
				if (CheckStoneMillRemovable(19))
					return 19;
				if (CheckStoneMillRemovable(20))
					return 20;
			}
			
		}
		
		if (InnerThereisOpenMillOther (21, 22, 23, 11)) 
		{
			if(InerThereisOpenMillOtherCondition2(21,20))
			{
				if (CheckStoneMillRemovable(22))
					return 22;
				if (CheckStoneMillRemovable(23))
					return 23;
			}
			if(InerThereisOpenMillOtherCondition2(22,14))
			{
				if (CheckStoneMillRemovable(21))
					return 21;
				if (CheckStoneMillRemovable(23))
					return 23;
			}
			if(InerThereisOpenMillOtherCondition2(23,24)){
				if (CheckStoneMillRemovable(21))
					return 21;
				if (CheckStoneMillRemovable(22))
					return 22;
			}
			
		}
		
		if (InnerThereisOpenMillOther (23, 24, 17, 12)) 
		{
			if(InerThereisOpenMillOtherCondition2(23,22))
			{
				if (CheckStoneMillRemovable(24))
					return 24;
				if (CheckStoneMillRemovable(17))
					return 17;
			}
			if(InerThereisOpenMillOtherCondition2(24,16))
			{
				if (CheckStoneMillRemovable(23))
					return 23;
				if (CheckStoneMillRemovable(17))
					return 17;
			}
			if(InerThereisOpenMillOtherCondition2(17,18)){
				if (CheckStoneMillRemovable(23))
					return 23;
				if (CheckStoneMillRemovable(24))
					return 24;
			}
			
		}
		
		// For a cross line the two gap checks for the same place (here 2 with neighbours 1 and 3)
		// ask for the same candidate stones in the same order, so the second can only succeed
		// after the first failed to match.
		if (InnerThereisOpenMillOther (2, 10, 18, 13)) 
		{
			if(InerThereisOpenMillOtherCondition2(2,1))
			{
				if (CheckStoneMillRemovable(10))
					return 10;
				if (CheckStoneMillRemovable(18))
					return 18;
			}
			if(InerThereisOpenMillOtherCondition2(2,3))
			{
				if (CheckStoneMillRemovable(10))
					return 10;
				if (CheckStoneMillRemovable(18))
					return 18;
			}
			if(InerThereisOpenMillOtherCondition2(10,9))
			{
				if (CheckStoneMillRemovable(2))
					return 2;
				if (CheckStoneMillRemovable(18))
					return 18;
			}
			if(InerThereisOpenMillOtherCondition2(10,11))
			{
				if (CheckStoneMillRemovable(2))
					return 2;
				if (CheckStoneMillRemovable(18))
					return 18;
			}
			if(InerThereisOpenMillOtherCondition2(18,17))
			{
				if (CheckStoneMillRemovable(2))
					return 2;
				if (CheckStoneMillRemovable(10))
					return 10;
			}
			if(InerThereisOpenMillOtherCondition2(18,19))
			{
				if (CheckStoneMillRemovable(2))
					return 2;
				if (CheckStoneMillRemovable(10))
					return 10;
			}			
		}
		
		if (InnerThereisOpenMillOther (4, 12, 20, 14)) 
		{
			
			if(InerThereisOpenMillOtherCondition2(4,3))
			{
				if (CheckStoneMillRemovable(12))
					return 12;
				if (CheckStoneMillRemovable(20))
					return 20;
			}
			if(InerThereisOpenMillOtherCondition2(4,5))
			{
				if (CheckStoneMillRemovable(12))
					return 12;
				if (CheckStoneMillRemovable(20))
					return 20;
			}
			if(InerThereisOpenMillOtherCondition2(12,11))
			{
				if (CheckStoneMillRemovable(4))
					return 4;
				if (CheckStoneMillRemovable(20))
					return 20;
			}
			if(InerThereisOpenMillOtherCondition2(12,13))
			{
				if (CheckStoneMillRemovable(4))
					return 4;
				if (CheckStoneMillRemovable(20))
					return 20;
			}
			if(InerThereisOpenMillOtherCondition2(20,19))
			{
				if (CheckStoneMillRemovable(4))
					return 4;
				if (CheckStoneMillRemovable(12))
					return 12;
			}
			if(InerThereisOpenMillOtherCondition2(20,21))
			{
				if (CheckStoneMillRemovable(4))
					return 4;
				if (CheckStoneMillRemovable(12))
					return 12;
			}
			
		}
		
		if (InnerThereisOpenMillOther (6, 14, 22, 15)) 
		{
			
			if(InerThereisOpenMillOtherCondition2(6,5))
			{
				if (CheckStoneMillRemovable(14))
					return 14;
				if (CheckStoneMillRemovable(22))
					return 22;
			}
			if(InerThereisOpenMillOtherCondition2(6,7))
			{
				if (CheckStoneMillRemovable(14))
					return 14;
				if (CheckStoneMillRemovable(22))
					return 22;
			}
			if(InerThereisOpenMillOtherCondition2(14,13))
			{
				if (CheckStoneMillRemovable(6))
					return 6;
				if (CheckStoneMillRemovable(22))
					return 22;
			}
			if(InerThereisOpenMillOtherCondition2(14,15))
			{
				if (CheckStoneMillRemovable(6))
					return 6;
				if (CheckStoneMillRemovable(22))
					return 22;
			}
			if(InerThereisOpenMillOtherCondition2(22,21))
			{
				if (CheckStoneMillRemovable(6))
					return 6;
				if (CheckStoneMillRemovable(14))
					return 14;
			}
			if(InerThereisOpenMillOtherCondition2(22,23))
			{
				if (CheckStoneMillRemovable(6))
					return 6;
				if (CheckStoneMillRemovable(14))
					return 14;
			}
			
		}
		
		// Last line in the scan. If no gap here yields an accepted stone, the method ends with 0.
		if (InnerThereisOpenMillOther (8, 16, 24, 16)) 
		{
			
		
			if(InerThereisOpenMillOtherCondition2(8,1))
			{
				if (CheckStoneMillRemovable(16))
					return 16;
				if (CheckStoneMillRemovable(24))
					return 24;
			}
			if(InerThereisOpenMillOtherCondition2(8,7))
			{
				if (CheckStoneMillRemovable(16))
					return 16;
				if (CheckStoneMillRemovable(24))
					return 24;
			}
			if(InerThereisOpenMillOtherCondition2(16,9))
			{
				if (CheckStoneMillRemovable(8))
					return 8;
				if (CheckStoneMillRemovable(24))
					return 24;
			}
			if(InerThereisOpenMillOtherCondition2(16,15))
			{
				if (CheckStoneMillRemovable(8))
					return 8;
				if (CheckStoneMillRemovable(24))
					return 24;
			}
			if(InerThereisOpenMillOtherCondition2(24,17))
			{
				if (CheckStoneMillRemovable(8))
					return 8;
				if (CheckStoneMillRemovable(16))
					return 16;
			}
			if(InerThereisOpenMillOtherCondition2(24,23))
			{
				if (CheckStoneMillRemovable(8))
					return 8;
				if (CheckStoneMillRemovable(16))
					return 16;
			}

		}
		
		// Returned when no open side-1 line exists or when every candidate stone was rejected by
		// CheckStoneMillRemovable.
		return 0;
	}
	
}
