/*
 * Searches a fixed table of numbered places for the first case that holds and marks that case in
 * the scene. CheckBarwajyaWithoutKeys walks the table and returns a code from 1 to 128, or 0 when
 * nothing matches. Codes 1–64 come from the Other tests with MillFoundBarwanjya entries 1–16, and
 * codes 65–128 come from the PC tests with entries 17–32. BrwinjeyaAnimation plays a sound and an
 * animation, then maps the code held in BrwyinjyaReturendValue to a place number from 1 to 24.
 * InnerBrwinjeaCheck then activates a child of that place under the Stones root object.
 */
using Facebook.Unity;
using Firebase.Analytics;
using Firebase.Unity.Editor;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class ExpertComputerVSGameManager : MonoBehaviour
{
    /// <summary>
    /// Returns the code of the first case whose three conditions all hold, scanning in a fixed
    /// order, so when several cases hold at once the lowest code wins. Each case needs the group
    /// test (InnerThereisOpenMillOther or its PC variant) to hold for three places, the pair test
    /// (InerThereisOpenMillOtherCondition2 or its PC variant) to hold for two places, and one
    /// MillFoundBarwanjya entry to be true. When a group test fails, all of its pair checks are
    /// skipped. The same sixteen triples are used in both halves, so the 128 codes are 64 cases
    /// times two variants. The method assigns no fields.
    /// </summary>
    private int CheckBarwajyaWithoutKeys()
    {

        // Group 1 covers places 1, 2 and 3, and the fourth argument is the group number, which
        // runs 1 to 16 in each half. Groups 1 to 12 are consecutive triples within 1–8, 9–16 and
        // 17–24, wrapping from 8 back to 1 (group 4), 16 to 9 (group 8) and 24 to 17 (group 12).
        if (InnerThereisOpenMillOther(1, 2, 3, 1))
        {
            // Worked case: if group 1 holds, InerThereisOpenMillOtherCondition2(1, 8) holds and
            // MillFoundBarwanjya[16] is true, the method returns 1, and BrwinjeyaAnimation later
            // marks place 8, the second argument of this pair.
            if (InerThereisOpenMillOtherCondition2(1, 8))
            {
                // MillFoundBarwanjya is read at indices 1 through 32 and never at 0, so the array
                // needs at least 33 entries. One entry is shared by many cases; for example, entry
                // 16 is tested for codes 1, 9, 13, 24, 29 and 37.
                if (MillFoundBarwanjya[16])
                {
                    return 1;
                }
            }

            // The second pair starts from the middle place 2 and uses entry 5. It is reached only
            // when the (1, 8) case above did not return.
            if (InerThereisOpenMillOtherCondition2(2, 10))
            {
                if (MillFoundBarwanjya[5])
                {
                    return 2;
                }
            }

            // Place 3 ends this triple and starts the next one, so group 2 tests it again as the
            // pair (3, 2) with entry 13.
            if (InerThereisOpenMillOtherCondition2(3, 4))
            {
                if (MillFoundBarwanjya[14])
                {
                    return 3;
                }
            }

        }

        // Group 2 covers places 3, 4 and 5. Its pairs follow the group 1 layout, starting from the
        // first, middle and last place in turn, and return codes 4 to 6.
        if (InnerThereisOpenMillOther(3, 4, 5, 2))
        {
            if (InerThereisOpenMillOtherCondition2(3, 2))
            {
                if (MillFoundBarwanjya[13])
                {
                    return 4;
                }
            }

            if (InerThereisOpenMillOtherCondition2(4, 12))
            {
                if (MillFoundBarwanjya[6])
                {
                    return 5;
                }
            }

            if (InerThereisOpenMillOtherCondition2(5, 6))
            {
                if (MillFoundBarwanjya[15])
                {
                    return 6;
                }
            }

        }

        // Group 3 covers places 5, 6 and 7 and returns codes 7 to 9, with the same
        // first/middle/last layout.
        if (InnerThereisOpenMillOther(5, 6, 7, 3))
        {
            if (InerThereisOpenMillOtherCondition2(5, 4))
            {
                if (MillFoundBarwanjya[14])
                {
                    return 7;
                }
            }

            // The middle-place pair links to a place in the range 9–16. In groups 1 to 4, each
            // middle pair does this: (2, 10), (4, 12), (6, 14) and (8, 16).
            if (InerThereisOpenMillOtherCondition2(6, 14))
            {
                if (MillFoundBarwanjya[7])
                {
                    return 8;
                }
            }

            if (InerThereisOpenMillOtherCondition2(7, 8))
            {
                if (MillFoundBarwanjya[16])
                {
                    return 9;
                }
            }

        }

        // Group 4 wraps around to places 7, 8 and 1. Its last pair is (1, 2), so code 12 depends
        // on a pair that starts from place 1 rather than from 7 or 8.
        if (InnerThereisOpenMillOther(7, 8, 1, 4))
        {
            if (InerThereisOpenMillOtherCondition2(7, 6))
            {
                if (MillFoundBarwanjya[15])
                {
                    return 10;
                }
            }

            // Entry 8 goes with the pair (8, 16), which links place 8 to place 16 in the second
            // range.
            if (InerThereisOpenMillOtherCondition2(8, 16))
            {
                if (MillFoundBarwanjya[8])
                {
                    return 11;
                }
            }

            if (InerThereisOpenMillOtherCondition2(1, 2))
            {
                if (MillFoundBarwanjya[13])
                {
                    return 12;
                }
            }

        }

        // Group 5 covers places 9, 10 and 11 and has four pairs instead of three, because the
        // middle place 10 is paired with both 2 and 18. This gives codes 13 to 16, and groups 5 to
        // 8 all follow this layout.
        if (InnerThereisOpenMillOther(9, 10, 11, 5))
        {
            if (InerThereisOpenMillOtherCondition2(9, 16))
            {
                if (MillFoundBarwanjya[16])
                {
                    return 13;
                }
            }

            if (InerThereisOpenMillOtherCondition2(10, 2))
            {
                if (MillFoundBarwanjya[1])
                {
                    return 14;
                }
            }

            // This check and the (10, 2) check both start from place 10. They use entries 9 and 1
            // and give the distinct codes 15 and 14, with (10, 2) tried first.
            if (InerThereisOpenMillOtherCondition2(10, 18))
            {
                if (MillFoundBarwanjya[9])
                {
                    return 15;
                }
            }

            if (InerThereisOpenMillOtherCondition2(11, 12))
            {
                if (MillFoundBarwanjya[14])
                {
                    return 16;
                }
            }

        }

        // Group 6 covers places 11, 12 and 13 and returns codes 17 to 20. The middle place 12 is
        // paired with both 4 and 20.
        if (InnerThereisOpenMillOther(11, 12, 13, 6))
        {
            if (InerThereisOpenMillOtherCondition2(11, 10))
            {
                if (MillFoundBarwanjya[13])
                {
                    return 17;
                }
            }

            if (InerThereisOpenMillOtherCondition2(12, 4))
            {
                if (MillFoundBarwanjya[2])
                {
                    return 18;
                }
            }

            if (InerThereisOpenMillOtherCondition2(12, 20))
            {
                if (MillFoundBarwanjya[10])
                {
                    return 19;
                }
            }

            if (InerThereisOpenMillOtherCondition2(13, 14))
            {
                if (MillFoundBarwanjya[15])
                {
                    return 20;
                }
            }

        }

        // Group 7 covers places 13, 14 and 15 and returns codes 21 to 24. The middle place 14 is
        // paired with both 6 and 22.
        if (InnerThereisOpenMillOther(13, 14, 15, 7))
        {
            if (InerThereisOpenMillOtherCondition2(13, 12))
            {
                if (MillFoundBarwanjya[14])
                {
                    return 21;
                }
            }

            // The (14, 6) pair is tried before (14, 22), so code 22 wins over 23 when both hold.
            if (InerThereisOpenMillOtherCondition2(14, 6))
            {
                if (MillFoundBarwanjya[3])
                {
                    return 22;
                }
            }

            if (InerThereisOpenMillOtherCondition2(14, 22))
            {
                if (MillFoundBarwanjya[11])
                {
                    return 23;
                }
            }

            if (InerThereisOpenMillOtherCondition2(15, 16))
            {
                if (MillFoundBarwanjya[16])
                {
                    return 24;
                }
            }

        }

        // Group 8 wraps within 9–16 to places 15, 16 and 9, returning codes 25 to 28. Its last
        // pair (9, 10) starts from the wrapped end.
        if (InnerThereisOpenMillOther(15, 16, 9, 8))
        {
            if (InerThereisOpenMillOtherCondition2(15, 14))
            {
                if (MillFoundBarwanjya[15])
                {
                    return 25;
                }
            }

            if (InerThereisOpenMillOtherCondition2(16, 8))
            {
                if (MillFoundBarwanjya[4])
                {
                    return 26;
                }
            }

            if (InerThereisOpenMillOtherCondition2(16, 24))
            {
                if (MillFoundBarwanjya[12])
                {
                    return 27;
                }
            }

            if (InerThereisOpenMillOtherCondition2(9, 10))
            {
                if (MillFoundBarwanjya[13])
                {
                    return 28;
                }
            }

        }

        // Group 9 covers places 17, 18 and 19 and returns codes 29 to 31. Groups 9 to 12 go back
        // to three pairs, and each middle pair points into the range 9–16, for example (18, 10).
        if (InnerThereisOpenMillOther(17, 18, 19, 9))
        {
            if (InerThereisOpenMillOtherCondition2(17, 24))
            {
                if (MillFoundBarwanjya[16])
                {
                    return 29;
                }
            }

            if (InerThereisOpenMillOtherCondition2(18, 10))
            {
                if (MillFoundBarwanjya[5])
                {
                    return 30;
                }
            }

            if (InerThereisOpenMillOtherCondition2(19, 20))
            {
                if (MillFoundBarwanjya[14])
                {
                    return 31;
                }
            }

        }

        // Group 10 covers places 19, 20 and 21 and returns codes 32 to 34. Its middle pair is (20,
        // 12).
        if (InnerThereisOpenMillOther(19, 20, 21, 10))
        {
            if (InerThereisOpenMillOtherCondition2(19, 18))
            {
                if (MillFoundBarwanjya[13])
                {
                    return 32;
                }
            }

            if (InerThereisOpenMillOtherCondition2(20, 12))
            {
                if (MillFoundBarwanjya[6])
                {
                    return 33;
                }
            }

            if (InerThereisOpenMillOtherCondition2(21, 22))
            {
                if (MillFoundBarwanjya[15])
                {
                    return 34;
                }
            }

        }

        // Group 11 covers places 21, 22 and 23 and returns codes 35 to 37. Its middle pair is (22,
        // 14).
        if (InnerThereisOpenMillOther(21, 22, 23, 11))
        {
            if (InerThereisOpenMillOtherCondition2(21, 20))
            {
                if (MillFoundBarwanjya[14])
                {
                    return 35;
                }
            }

            if (InerThereisOpenMillOtherCondition2(22, 14))
            {
                if (MillFoundBarwanjya[7])
                {
                    return 36;
                }
            }

            if (InerThereisOpenMillOtherCondition2(23, 24))
            {
                if (MillFoundBarwanjya[16])
                {
                    return 37;
                }
            }

        }

        // Group 12 wraps within 17–24 to places 23, 24 and 17, returning codes 38 to 40. Its last
        // pair (17, 18) starts from the wrapped end.
        if (InnerThereisOpenMillOther(23, 24, 17, 12))
        {
            if (InerThereisOpenMillOtherCondition2(23, 22))
            {
                if (MillFoundBarwanjya[15])
                {
                    return 38;
                }
            }

            if (InerThereisOpenMillOtherCondition2(24, 16))
            {
                if (MillFoundBarwanjya[8])
                {
                    return 39;
                }
            }

            if (InerThereisOpenMillOtherCondition2(17, 18))
            {
                if (MillFoundBarwanjya[13])
                {
                    return 40;
                }
            }
        }

        // Groups 13 to 16 take one place from each of the ranges 1–8, 9–16 and 17–24, here 2, 10
        // and 18, and give codes 41 to 64. They have six pairs each, pairing every place with the
        // numbers just below and just above it in its own range. Every pair second argument here
        // is odd, while every one in groups 1 to 12 is even, so only these groups lead to odd
        // place numbers in BrwinjeyaAnimation.
        if (InnerThereisOpenMillOther(2, 10, 18, 13))
        {
            // Worked case: with group 13 holding, InerThereisOpenMillOtherCondition2(2, 1) true
            // and MillFoundBarwanjya[4] true, the result is 41 and place 1 is marked.
            if (InerThereisOpenMillOtherCondition2(2, 1))
            {
                if (MillFoundBarwanjya[4])
                {
                    return 41;
                }
            }

            if (InerThereisOpenMillOtherCondition2(2, 3))
            {
                if (MillFoundBarwanjya[2])
                {
                    return 42;
                }
            }

            if (InerThereisOpenMillOtherCondition2(10, 9))
            {
                if (MillFoundBarwanjya[8])
                {
                    return 43;
                }
            }

            if (InerThereisOpenMillOtherCondition2(10, 11))
            {
                if (MillFoundBarwanjya[6])
                {
                    return 44;
                }
            }

            if (InerThereisOpenMillOtherCondition2(18, 17))
            {
                if (MillFoundBarwanjya[12])
                {
                    return 45;
                }
            }

            if (InerThereisOpenMillOtherCondition2(18, 19))
            {
                if (MillFoundBarwanjya[10])
                {
                    return 46;
                }
            }
        }

        // Group 14 uses places 4, 12 and 20 and returns codes 47 to 52.
        if (InnerThereisOpenMillOther(4, 12, 20, 14))
        {
            if (InerThereisOpenMillOtherCondition2(4, 3))
            {
                if (MillFoundBarwanjya[1])
                {
                    return 47;
                }
            }

            if (InerThereisOpenMillOtherCondition2(4, 5))
            {
                if (MillFoundBarwanjya[3])
                {
                    return 48;
                }
            }

            if (InerThereisOpenMillOtherCondition2(12, 11))
            {
                if (MillFoundBarwanjya[5])
                {
                    return 49;
                }
            }

            if (InerThereisOpenMillOtherCondition2(12, 13))
            {
                if (MillFoundBarwanjya[7])
                {
                    return 50;
                }
            }

            if (InerThereisOpenMillOtherCondition2(20, 19))
            {
                if (MillFoundBarwanjya[9])
                {
                    return 51;
                }
            }

            if (InerThereisOpenMillOtherCondition2(20, 21))
            {
                if (MillFoundBarwanjya[11])
                {
                    return 52;
                }
            }
        }

        // Group 15 uses places 6, 14 and 22 and returns codes 53 to 58.
        if (InnerThereisOpenMillOther(6, 14, 22, 15))
        {
            if (InerThereisOpenMillOtherCondition2(6, 5))
            {
                if (MillFoundBarwanjya[2])
                {
                    return 53;
                }
            }

            if (InerThereisOpenMillOtherCondition2(6, 7))
            {
                if (MillFoundBarwanjya[4])
                {
                    return 54;
                }
            }

            if (InerThereisOpenMillOtherCondition2(14, 13))
            {
                if (MillFoundBarwanjya[6])
                {
                    return 55;
                }
            }

            if (InerThereisOpenMillOtherCondition2(14, 15))
            {
                if (MillFoundBarwanjya[8])
                {
                    return 56;
                }
            }

            if (InerThereisOpenMillOtherCondition2(22, 21))
            {
                if (MillFoundBarwanjya[10])
                {
                    return 57;
                }
            }

            if (InerThereisOpenMillOtherCondition2(22, 23))
            {
                if (MillFoundBarwanjya[12])
                {
                    return 58;
                }
            }
        }

        // Group 16 uses places 8, 16 and 24. Its upward pairs wrap within each range to (8, 1),
        // (16, 9) and (24, 17), giving codes 59 to 64.
        if (InnerThereisOpenMillOther(8, 16, 24, 16))
        {
            // (8, 1) is tried before (8, 7), using entries 1 and 3.
            if (InerThereisOpenMillOtherCondition2(8, 1))
            {
                if (MillFoundBarwanjya[1])
                {
                    return 59;
                }
            }

            if (InerThereisOpenMillOtherCondition2(8, 7))
            {
                if (MillFoundBarwanjya[3])
                {
                    return 60;
                }
            }

            if (InerThereisOpenMillOtherCondition2(16, 9))
            {
                if (MillFoundBarwanjya[5])
                {
                    return 61;
                }
            }

            if (InerThereisOpenMillOtherCondition2(16, 15))
            {
                if (MillFoundBarwanjya[7])
                {
                    return 62;
                }
            }

            if (InerThereisOpenMillOtherCondition2(24, 17))
            {
                if (MillFoundBarwanjya[9])
                {
                    return 63;
                }
            }

            if (InerThereisOpenMillOtherCondition2(24, 23))
            {
                if (MillFoundBarwanjya[11])
                {
                    // Code 64 is the last in the Other half. Getting past this block means none of
                    // the first 64 cases held.
                    return 64;
                }
            }
        }




        // The PC half repeats the first 64 cases in the same order using the PC tests. Each code
        // is the matching earlier code plus 64, and each flag index is the earlier one plus 16. A
        // PC case is reached only when no Other case held.
        if (InnerThereisOpenMillPC(1, 2, 3, 1))
        {
            if (InerThereisOpenMillPCCondition2(1, 8))
            {
                // Worked case: group 1 and (1, 8) holding under the PC tests, with
                // MillFoundBarwanjya[32] true, gives 65. BrwinjeyaAnimation treats 65 like 1 and
                // marks place 8.
                if (MillFoundBarwanjya[32])
                {
                    return 65;
                }
            }

            if (InerThereisOpenMillPCCondition2(2, 10))
            {
                if (MillFoundBarwanjya[21])
                {
                    return 66;
                }
            }

            if (InerThereisOpenMillPCCondition2(3, 4))
            {
                if (MillFoundBarwanjya[30])
                {
                    return 67;
                }
            }

        }

        if (InnerThereisOpenMillPC(3, 4, 5, 2))
        {
            if (InerThereisOpenMillPCCondition2(3, 2))
            {
                if (MillFoundBarwanjya[29])
                {
                    return 68;
                }
            }

            if (InerThereisOpenMillPCCondition2(4, 12))
            {
                if (MillFoundBarwanjya[22])
                {
                    return 69;
                }
            }

            if (InerThereisOpenMillPCCondition2(5, 6))
            {
                if (MillFoundBarwanjya[31])
                {
                    return 70;
                }
            }

        }

        if (InnerThereisOpenMillPC(5, 6, 7, 3))
        {
            if (InerThereisOpenMillPCCondition2(5, 4))
            {
                if (MillFoundBarwanjya[30])
                {
                    return 71;
                }
            }

            if (InerThereisOpenMillPCCondition2(6, 14))
            {
                if (MillFoundBarwanjya[23])
                {
                    return 72;
                }
            }

            if (InerThereisOpenMillPCCondition2(7, 8))
            {
                if (MillFoundBarwanjya[32])
                {
                    return 73;
                }
            }

        }

        if (InnerThereisOpenMillPC(7, 8, 1, 4))
        {
            if (InerThereisOpenMillPCCondition2(7, 6))
            {
                if (MillFoundBarwanjya[31])
                {
                    return 74;
                }
            }

            if (InerThereisOpenMillPCCondition2(8, 16))
            {
                if (MillFoundBarwanjya[24])
                {
                    return 75;
                }
            }

            if (InerThereisOpenMillPCCondition2(1, 2))
            {
                if (MillFoundBarwanjya[29])
                {
                    return 76;
                }
            }

        }

        // PC group 5 mirrors Other group 5 with four pairs, returning codes 77 to 80 and reading
        // entries 32, 17, 25 and 30.
        if (InnerThereisOpenMillPC(9, 10, 11, 5))
        {
            if (InerThereisOpenMillPCCondition2(9, 16))
            {
                if (MillFoundBarwanjya[32])
                {
                    return 77;
                }
            }

            if (InerThereisOpenMillPCCondition2(10, 2))
            {
                if (MillFoundBarwanjya[17])
                {
                    return 78;
                }
            }

            if (InerThereisOpenMillPCCondition2(10, 18))
            {
                if (MillFoundBarwanjya[25])
                {
                    return 79;
                }
            }

            if (InerThereisOpenMillPCCondition2(11, 12))
            {
                if (MillFoundBarwanjya[30])
                {
                    return 80;
                }

            }
        }

        if (InnerThereisOpenMillPC(11, 12, 13, 6))
        {
            if (InerThereisOpenMillPCCondition2(11, 10))
            {
                if (MillFoundBarwanjya[29])
                {
                    return 81;
                }
            }

            if (InerThereisOpenMillPCCondition2(12, 4))
            {
                if (MillFoundBarwanjya[18])
                {
                    return 82;
                }
            }

            if (InerThereisOpenMillPCCondition2(12, 20))
            {
                if (MillFoundBarwanjya[26])
                {
                    return 83;
                }
            }

            if (InerThereisOpenMillPCCondition2(13, 14))
            {
                if (MillFoundBarwanjya[31])
                {
                    return 84;
                }
            }

        }

        if (InnerThereisOpenMillPC(13, 14, 15, 7))
        {
            if (InerThereisOpenMillPCCondition2(13, 12))
            {
                if (MillFoundBarwanjya[30])
                {
                    return 85;
                }
            }

            if (InerThereisOpenMillPCCondition2(14, 6))
            {
                if (MillFoundBarwanjya[19])
                {
                    return 86;
                }
            }

            if (InerThereisOpenMillPCCondition2(14, 22))
            {
                if (MillFoundBarwanjya[27])
                {
                    return 87;
                }
            }

            if (InerThereisOpenMillPCCondition2(15, 16))
            {
                if (MillFoundBarwanjya[32])
                {
                    return 88;
                }
            }

        }

        if (InnerThereisOpenMillPC(15, 16, 9, 8))
        {
            if (InerThereisOpenMillPCCondition2(15, 14))
            {
                if (MillFoundBarwanjya[31])
                {
                    return 89;
                }
            }

            if (InerThereisOpenMillPCCondition2(16, 8))
            {
                if (MillFoundBarwanjya[20])
                {
                    return 90;
                }
            }

            if (InerThereisOpenMillPCCondition2(16, 24))
            {
                if (MillFoundBarwanjya[28])
                {
                    return 91;
                }
            }

            if (InerThereisOpenMillPCCondition2(9, 10))
            {
                if (MillFoundBarwanjya[29])
                {
                    return 92;
                }
            }

        }

        // PC group 9 returns codes 93 to 95, mirroring Other codes 29 to 31.
        if (InnerThereisOpenMillPC(17, 18, 19, 9))
        {
            if (InerThereisOpenMillPCCondition2(17, 24))
            {
                if (MillFoundBarwanjya[32])
                {
                    return 93;
                }
            }

            if (InerThereisOpenMillPCCondition2(18, 10))
            {
                if (MillFoundBarwanjya[21])
                {
                    return 94;
                }
            }

            if (InerThereisOpenMillPCCondition2(19, 20))
            {
                if (MillFoundBarwanjya[30])
                {
                    return 95;
                }
            }

        }

        if (InnerThereisOpenMillPC(19, 20, 21, 10))
        {
            if (InerThereisOpenMillPCCondition2(19, 18))
            {
                if (MillFoundBarwanjya[29])
                {
                    return 96;
                }
            }

            if (InerThereisOpenMillPCCondition2(20, 12))
            {
                if (MillFoundBarwanjya[22])
                {
                    return 97;
                }
            }

            if (InerThereisOpenMillPCCondition2(21, 22))
            {
                if (MillFoundBarwanjya[31])
                {
                    return 98;
                }
            }

        }

        if (InnerThereisOpenMillPC(21, 22, 23, 11))
        {
            if (InerThereisOpenMillPCCondition2(21, 20))
            {
                if (MillFoundBarwanjya[30])
                {
                    return 99;
                }
            }

            if (InerThereisOpenMillPCCondition2(22, 14))
            {
                if (MillFoundBarwanjya[23])
                {
                    return 100;
                }
            }

            if (InerThereisOpenMillPCCondition2(23, 24))
            {
                if (MillFoundBarwanjya[32])
                {
                    return 101;
                }
            }

        }

        if (InnerThereisOpenMillPC(23, 24, 17, 12))
        {
            if (InerThereisOpenMillPCCondition2(23, 22))
            {
                if (MillFoundBarwanjya[31])
                {
                    return 102;
                }
            }

            if (InerThereisOpenMillPCCondition2(24, 16))
            {
                if (MillFoundBarwanjya[24])
                {
                    return 103;
                }
            }

            if (InerThereisOpenMillPCCondition2(17, 18))
            {
                if (MillFoundBarwanjya[29])
                {
                    return 104;
                }
            }
        }

        // PC groups 13 to 16 again have six pairs each and return codes 105 to 128. They read
        // flags 17 to 28 in place of 1 to 12.
        if (InnerThereisOpenMillPC(2, 10, 18, 13))
        {
            if (InerThereisOpenMillPCCondition2(2, 1))
            {
                if (MillFoundBarwanjya[20])
                {
                    return 105;
                }
            }

            if (InerThereisOpenMillPCCondition2(2, 3))
            {
                if (MillFoundBarwanjya[18])
                {
                    return 106;
                }
            }

            if (InerThereisOpenMillPCCondition2(10, 9))
            {
                if (MillFoundBarwanjya[24])
                {
                    return 107;
                }
            }

            if (InerThereisOpenMillPCCondition2(10, 11))
            {
                if (MillFoundBarwanjya[22])
                {
                    return 108;
                }
            }

            if (InerThereisOpenMillPCCondition2(18, 17))
            {
                if (MillFoundBarwanjya[28])
                {
                    return 109;
                }
            }

            if (InerThereisOpenMillPCCondition2(18, 19))
            {
                if (MillFoundBarwanjya[26])
                {
                    return 110;
                }
            }
        }

        if (InnerThereisOpenMillPC(4, 12, 20, 14))
        {
            if (InerThereisOpenMillPCCondition2(4, 3))
            {
                if (MillFoundBarwanjya[17])
                {
                    return 111;
                }
            }

            if (InerThereisOpenMillPCCondition2(4, 5))
            {
                if (MillFoundBarwanjya[19])
                {
                    return 112;
                }
            }

            if (InerThereisOpenMillPCCondition2(12, 11))
            {
                if (MillFoundBarwanjya[21])
                {
                    return 113;
                }
            }

            if (InerThereisOpenMillPCCondition2(12, 13))
            {
                if (MillFoundBarwanjya[23])
                {
                    return 114;
                }
            }

            if (InerThereisOpenMillPCCondition2(20, 19))
            {
                if (MillFoundBarwanjya[25])
                {
                    return 115;
                }
            }

            if (InerThereisOpenMillPCCondition2(20, 21))
            {
                if (MillFoundBarwanjya[27])
                {
                    return 116;
                }
            }
        }

        if (InnerThereisOpenMillPC(6, 14, 22, 15))
        {
            if (InerThereisOpenMillPCCondition2(6, 5))
            {
                if (MillFoundBarwanjya[18])
                {
                    return 117;
                }
            }

            if (InerThereisOpenMillPCCondition2(6, 7))
            {
                if (MillFoundBarwanjya[20])
                {
                    return 118;
                }
            }

            if (InerThereisOpenMillPCCondition2(14, 13))
            {
                if (MillFoundBarwanjya[22])
                {
                    return 119;
                }
            }

            if (InerThereisOpenMillPCCondition2(14, 15))
            {
                if (MillFoundBarwanjya[24])
                {
                    return 120;
                }
            }

            if (InerThereisOpenMillPCCondition2(22, 21))
            {
                if (MillFoundBarwanjya[26])
                {
                    return 121;
                }
            }

            if (InerThereisOpenMillPCCondition2(22, 23))
            {
                if (MillFoundBarwanjya[28])
                {
                    return 122;
                }
            }
        }

        // This is the last PC group, and its final check returns 128, the highest code.
        if (InnerThereisOpenMillPC(8, 16, 24, 16))
        {
            if (InerThereisOpenMillPCCondition2(8, 1))
            {
                if (MillFoundBarwanjya[17])
                {
                    return 123;
                }
            }

            if (InerThereisOpenMillPCCondition2(8, 7))
            {
                if (MillFoundBarwanjya[19])
                {
                    return 124;
                }
            }

            if (InerThereisOpenMillPCCondition2(16, 9))
            {
                if (MillFoundBarwanjya[21])
                {
                    return 125;
                }
            }

            if (InerThereisOpenMillPCCondition2(16, 15))
            {
                if (MillFoundBarwanjya[23])
                {
                    return 126;
                }
            }

            if (InerThereisOpenMillPCCondition2(24, 17))
            {
                if (MillFoundBarwanjya[25])
                {
                    return 127;
                }
            }

            if (InerThereisOpenMillPCCondition2(24, 23))
            {
                if (MillFoundBarwanjya[27])
                {
                    return 128;
                }
            }
        }
        // 0 means no case held. BrwinjeyaAnimation has no branch for 0, so that value marks no
        // place.
        return 0;



    }



    /// <summary>
    /// Coroutine that plays a sound, spawns StarsGoBrwinjeya, pulses the "isShow" flag on the
    /// BrwinjeyaGO animator and then marks one place chosen by BrwyinjyaReturendValue. It must be
    /// run through StartCoroutine for the code after the yield to execute. The field is read only
    /// after the wait, so a change to it during the wait changes which place is marked.
    /// </summary>
    IEnumerator BrwinjeyaAnimation()
    {
        // PlayOneShot lets this clip overlap whatever audioSrc is already playing, at volume
        // MillSoundVolume.
        audioSrc.PlayOneShot(BarwanjyaSFX, MillSoundVolume);
        // The prefab is instantiated with no parent or position argument, so it keeps the prefab's
        // own transform, and nothing in this method destroys it.
        Instantiate(StarsGoBrwinjeya);
        // Setting "isShow" true now and false after the wait leaves the flag true only across that
        // wait.
        BrwinjeyaGO.GetComponent<Animator>().SetBool("isShow", true);
        // WaitForSeconds resumes no earlier than a later frame, so even this 0.01 second wait
        // keeps the flag true for at least one frame.
        yield return new WaitForSeconds(.01f);
        BrwinjeyaGO.GetComponent<Animator>().SetBool("isShow", false);

        // Maps the code to a place number. Each place is the second argument of the pair check
        // that produced the code, and codes n and n + 64 share a place because the PC half mirrors
        // the Other half. Values outside 1 to 128, including 0, match no branch, so nothing is
        // marked.
        if (BrwyinjyaReturendValue == 1 || BrwyinjyaReturendValue == 65)
        {
            // Codes 1 and 65 came from the pair (1, 8), so place 8 is marked.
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
            // Codes 15 and 79 came from the pair (10, 18), so place 18 is marked. A place can come
            // from several codes; codes 32 and 40 also mark 18.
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
            // From code 41 onward the codes come from groups 13 to 16, so every place passed is
            // odd. Codes 41 and 105 came from the pair (2, 1).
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
            // Codes 64 and 128 came from the last pair (24, 23) and mark place 23.
            InnerBrwinjeaCheck(23);
        }

    }



    /// <summary>
    /// Finds the scene object for a place number and switches on its second child. PlaceNo is
    /// appended as text to "/Stones/", so the place must be a direct child of a root object named
    /// Stones, named by the bare number; place 8 resolves to "/Stones/8".
    /// </summary>
    void InnerBrwinjeaCheck(int PlaceNo)
    {
        // GameObject.Find returns only active objects and gives null when nothing matches, in
        // which case the next line throws a NullReferenceException.
        GameObject Placeobj = GameObject.Find("/Stones/" + PlaceNo);
        // GetChild(1) is the second child in hierarchy order, so each place object needs at least
        // two children. This method only activates the child and never deactivates it.
        Placeobj.transform.GetChild(1).gameObject.SetActive(true);

    }



}
