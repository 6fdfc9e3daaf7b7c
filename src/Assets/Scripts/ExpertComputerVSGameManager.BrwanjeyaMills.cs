/*
 * Recomputes which of the 16 three-point lines on the 24-point board PlacesKeys are fully held by
 * value 1 and which by value 2, and stores each answer as a flag in MillFoundBarwanjya. The points
 * form three rings of eight (1–8, 9–16, 17–24) plus four cross lines joining the even-numbered
 * points of all three rings. The method only reads PlacesKeys and only writes MillFoundBarwanjya,
 * so callers must update the board before calling it and read the flags afterwards.
 */
using ArabicSupport;
using UnityEngine;
using UnityEngine.Networking;
using LitJson;
using Ionic.Zlib;
using UnityEngine.UI;
using Facebook.Unity;
using UnityEngine.SocialPlatforms;

public partial class ExpertComputerVSGameManager : MonoBehaviour
{      
    /// <summary>
    /// Every flag from 1 to 32 is assigned on each call, true or false, so a line that was a mill
    /// and has since lost a piece is cleared rather than left stale. Flags 1–16 are for value 1,
    /// and 17–32 repeat the same sixteen lines in the same order for value 2, so flag n+16 is the
    /// value-2 twin of flag n. PlacesKeys needs at least 25 elements and MillFoundBarwanjya at
    /// least 33; index 0 of each is never touched here.
    /// </summary>
    private void CheckMills4Barwanjya()
    {
        //1
        if (PlacesKeys[1] == 1 && PlacesKeys[2] == 1 && PlacesKeys[3] == 1)
        {
            // A ring line runs from an odd point through the next even point to the next odd
            // point, so odd points 1, 3, 5 and 7 each end two lines of the same ring.
            MillFoundBarwanjya[1] = true;
        }
        else
        {
            // A point holding value 2, or any number other than 1, is enough to make this false.
            MillFoundBarwanjya[1] = false;
        }

        //2
        if (PlacesKeys[3] == 1 && PlacesKeys[4] == 1 && PlacesKeys[5] == 1)
        {
            MillFoundBarwanjya[2] = true;
        }
        else
        {
            MillFoundBarwanjya[2] = false;
        }
        //3
        if (PlacesKeys[5] == 1 && PlacesKeys[6] == 1 && PlacesKeys[7] == 1)
        {
            MillFoundBarwanjya[3] = true;
        }
        else
        {
            MillFoundBarwanjya[3] = false;
        }
        //4
        if (PlacesKeys[7] == 1 && PlacesKeys[8] == 1 && PlacesKeys[1] == 1)
        {
            MillFoundBarwanjya[4] = true;
        }
        else
        {
            MillFoundBarwanjya[4] = false;
        }
        //5
        if (PlacesKeys[9] == 1 && PlacesKeys[10] == 1 && PlacesKeys[11] == 1)
        {
            MillFoundBarwanjya[5] = true;
        }
        else
        {
            MillFoundBarwanjya[5] = false;
        }
        //6
        if (PlacesKeys[11] == 1 && PlacesKeys[12] == 1 && PlacesKeys[13] == 1)
        {
            MillFoundBarwanjya[6] = true;
        }
        else
        {
            MillFoundBarwanjya[6] = false;
        }
        //7
        if (PlacesKeys[13] == 1 && PlacesKeys[14] == 1 && PlacesKeys[15] == 1)
        {
            MillFoundBarwanjya[7] = true;
        }
        else
        {
            MillFoundBarwanjya[7] = false;
        }
        //8
        if (PlacesKeys[15] == 1 && PlacesKeys[16] == 1 && PlacesKeys[9] == 1)
        {
            MillFoundBarwanjya[8] = true;
        }
        else
        {
            MillFoundBarwanjya[8] = false;
        }
        //9
        if (PlacesKeys[17] == 1 && PlacesKeys[18] == 1 && PlacesKeys[19] == 1)
        {
            MillFoundBarwanjya[9] = true;
        }
        else
        {
            MillFoundBarwanjya[9] = false;
        }
        //10
        if (PlacesKeys[19] == 1 && PlacesKeys[20] == 1 && PlacesKeys[21] == 1)
        {
            MillFoundBarwanjya[10] = true;
        }
        else
        {
            MillFoundBarwanjya[10] = false;
        }
        //11
        if (PlacesKeys[21] == 1 && PlacesKeys[22] == 1 && PlacesKeys[23] == 1)
        {
            MillFoundBarwanjya[11] = true;
        }
        else
        {
            MillFoundBarwanjya[11] = false;
        }
        //12
        if (PlacesKeys[23] == 1 && PlacesKeys[24] == 1 && PlacesKeys[17] == 1)
        {
            MillFoundBarwanjya[12] = true;
        }
        else
        {
            MillFoundBarwanjya[12] = false;
        }
        //13
        if (PlacesKeys[2] == 1 && PlacesKeys[10] == 1 && PlacesKeys[18] == 1)
        {
            MillFoundBarwanjya[13] = true;
        }
        else
        {
            MillFoundBarwanjya[13] = false;
        }
        //14
        if (PlacesKeys[4] == 1 && PlacesKeys[12] == 1 && PlacesKeys[20] == 1)
        {
            MillFoundBarwanjya[14] = true;
        }
        else
        {
            MillFoundBarwanjya[14] = false;
        }
        //15
        if (PlacesKeys[6] == 1 && PlacesKeys[14] == 1 && PlacesKeys[22] == 1)
        {
            MillFoundBarwanjya[15] = true;
        }
        else
        {
            MillFoundBarwanjya[15] = false;
        }
        //16
        if (PlacesKeys[8] == 1 && PlacesKeys[16] == 1 && PlacesKeys[24] == 1)
        {
            MillFoundBarwanjya[16] = true;
        }
        else
        {
            MillFoundBarwanjya[16] = false;
        }
        //1
        if (PlacesKeys[1] == 2 && PlacesKeys[2] == 2 && PlacesKeys[3] == 2)
        {
            // From here the sixteen checks repeat for value 2. The inline numbers restart at 1,
            // but the flag index is that number plus 16, so the line marked 1 writes flag 17.
            MillFoundBarwanjya[17] = true;
        }
        else
        {
            MillFoundBarwanjya[17] = false;
        }

        //2
        if (PlacesKeys[3] == 2 && PlacesKeys[4] == 2 && PlacesKeys[5] == 2)
        {
            MillFoundBarwanjya[18] = true;
        }
        else
        {
            MillFoundBarwanjya[18] = false;
        }
        //3
        if (PlacesKeys[5] == 2 && PlacesKeys[6] == 2 && PlacesKeys[7] == 2)
        {
            MillFoundBarwanjya[19] = true;
        }
        else
        {
            MillFoundBarwanjya[19] = false;
        }
        //4
        if (PlacesKeys[7] == 2 && PlacesKeys[8] == 2 && PlacesKeys[1] == 2)
        {
            MillFoundBarwanjya[20] = true;
        }
        else
        {
            MillFoundBarwanjya[20] = false;
        }
        //5
        if (PlacesKeys[9] == 2 && PlacesKeys[10] == 2 && PlacesKeys[11] == 2)
        {
            MillFoundBarwanjya[21] = true;
        }
        else
        {
            MillFoundBarwanjya[21] = false;
        }
        //6
        if (PlacesKeys[11] == 2 && PlacesKeys[12] == 2 && PlacesKeys[13] == 2)
        {
            MillFoundBarwanjya[22] = true;
        }
        else
        {
            MillFoundBarwanjya[22] = false;
        }
        //7
        if (PlacesKeys[13] == 2 && PlacesKeys[14] == 2 && PlacesKeys[15] == 2)
        {
            MillFoundBarwanjya[23] = true;
        }
        else
        {
            MillFoundBarwanjya[23] = false;
        }
        //8
        if (PlacesKeys[15] == 2 && PlacesKeys[16] == 2 && PlacesKeys[9] == 2)
        {
            MillFoundBarwanjya[24] = true;
        }
        else
        {
            MillFoundBarwanjya[24] = false;
        }
        //9
        if (PlacesKeys[17] == 2 && PlacesKeys[18] == 2 && PlacesKeys[19] == 2)
        {
            MillFoundBarwanjya[25] = true;
        }
        else
        {
            MillFoundBarwanjya[25] = false;
        }
        //10
        if (PlacesKeys[19] == 2 && PlacesKeys[20] == 2 && PlacesKeys[21] == 2)
        {
            MillFoundBarwanjya[26] = true;
        }
        else
        {
            MillFoundBarwanjya[26] = false;
        }
        //11
        if (PlacesKeys[21] == 2 && PlacesKeys[22] == 2 && PlacesKeys[23] == 2)
        {
            MillFoundBarwanjya[27] = true;
        }
        else
        {
            MillFoundBarwanjya[27] = false;
        }
        //12
        if (PlacesKeys[23] == 2 && PlacesKeys[24] == 2 && PlacesKeys[17] == 2)
        {
            MillFoundBarwanjya[28] = true;
        }
        else
        {
            MillFoundBarwanjya[28] = false;
        }
        //13
        if (PlacesKeys[2] == 2 && PlacesKeys[10] == 2 && PlacesKeys[18] == 2)
        {
            // This is the value-2 cross line through points 2, 10 and 18, the twin of flag 13.
            MillFoundBarwanjya[29] = true;
        }
        else
        {
            MillFoundBarwanjya[29] = false;
        }
        //14
        if (PlacesKeys[4] == 2 && PlacesKeys[12] == 2 && PlacesKeys[20] == 2)
        {
            MillFoundBarwanjya[30] = true;
        }
        else
        {
            MillFoundBarwanjya[30] = false;
        }
        //15
        if (PlacesKeys[6] == 2 && PlacesKeys[14] == 2 && PlacesKeys[22] == 2)
        {
            MillFoundBarwanjya[31] = true;
        }
        else
        {
            MillFoundBarwanjya[31] = false;
        }
        //16
        if (PlacesKeys[8] == 2 && PlacesKeys[16] == 2 && PlacesKeys[24] == 2)
        {
            MillFoundBarwanjya[32] = true;
        }
        else
        {
            // Any point not equal to 2 among 8, 16 and 24 leaves this flag false, including when
            // some hold value 1.
            MillFoundBarwanjya[32] = false;
        }
    }
}
