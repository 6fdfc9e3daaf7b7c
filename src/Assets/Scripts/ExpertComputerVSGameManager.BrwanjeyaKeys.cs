public partial class ExpertComputerVSGameManager : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Scans a fixed, ordered list of patterns. For the first pattern whose conditions all hold, it
    /// sets that pattern's one or two BarwanjyaKeys flags and returns its code; when nothing
    /// matches it returns 0. Codes 1 to 64 come from the InnerThereisOpenMillOther and
    /// InerThereisOpenMillOtherCondition2 checks, and codes 65 to 128 from the matching PC checks.
    /// Codes rise in scan order, so an earlier pattern wins over a later one. Flags are set before
    /// the return, so a second call on unchanged state skips that pattern and can reach the next
    /// one. This method never clears a flag.
    /// </summary>
    private int CheckBarwajya() {
        // Each outer gate passes three numbers plus a group index from 1 to 16. Groups 1 to 12
        // take consecutive triples that wrap inside blocks of eight, such as (7, 8, 1) for group
        // 4. Groups 13 to 16 take triples with a stride of eight, such as (2, 10, 18). A false
        // gate skips only its own branches and the scan moves on to the next group, so one failed
        // gate never ends the scan.
        if (InnerThereisOpenMillOther(1, 2, 3, 1)) {
            // A branch fires only when the pair check, the MillFoundBarwanjya entry and every
            // listed flag all agree. The && chain short-circuits, so when the pair check fails the
            // arrays are not read. Key 1 is this group's flag and is shared with the group's third
            // branch, so only one of codes 1 and 3 can fire until key 1 is cleared outside this
            // method. Key 161 is shared with group 16's (8, 1) branch, code 59. Trace: with every
            // condition true and keys 1 and 161 false, both keys become true and 1 is returned.
            if (InerThereisOpenMillOtherCondition2(1, 8) && MillFoundBarwanjya[16] && !BarwanjyaKeys[161] && !BarwanjyaKeys[1]) {
                // Setting both flags before returning blocks this pattern on later calls, along
                // with every other branch that tests either key.
                BarwanjyaKeys[1] = true;
                BarwanjyaKeys[161] = true;
                return 1;
            }
            // Key 80 is the only flag here, because the middle number of the triple belongs to no
            // end pair. It is shared with group 5's (10, 2) branch, code 14, which mirrors this
            // pair and tests MillFoundBarwanjya[1] instead of [5]. Whichever of the two matches
            // first sets 80 and disables the other.
            if (InerThereisOpenMillOtherCondition2(2, 10) && MillFoundBarwanjya[5] && !BarwanjyaKeys[80]) {
                BarwanjyaKeys[80] = true;
                return 2;
            }
            // This is the mirror of the first branch, at the other end of the triple.
            // MillFoundBarwanjya[14] goes with key 141, the key that group 14's (4, 3) branch,
            // code 47, also sets. Key 1 again limits this group to one end branch.
            if (InerThereisOpenMillOtherCondition2(3, 4) && MillFoundBarwanjya[14] && !BarwanjyaKeys[141] && !BarwanjyaKeys[1]) {
                BarwanjyaKeys[1] = true;
                BarwanjyaKeys[141] = true;
                return 3;
            }
        }
        // Groups 2 to 4 repeat group 1's shape. The group flag equals the group index, and each
        // end branch is paired with a key from 131 to 166. For example, this group's (3, 2) branch
        // sets 132, the same key that group 13's (2, 3) branch, code 42, sets.
        if (InnerThereisOpenMillOther(3, 4, 5, 2)) {
            // In the branches shown, the MillFoundBarwanjya index is the group whose triple holds
            // the pair's second number but not its first. Here 2 lies in (2, 10, 18), which is
            // group 13, while (1, 2, 3) also holds 3.
            if (InerThereisOpenMillOtherCondition2(3, 2) && MillFoundBarwanjya[13] && !BarwanjyaKeys[132] && !BarwanjyaKeys[2]) {
                BarwanjyaKeys[2] = true;
                BarwanjyaKeys[132] = true;
                return 4;
            }
            // Middle keys for groups 1 to 12 run from 80 to 87, and each key is tested by exactly
            // two branches. Key 82 is shared with group 6's (12, 4) branch, code 18.
            if (InerThereisOpenMillOtherCondition2(4, 12) && MillFoundBarwanjya[6] && !BarwanjyaKeys[82]) {
                BarwanjyaKeys[82] = true;
                return 5;
            }
            // Key 151 is shared with group 15's (6, 5) branch, code 53. Key 2 keeps codes 4 and 6
            // from both firing.
            if (InerThereisOpenMillOtherCondition2(5, 6) && MillFoundBarwanjya[15] && !BarwanjyaKeys[151] && !BarwanjyaKeys[2]) {
                BarwanjyaKeys[2] = true;
                BarwanjyaKeys[151] = true;
                return 6;
            }
        }
        // Group 3 follows the same three-branch shape, with key 3 as its group flag.
        if (InnerThereisOpenMillOther(5, 6, 7, 3)) {
            // Key 142 links this branch to group 14's (4, 5) branch, code 48.
            if (InerThereisOpenMillOtherCondition2(5, 4) && MillFoundBarwanjya[14] && !BarwanjyaKeys[142] && !BarwanjyaKeys[3]) {
                BarwanjyaKeys[3] = true;
                BarwanjyaKeys[142] = true;
                return 7;
            }
            // Key 85 is shared with group 7's (14, 6) branch, code 22.
            if (InerThereisOpenMillOtherCondition2(6, 14) && MillFoundBarwanjya[7] && !BarwanjyaKeys[85]) {
                BarwanjyaKeys[85] = true;
                return 8;
            }
            // Key 162 is shared with group 16's (8, 7) branch, code 60.
            if (InerThereisOpenMillOtherCondition2(7, 8) && MillFoundBarwanjya[16] && !BarwanjyaKeys[162] && !BarwanjyaKeys[3]) {
                BarwanjyaKeys[3] = true;
                BarwanjyaKeys[162] = true;
                return 9;
            }
        }
        // Group 4's triple wraps from 8 back to 1, which closes the first block of eight.
        if (InnerThereisOpenMillOther(7, 8, 1, 4)) {
            if (InerThereisOpenMillOtherCondition2(7, 6) && MillFoundBarwanjya[15] && !BarwanjyaKeys[152] && !BarwanjyaKeys[4]) {
                BarwanjyaKeys[4] = true;
                BarwanjyaKeys[152] = true;
                return 10;
            }
            if (InerThereisOpenMillOtherCondition2(8, 16) && MillFoundBarwanjya[8] && !BarwanjyaKeys[87]) {
                BarwanjyaKeys[87] = true;
                return 11;
            }
            // The last end pair of the block reuses the start of group 1's triple. It tests
            // MillFoundBarwanjya[13] and sets key 131, the key that code 41 also sets.
            if (InerThereisOpenMillOtherCondition2(1, 2) && MillFoundBarwanjya[13] && !BarwanjyaKeys[131] && !BarwanjyaKeys[4]) {
                BarwanjyaKeys[4] = true;
                BarwanjyaKeys[131] = true;
                return 12;
            }
        }
        // Groups 5 to 8 have four branches instead of three. Their middle number is paired with
        // two partners, one from each neighbouring block, such as (10, 2) and (10, 18), and each
        // of those branches has its own key.
        if (InnerThereisOpenMillOther(9, 10, 11, 5)) {
            // Key 5 is this group's flag. Key 163 is shared with group 16's (16, 9) branch, code
            // 61.
            if (InerThereisOpenMillOtherCondition2(9, 16) && MillFoundBarwanjya[16] && !BarwanjyaKeys[163] && !BarwanjyaKeys[5]) {
                BarwanjyaKeys[5] = true;
                BarwanjyaKeys[163] = true;
                return 13;
            }
            // Code 14 can fire only while code 2 has not set key 80, and code 2 is blocked once
            // this branch has fired.
            if (InerThereisOpenMillOtherCondition2(10, 2) && MillFoundBarwanjya[1] && !BarwanjyaKeys[80]) {
                BarwanjyaKeys[80] = true;
                return 14;
            }
            // Key 81 is shared with group 9's (18, 10) branch, code 30.
            if (InerThereisOpenMillOtherCondition2(10, 18) && MillFoundBarwanjya[9] && !BarwanjyaKeys[81]) {
                BarwanjyaKeys[81] = true;
                return 15;
            }
            // Key 143 is shared with group 14's (12, 11) branch, code 49.
            if (InerThereisOpenMillOtherCondition2(11, 12) && MillFoundBarwanjya[14] && !BarwanjyaKeys[143] && !BarwanjyaKeys[5]) {
                BarwanjyaKeys[5] = true;
                BarwanjyaKeys[143] = true;
                return 16;
            }
        }
        // Group 6 uses key 6 as its group flag, with middle keys 82 and 83.
        if (InnerThereisOpenMillOther(11, 12, 13, 6)) {
            if (InerThereisOpenMillOtherCondition2(11, 10) && MillFoundBarwanjya[13] && !BarwanjyaKeys[134] && !BarwanjyaKeys[6]) {
                BarwanjyaKeys[6] = true;
                BarwanjyaKeys[134] = true;
                return 17;
            }
            if (InerThereisOpenMillOtherCondition2(12, 4) && MillFoundBarwanjya[2] && !BarwanjyaKeys[82]) {
                BarwanjyaKeys[82] = true;
                return 18;
            }
            // Key 83 is shared with group 10's (20, 12) branch, code 33.
            if (InerThereisOpenMillOtherCondition2(12, 20) && MillFoundBarwanjya[10] && !BarwanjyaKeys[83]) {
                BarwanjyaKeys[83] = true;
                return 19;
            }
            if (InerThereisOpenMillOtherCondition2(13, 14) && MillFoundBarwanjya[15] && !BarwanjyaKeys[153] && !BarwanjyaKeys[6]) {
                BarwanjyaKeys[6] = true;
                BarwanjyaKeys[153] = true;
                return 20;
            }
        }
        // Group 7 uses key 7 as its group flag. Its middle keys 85 and 84 are shared with codes 8
        // and 36.
        if (InnerThereisOpenMillOther(13, 14, 15, 7)) {
            if (InerThereisOpenMillOtherCondition2(13, 12) && MillFoundBarwanjya[14] && !BarwanjyaKeys[144] && !BarwanjyaKeys[7]) {
                BarwanjyaKeys[7] = true;
                BarwanjyaKeys[144] = true;
                return 21;
            }
            if (InerThereisOpenMillOtherCondition2(14, 6) && MillFoundBarwanjya[3] && !BarwanjyaKeys[85]) {
                BarwanjyaKeys[85] = true;
                return 22;
            }
            if (InerThereisOpenMillOtherCondition2(14, 22) && MillFoundBarwanjya[11] && !BarwanjyaKeys[84]) {
                BarwanjyaKeys[84] = true;
                return 23;
            }
            if (InerThereisOpenMillOtherCondition2(15, 16) && MillFoundBarwanjya[16] && !BarwanjyaKeys[164] && !BarwanjyaKeys[7]) {
                BarwanjyaKeys[7] = true;
                BarwanjyaKeys[164] = true;
                return 24;
            }
        }
        // Group 8's triple wraps from 16 back to 9, which closes the second block.
        if (InnerThereisOpenMillOther(15, 16, 9, 8)) {
            if (InerThereisOpenMillOtherCondition2(15, 14) && MillFoundBarwanjya[15] && !BarwanjyaKeys[154] && !BarwanjyaKeys[8]) {
                BarwanjyaKeys[8] = true;
                BarwanjyaKeys[154] = true;
                return 25;
            }
            if (InerThereisOpenMillOtherCondition2(16, 8) && MillFoundBarwanjya[4] && !BarwanjyaKeys[87]) {
                BarwanjyaKeys[87] = true;
                return 26;
            }
            if (InerThereisOpenMillOtherCondition2(16, 24) && MillFoundBarwanjya[12] && !BarwanjyaKeys[86]) {
                BarwanjyaKeys[86] = true;
                return 27;
            }
            // Key 133 is shared with group 13's (10, 9) branch, code 43.
            if (InerThereisOpenMillOtherCondition2(9, 10) && MillFoundBarwanjya[13] && !BarwanjyaKeys[133] && !BarwanjyaKeys[8]) {
                BarwanjyaKeys[8] = true;
                BarwanjyaKeys[133] = true;
                return 28;
            }
        }
        // Groups 9 to 12 return to three branches. The middle number has only one partner here,
        // from the block before, such as (18, 10).
        if (InnerThereisOpenMillOther(17, 18, 19, 9)) {
            // Key 165 is shared with group 16's (24, 17) branch, code 63.
            if (InerThereisOpenMillOtherCondition2(17, 24) && MillFoundBarwanjya[16] && !BarwanjyaKeys[165] && !BarwanjyaKeys[9]) {
                BarwanjyaKeys[9] = true;
                BarwanjyaKeys[165] = true;
                return 29;
            }
            if (InerThereisOpenMillOtherCondition2(18, 10) && MillFoundBarwanjya[5] && !BarwanjyaKeys[81]) {
                BarwanjyaKeys[81] = true;
                return 30;
            }
            if (InerThereisOpenMillOtherCondition2(19, 20) && MillFoundBarwanjya[14] && !BarwanjyaKeys[145] && !BarwanjyaKeys[9]) {
                BarwanjyaKeys[9] = true;
                BarwanjyaKeys[145] = true;
                return 31;
            }
        }
        // Group 10 uses key 10 as its group flag, with keys 136 and 155 on its ends.
        if (InnerThereisOpenMillOther(19, 20, 21, 10)) {
            if (InerThereisOpenMillOtherCondition2(19, 18) && MillFoundBarwanjya[13] && !BarwanjyaKeys[136] && !BarwanjyaKeys[10]) {
                BarwanjyaKeys[10] = true;
                BarwanjyaKeys[136] = true;
                return 32;
            }
            if (InerThereisOpenMillOtherCondition2(20, 12) && MillFoundBarwanjya[6] && !BarwanjyaKeys[83]) {
                BarwanjyaKeys[83] = true;
                return 33;
            }
            if (InerThereisOpenMillOtherCondition2(21, 22) && MillFoundBarwanjya[15] && !BarwanjyaKeys[155] && !BarwanjyaKeys[10]) {
                BarwanjyaKeys[10] = true;
                BarwanjyaKeys[155] = true;
                return 34;
            }
        }
        // Group 11 uses key 11 as its group flag. Key 84 is shared with code 23.
        if (InnerThereisOpenMillOther(21, 22, 23, 11)) {
            if (InerThereisOpenMillOtherCondition2(21, 20) && MillFoundBarwanjya[14] && !BarwanjyaKeys[146] && !BarwanjyaKeys[11]) {
                BarwanjyaKeys[11] = true;
                BarwanjyaKeys[146] = true;
                return 35;
            }
            if (InerThereisOpenMillOtherCondition2(22, 14) && MillFoundBarwanjya[7] && !BarwanjyaKeys[84]) {
                BarwanjyaKeys[84] = true;
                return 36;
            }
            if (InerThereisOpenMillOtherCondition2(23, 24) && MillFoundBarwanjya[16] && !BarwanjyaKeys[166] && !BarwanjyaKeys[11]) {
                BarwanjyaKeys[11] = true;
                BarwanjyaKeys[166] = true;
                return 37;
            }
        }
        // Group 12's triple wraps from 24 back to 17, which closes the third block.
        if (InnerThereisOpenMillOther(23, 24, 17, 12)) {
            if (InerThereisOpenMillOtherCondition2(23, 22) && MillFoundBarwanjya[15] && !BarwanjyaKeys[156] && !BarwanjyaKeys[12]) {
                BarwanjyaKeys[12] = true;
                BarwanjyaKeys[156] = true;
                return 38;
            }
            if (InerThereisOpenMillOtherCondition2(24, 16) && MillFoundBarwanjya[8] && !BarwanjyaKeys[86]) {
                BarwanjyaKeys[86] = true;
                return 39;
            }
            // Key 135 is shared with group 13's (18, 17) branch, code 45.
            if (InerThereisOpenMillOtherCondition2(17, 18) && MillFoundBarwanjya[13] && !BarwanjyaKeys[135] && !BarwanjyaKeys[12]) {
                BarwanjyaKeys[12] = true;
                BarwanjyaKeys[135] = true;
                return 40;
            }
        }
        // Groups 13 to 16 have six branches and no group flag, so each branch sets only its own
        // key. A branch in groups 1 to 12 sets that same key along with its group flag. Trace: if
        // code 12 already set keys 4 and 131, then code 41 here is blocked by 131 even when its
        // own conditions hold.
        if (InnerThereisOpenMillOther(2, 10, 18, 13)) {
            // The pair starts with a number from the gated triple and ends with a neighbour
            // outside it. MillFoundBarwanjya[4] names the group whose triple (7, 8, 1) holds that
            // neighbour.
            if (InerThereisOpenMillOtherCondition2(2, 1) && MillFoundBarwanjya[4] && !BarwanjyaKeys[131]) {
                BarwanjyaKeys[131] = true;
                return 41;
            }
            if (InerThereisOpenMillOtherCondition2(2, 3) && MillFoundBarwanjya[2] && !BarwanjyaKeys[132]) {
                BarwanjyaKeys[132] = true;
                return 42;
            }
            if (InerThereisOpenMillOtherCondition2(10, 9) && MillFoundBarwanjya[8] && !BarwanjyaKeys[133]) {
                BarwanjyaKeys[133] = true;
                return 43;
            }
            if (InerThereisOpenMillOtherCondition2(10, 11) && MillFoundBarwanjya[6] && !BarwanjyaKeys[134]) {
                BarwanjyaKeys[134] = true;
                return 44;
            }
            if (InerThereisOpenMillOtherCondition2(18, 17) && MillFoundBarwanjya[12] && !BarwanjyaKeys[135]) {
                BarwanjyaKeys[135] = true;
                return 45;
            }
            if (InerThereisOpenMillOtherCondition2(18, 19) && MillFoundBarwanjya[10] && !BarwanjyaKeys[136]) {
                BarwanjyaKeys[136] = true;
                return 46;
            }
        }
        // Group 14 owns keys 141 to 146, one for each branch, in the order its pairs appear.
        if (InnerThereisOpenMillOther(4, 12, 20, 14)) {
            if (InerThereisOpenMillOtherCondition2(4, 3) && MillFoundBarwanjya[1] && !BarwanjyaKeys[141]) {
                BarwanjyaKeys[141] = true;
                return 47;
            }
            if (InerThereisOpenMillOtherCondition2(4, 5) && MillFoundBarwanjya[3] && !BarwanjyaKeys[142]) {
                BarwanjyaKeys[142] = true;
                return 48;
            }
            if (InerThereisOpenMillOtherCondition2(12, 11) && MillFoundBarwanjya[5] && !BarwanjyaKeys[143]) {
                BarwanjyaKeys[143] = true;
                return 49;
            }
            if (InerThereisOpenMillOtherCondition2(12, 13) && MillFoundBarwanjya[7] && !BarwanjyaKeys[144]) {
                BarwanjyaKeys[144] = true;
                return 50;
            }
            if (InerThereisOpenMillOtherCondition2(20, 19) && MillFoundBarwanjya[9] && !BarwanjyaKeys[145]) {
                BarwanjyaKeys[145] = true;
                return 51;
            }
            if (InerThereisOpenMillOtherCondition2(20, 21) && MillFoundBarwanjya[11] && !BarwanjyaKeys[146]) {
                BarwanjyaKeys[146] = true;
                return 52;
            }
        }
        // Group 15 owns keys 151 to 156. These are also set by the end branches of groups 2, 4, 6,
        // 8, 10 and 12.
        if (InnerThereisOpenMillOther(6, 14, 22, 15)) {
            if (InerThereisOpenMillOtherCondition2(6, 5) && MillFoundBarwanjya[2] && !BarwanjyaKeys[151]) {
                BarwanjyaKeys[151] = true;
                return 53;
            }
            if (InerThereisOpenMillOtherCondition2(6, 7) && MillFoundBarwanjya[4] && !BarwanjyaKeys[152]) {
                BarwanjyaKeys[152] = true;
                return 54;
            }
            if (InerThereisOpenMillOtherCondition2(14, 13) && MillFoundBarwanjya[6] && !BarwanjyaKeys[153]) {
                BarwanjyaKeys[153] = true;
                return 55;
            }
            if (InerThereisOpenMillOtherCondition2(14, 15) && MillFoundBarwanjya[8] && !BarwanjyaKeys[154]) {
                BarwanjyaKeys[154] = true;
                return 56;
            }
            if (InerThereisOpenMillOtherCondition2(22, 21) && MillFoundBarwanjya[10] && !BarwanjyaKeys[155]) {
                BarwanjyaKeys[155] = true;
                return 57;
            }
            if (InerThereisOpenMillOtherCondition2(22, 23) && MillFoundBarwanjya[12] && !BarwanjyaKeys[156]) {
                BarwanjyaKeys[156] = true;
                return 58;
            }
        }
        // Group 16 owns keys 161 to 166. These are also set by the end branches of groups 1, 3, 5,
        // 7, 9 and 11.
        if (InnerThereisOpenMillOther(8, 16, 24, 16)) {
            if (InerThereisOpenMillOtherCondition2(8, 1) && MillFoundBarwanjya[1] && !BarwanjyaKeys[161]) {
                BarwanjyaKeys[161] = true;
                return 59;
            }
            if (InerThereisOpenMillOtherCondition2(8, 7) && MillFoundBarwanjya[3] && !BarwanjyaKeys[162]) {
                BarwanjyaKeys[162] = true;
                return 60;
            }
            if (InerThereisOpenMillOtherCondition2(16, 9) && MillFoundBarwanjya[5] && !BarwanjyaKeys[163]) {
                BarwanjyaKeys[163] = true;
                return 61;
            }
            if (InerThereisOpenMillOtherCondition2(16, 15) && MillFoundBarwanjya[7] && !BarwanjyaKeys[164]) {
                BarwanjyaKeys[164] = true;
                return 62;
            }
            if (InerThereisOpenMillOtherCondition2(24, 17) && MillFoundBarwanjya[9] && !BarwanjyaKeys[165]) {
                BarwanjyaKeys[165] = true;
                return 63;
            }
            if (InerThereisOpenMillOtherCondition2(24, 23) && MillFoundBarwanjya[11] && !BarwanjyaKeys[166]) {
                BarwanjyaKeys[166] = true;
                // Code 64 is the last code from the first half.
                return 64;
            }
        }
        // The PC half mirrors codes 1 to 64 with the same triples and pairs. MillFoundBarwanjya
        // indexes are offset by 16, group flags run 17 to 28, middle keys use 171 to 202, and
        // group keys use 291 to 326. Trace: code 65 sets keys 17 and 321 where code 1 sets 1 and
        // 161. The two halves use disjoint keys, so a first-half match never disables a PC
        // pattern. However, any first-half match returns before any PC gate is tested.
        if (InnerThereisOpenMillPC(1, 2, 3, 1)) {
            // BarwanjyaKeys must accept indexes up to 326, and MillFoundBarwanjya must accept
            // indexes up to 32.
            if (InerThereisOpenMillPCCondition2(1, 8) && MillFoundBarwanjya[32] && !BarwanjyaKeys[321] && !BarwanjyaKeys[17]) {
                BarwanjyaKeys[17] = true;
                BarwanjyaKeys[321] = true;
                return 65;
            }
            // Key 171 is shared with group 5's PC branch (10, 2), code 78. Only one of codes 66
            // and 78 fires.
            if (InerThereisOpenMillPCCondition2(2, 10) && MillFoundBarwanjya[21] && !BarwanjyaKeys[171]) {
                BarwanjyaKeys[171] = true;
                return 66;
            }
            if (InerThereisOpenMillPCCondition2(3, 4) && MillFoundBarwanjya[30] && !BarwanjyaKeys[301] && !BarwanjyaKeys[17]) {
                BarwanjyaKeys[17] = true;
                BarwanjyaKeys[301] = true;
                return 67;
            }
        }
        // PC group 2 uses key 18 as its group flag. Key 292 is shared with code 106.
        if (InnerThereisOpenMillPC(3, 4, 5, 2)) {
            if (InerThereisOpenMillPCCondition2(3, 2) && MillFoundBarwanjya[29] && !BarwanjyaKeys[292] && !BarwanjyaKeys[18]) {
                BarwanjyaKeys[18] = true;
                BarwanjyaKeys[292] = true;
                return 68;
            }
            if (InerThereisOpenMillPCCondition2(4, 12) && MillFoundBarwanjya[22] && !BarwanjyaKeys[181]) {
                BarwanjyaKeys[181] = true;
                return 69;
            }
            if (InerThereisOpenMillPCCondition2(5, 6) && MillFoundBarwanjya[31] && !BarwanjyaKeys[311] && !BarwanjyaKeys[18]) {
                BarwanjyaKeys[18] = true;
                BarwanjyaKeys[311] = true;
                return 70;
            }
        }
        if (InnerThereisOpenMillPC(5, 6, 7, 3)) {
            if (InerThereisOpenMillPCCondition2(5, 4) && MillFoundBarwanjya[30] && !BarwanjyaKeys[302] && !BarwanjyaKeys[19]) {
                BarwanjyaKeys[19] = true;
                BarwanjyaKeys[302] = true;
                return 71;
            }
            if (InerThereisOpenMillPCCondition2(6, 14) && MillFoundBarwanjya[23] && !BarwanjyaKeys[191]) {
                BarwanjyaKeys[191] = true;
                return 72;
            }
            if (InerThereisOpenMillPCCondition2(7, 8) && MillFoundBarwanjya[32] && !BarwanjyaKeys[322] && !BarwanjyaKeys[19]) {
                BarwanjyaKeys[19] = true;
                BarwanjyaKeys[322] = true;
                return 73;
            }
        }
        // PC group 4 wraps from 8 to 1. Its (1, 2) branch sets key 291, which is shared with code
        // 105.
        if (InnerThereisOpenMillPC(7, 8, 1, 4)) {
            if (InerThereisOpenMillPCCondition2(7, 6) && MillFoundBarwanjya[31] && !BarwanjyaKeys[312] && !BarwanjyaKeys[20]) {
                BarwanjyaKeys[20] = true;
                BarwanjyaKeys[312] = true;
                return 74;
            }
            if (InerThereisOpenMillPCCondition2(8, 16) && MillFoundBarwanjya[24] && !BarwanjyaKeys[201]) {
                BarwanjyaKeys[201] = true;
                return 75;
            }
            if (InerThereisOpenMillPCCondition2(1, 2) && MillFoundBarwanjya[29] && !BarwanjyaKeys[291] && !BarwanjyaKeys[20]) {
                BarwanjyaKeys[20] = true;
                BarwanjyaKeys[291] = true;
                return 76;
            }
        }
        // PC groups 5 to 8 again have four branches. Key 172 ties code 79 to code 94.
        if (InnerThereisOpenMillPC(9, 10, 11, 5)) {
            if (InerThereisOpenMillPCCondition2(9, 16) && MillFoundBarwanjya[32] && !BarwanjyaKeys[323] && !BarwanjyaKeys[21]) {
                BarwanjyaKeys[21] = true;
                BarwanjyaKeys[323] = true;
                return 77;
            }
            if (InerThereisOpenMillPCCondition2(10, 2) && MillFoundBarwanjya[17] && !BarwanjyaKeys[171]) {
                BarwanjyaKeys[171] = true;
                return 78;
            }
            if (InerThereisOpenMillPCCondition2(10, 18) && MillFoundBarwanjya[25] && !BarwanjyaKeys[172]) {
                BarwanjyaKeys[172] = true;
                return 79;
            }
            if (InerThereisOpenMillPCCondition2(11, 12) && MillFoundBarwanjya[30] && !BarwanjyaKeys[303] && !BarwanjyaKeys[21]) {
                BarwanjyaKeys[21] = true;
                BarwanjyaKeys[303] = true;
                return 80;
            }
        }
        // PC group 6 shares key 181 with code 69 and key 182 with code 97.
        if (InnerThereisOpenMillPC(11, 12, 13, 6)) {
            if (InerThereisOpenMillPCCondition2(11, 10) && MillFoundBarwanjya[29] && !BarwanjyaKeys[294] && !BarwanjyaKeys[22]) {
                BarwanjyaKeys[22] = true;
                BarwanjyaKeys[294] = true;
                return 81;
            }
            if (InerThereisOpenMillPCCondition2(12, 4) && MillFoundBarwanjya[18] && !BarwanjyaKeys[181]) {
                BarwanjyaKeys[181] = true;
                return 82;
            }
            if (InerThereisOpenMillPCCondition2(12, 20) && MillFoundBarwanjya[26] && !BarwanjyaKeys[182]) {
                BarwanjyaKeys[182] = true;
                return 83;
            }
            if (InerThereisOpenMillPCCondition2(13, 14) && MillFoundBarwanjya[31] && !BarwanjyaKeys[313] && !BarwanjyaKeys[22]) {
                BarwanjyaKeys[22] = true;
                BarwanjyaKeys[313] = true;
                return 84;
            }
        }
        // PC group 7 shares key 191 with code 72 and key 192 with code 100.
        if (InnerThereisOpenMillPC(13, 14, 15, 7)) {
            if (InerThereisOpenMillPCCondition2(13, 12) && MillFoundBarwanjya[30] && !BarwanjyaKeys[304] && !BarwanjyaKeys[23]) {
                BarwanjyaKeys[23] = true;
                BarwanjyaKeys[304] = true;
                return 85;
            }
            if (InerThereisOpenMillPCCondition2(14, 6) && MillFoundBarwanjya[19] && !BarwanjyaKeys[191]) {
                BarwanjyaKeys[191] = true;
                return 86;
            }
            if (InerThereisOpenMillPCCondition2(14, 22) && MillFoundBarwanjya[27] && !BarwanjyaKeys[192]) {
                BarwanjyaKeys[192] = true;
                return 87;
            }
            if (InerThereisOpenMillPCCondition2(15, 16) && MillFoundBarwanjya[32] && !BarwanjyaKeys[324] && !BarwanjyaKeys[23]) {
                BarwanjyaKeys[23] = true;
                BarwanjyaKeys[324] = true;
                return 88;
            }
        }
        // PC group 8 shares key 201 with code 75 and key 202 with code 103.
        if (InnerThereisOpenMillPC(15, 16, 9, 8)) {
            if (InerThereisOpenMillPCCondition2(15, 14) && MillFoundBarwanjya[31] && !BarwanjyaKeys[314] && !BarwanjyaKeys[24]) {
                BarwanjyaKeys[24] = true;
                BarwanjyaKeys[314] = true;
                return 89;
            }
            if (InerThereisOpenMillPCCondition2(16, 8) && MillFoundBarwanjya[20] && !BarwanjyaKeys[201]) {
                BarwanjyaKeys[201] = true;
                return 90;
            }
            if (InerThereisOpenMillPCCondition2(16, 24) && MillFoundBarwanjya[28] && !BarwanjyaKeys[202]) {
                BarwanjyaKeys[202] = true;
                return 91;
            }
            if (InerThereisOpenMillPCCondition2(9, 10) && MillFoundBarwanjya[29] && !BarwanjyaKeys[293] && !BarwanjyaKeys[24]) {
                BarwanjyaKeys[24] = true;
                BarwanjyaKeys[293] = true;
                return 92;
            }
        }
        // PC groups 9 to 12 have three branches, as in the first half. They use group flags 25 to
        // 28.
        if (InnerThereisOpenMillPC(17, 18, 19, 9)) {
            if (InerThereisOpenMillPCCondition2(17, 24) && MillFoundBarwanjya[32] && !BarwanjyaKeys[325] && !BarwanjyaKeys[25]) {
                BarwanjyaKeys[25] = true;
                BarwanjyaKeys[325] = true;
                return 93;
            }
            if (InerThereisOpenMillPCCondition2(18, 10) && MillFoundBarwanjya[21] && !BarwanjyaKeys[172]) {
                BarwanjyaKeys[172] = true;
                return 94;
            }
            if (InerThereisOpenMillPCCondition2(19, 20) && MillFoundBarwanjya[30] && !BarwanjyaKeys[305] && !BarwanjyaKeys[25]) {
                BarwanjyaKeys[25] = true;
                BarwanjyaKeys[305] = true;
                return 95;
            }
        }
        if (InnerThereisOpenMillPC(19, 20, 21, 10)) {
            if (InerThereisOpenMillPCCondition2(19, 18) && MillFoundBarwanjya[29] && !BarwanjyaKeys[296] && !BarwanjyaKeys[26]) {
                BarwanjyaKeys[26] = true;
                BarwanjyaKeys[296] = true;
                return 96;
            }
            if (InerThereisOpenMillPCCondition2(20, 12) && MillFoundBarwanjya[22] && !BarwanjyaKeys[182]) {
                BarwanjyaKeys[182] = true;
                return 97;
            }
            if (InerThereisOpenMillPCCondition2(21, 22) && MillFoundBarwanjya[31] && !BarwanjyaKeys[315] && !BarwanjyaKeys[26]) {
                BarwanjyaKeys[26] = true;
                BarwanjyaKeys[315] = true;
                return 98;
            }
        }
        if (InnerThereisOpenMillPC(21, 22, 23, 11)) {
            if (InerThereisOpenMillPCCondition2(21, 20) && MillFoundBarwanjya[30] && !BarwanjyaKeys[306] && !BarwanjyaKeys[27]) {
                BarwanjyaKeys[27] = true;
                BarwanjyaKeys[306] = true;
                return 99;
            }
            if (InerThereisOpenMillPCCondition2(22, 14) && MillFoundBarwanjya[23] && !BarwanjyaKeys[192]) {
                BarwanjyaKeys[192] = true;
                return 100;
            }
            if (InerThereisOpenMillPCCondition2(23, 24) && MillFoundBarwanjya[32] && !BarwanjyaKeys[326] && !BarwanjyaKeys[27]) {
                BarwanjyaKeys[27] = true;
                BarwanjyaKeys[326] = true;
                return 101;
            }
        }
        // PC group 12 wraps from 24 to 17. Key 295 is shared with code 109.
        if (InnerThereisOpenMillPC(23, 24, 17, 12)) {
            if (InerThereisOpenMillPCCondition2(23, 22) && MillFoundBarwanjya[31] && !BarwanjyaKeys[316] && !BarwanjyaKeys[28]) {
                BarwanjyaKeys[28] = true;
                BarwanjyaKeys[316] = true;
                return 102;
            }
            if (InerThereisOpenMillPCCondition2(24, 16) && MillFoundBarwanjya[24] && !BarwanjyaKeys[202]) {
                BarwanjyaKeys[202] = true;
                return 103;
            }
            if (InerThereisOpenMillPCCondition2(17, 18) && MillFoundBarwanjya[29] && !BarwanjyaKeys[295] && !BarwanjyaKeys[28]) {
                BarwanjyaKeys[28] = true;
                BarwanjyaKeys[295] = true;
                return 104;
            }
        }
        // PC groups 13 to 16 have six branches each and no group flag. Keys 291 to 326 are shared
        // with the PC end branches, the same way keys 131 to 166 are shared in the first half.
        if (InnerThereisOpenMillPC(2, 10, 18, 13)) {
            if (InerThereisOpenMillPCCondition2(2, 1) && MillFoundBarwanjya[20] && !BarwanjyaKeys[291]) {
                BarwanjyaKeys[291] = true;
                return 105;
            }
            if (InerThereisOpenMillPCCondition2(2, 3) && MillFoundBarwanjya[18] && !BarwanjyaKeys[292]) {
                BarwanjyaKeys[292] = true;
                return 106;
            }
            if (InerThereisOpenMillPCCondition2(10, 9) && MillFoundBarwanjya[24] && !BarwanjyaKeys[293]) {
                BarwanjyaKeys[293] = true;
                return 107;
            }
            if (InerThereisOpenMillPCCondition2(10, 11) && MillFoundBarwanjya[22] && !BarwanjyaKeys[294]) {
                BarwanjyaKeys[294] = true;
                return 108;
            }
            if (InerThereisOpenMillPCCondition2(18, 17) && MillFoundBarwanjya[28] && !BarwanjyaKeys[295]) {
                BarwanjyaKeys[295] = true;
                return 109;
            }
            if (InerThereisOpenMillPCCondition2(18, 19) && MillFoundBarwanjya[26] && !BarwanjyaKeys[296]) {
                BarwanjyaKeys[296] = true;
                return 110;
            }
        }
        // PC group 14 owns keys 301 to 306.
        if (InnerThereisOpenMillPC(4, 12, 20, 14)) {
            if (InerThereisOpenMillPCCondition2(4, 3) && MillFoundBarwanjya[17] && !BarwanjyaKeys[301]) {
                BarwanjyaKeys[301] = true;
                return 111;
            }
            if (InerThereisOpenMillPCCondition2(4, 5) && MillFoundBarwanjya[19] && !BarwanjyaKeys[302]) {
                BarwanjyaKeys[302] = true;
                return 112;
            }
            if (InerThereisOpenMillPCCondition2(12, 11) && MillFoundBarwanjya[21] && !BarwanjyaKeys[303]) {
                BarwanjyaKeys[303] = true;
                return 113;
            }
            if (InerThereisOpenMillPCCondition2(12, 13) && MillFoundBarwanjya[23] && !BarwanjyaKeys[304]) {
                BarwanjyaKeys[304] = true;
                return 114;
            }
            if (InerThereisOpenMillPCCondition2(20, 19) && MillFoundBarwanjya[25] && !BarwanjyaKeys[305]) {
                BarwanjyaKeys[305] = true;
                return 115;
            }
            if (InerThereisOpenMillPCCondition2(20, 21) && MillFoundBarwanjya[27] && !BarwanjyaKeys[306]) {
                BarwanjyaKeys[306] = true;
                return 116;
            }
        }
        // PC group 15 owns keys 311 to 316.
        if (InnerThereisOpenMillPC(6, 14, 22, 15)) {
            if (InerThereisOpenMillPCCondition2(6, 5) && MillFoundBarwanjya[18] && !BarwanjyaKeys[311]) {
                BarwanjyaKeys[311] = true;
                return 117;
            }
            if (InerThereisOpenMillPCCondition2(6, 7) && MillFoundBarwanjya[20] && !BarwanjyaKeys[312]) {
                BarwanjyaKeys[312] = true;
                return 118;
            }
            if (InerThereisOpenMillPCCondition2(14, 13) && MillFoundBarwanjya[22] && !BarwanjyaKeys[313]) {
                BarwanjyaKeys[313] = true;
                return 119;
            }
            if (InerThereisOpenMillPCCondition2(14, 15) && MillFoundBarwanjya[24] && !BarwanjyaKeys[314]) {
                BarwanjyaKeys[314] = true;
                return 120;
            }
            if (InerThereisOpenMillPCCondition2(22, 21) && MillFoundBarwanjya[26] && !BarwanjyaKeys[315]) {
                BarwanjyaKeys[315] = true;
                return 121;
            }
            if (InerThereisOpenMillPCCondition2(22, 23) && MillFoundBarwanjya[28] && !BarwanjyaKeys[316]) {
                BarwanjyaKeys[316] = true;
                return 122;
            }
        }
        // PC group 16 owns keys 321 to 326, and its last branch gives the highest code, 128.
        if (InnerThereisOpenMillPC(8, 16, 24, 16)) {
            if (InerThereisOpenMillPCCondition2(8, 1) && MillFoundBarwanjya[17] && !BarwanjyaKeys[321]) {
                BarwanjyaKeys[321] = true;
                return 123;
            }
            if (InerThereisOpenMillPCCondition2(8, 7) && MillFoundBarwanjya[19] && !BarwanjyaKeys[322]) {
                BarwanjyaKeys[322] = true;
                return 124;
            }
            if (InerThereisOpenMillPCCondition2(16, 9) && MillFoundBarwanjya[21] && !BarwanjyaKeys[323]) {
                BarwanjyaKeys[323] = true;
                return 125;
            }
            if (InerThereisOpenMillPCCondition2(16, 15) && MillFoundBarwanjya[23] && !BarwanjyaKeys[324]) {
                BarwanjyaKeys[324] = true;
                return 126;
            }
            if (InerThereisOpenMillPCCondition2(24, 17) && MillFoundBarwanjya[25] && !BarwanjyaKeys[325]) {
                BarwanjyaKeys[325] = true;
                return 127;
            }
            if (InerThereisOpenMillPCCondition2(24, 23) && MillFoundBarwanjya[27] && !BarwanjyaKeys[326]) {
                BarwanjyaKeys[326] = true;
                return 128;
            }
        }
        // This line is reached when no gate passes, or when every matching branch already has one
        // of its flags set. No flag changes on this path, and 0 lies outside the codes 1 to 128.
        return 0;
    }
}
