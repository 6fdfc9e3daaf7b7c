/*
 * Picks where the computer places its next piece by looking up recorded moves whose stored board
 * matches the current board. The current board is compared first with each row's board column and
 * then with Oldboard, Oldboard2, Oldboard3 and Oldboard4 in turn. For each column, the same eight
 * filters run from the strictest mill condition to the loosest. The first filter whose last
 * matching row points at an empty place wins, and its To value goes into the shared ValueReturned
 * field. If the move list is empty or no recorded move qualifies, FindBestPlace4Set makes the
 * choice instead.
 */
using Facebook.Unity;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.SceneManagement;
using Firebase.Database;
using Firebase;
using Firebase.Analytics;

public partial class ExpertComputerVSGameManager : MonoBehaviour
{
    /// <summary>
    /// The result comes back only through ValueReturned, not as a return value, so callers read
    /// that field after this method returns. Each exit path sets it once, either from one matched
    /// row or from FindBestPlace4Set.
    /// </summary>
    private void SelectMatched()
    {
        // Stores the current board in the class field, so every query below compares its board
        // columns against this same snapshot.
        board = GetBoardState();
        // GetDB runs before the connection below is opened and receives the same board value that
        // every query filters on.
        GetDB(board);
        DataService ds = new DataService("Moves.db");
        // The using declaration disposes this connection when the method exits. That covers each
        // early return below and the fallback path. The queries go through ds._connection, which
        // is the object bound here.
        using var connection = ds._connection;
        // The copy is used only for its count. An empty MovesList skips all lookups and goes
        // straight to the fallback at the end.
        List<Move> firstMoves = MovesList.ToList();
        if (firstMoves.Count > 0)
        {
            
            // First filter on the current board: rows with isMill 1, Player 2 and NumOfMillsPC of
            // at least 2. Each chained Where adds a condition, so a row must satisfy all of them.
            List<Move> second = ds._connection.Table<Move>().Where(a => a.board == board).Where(b => b.NumOfMillsPC >= 2).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            // Only the last row of each result list is tried. If that row's To place is taken, the
            // method moves on to the next filter, even when an earlier row in the same list points
            // at an empty place. Example: rows A (To empty) and B (To taken) both match, in that
            // order. B is checked and fails, and A is never used for this filter.
            if (second.Count > 0 && IsEmptyPlace(second[second.Count - 1].To))
            { ValueReturned = second[second.Count - 1].To; return; }

            // Lowers the bound to NumOfMillsPC of at least 1. This list holds every row of the
            // previous one plus rows with a smaller count, so its last row may differ and be worth
            // checking after the first filter failed.
            List<Move> secondA = ds._connection.Table<Move>().Where(a => a.board == board).Where(b => b.NumOfMillsPC >= 1).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            if (secondA.Count > 0 && IsEmptyPlace(secondA[secondA.Count - 1].To))
            { ValueReturned = secondA[secondA.Count - 1].To; return; }

            // Drops the NumOfMillsPC condition and keeps only isMill 1 and Player 2, the widest of
            // the Player 2 mill filters.
            List<Move> third2 = ds._connection.Table<Move>().Where(a => a.board == board).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            if (third2.Count > 0 && IsEmptyPlace(third2[third2.Count - 1].To))
            { ValueReturned = third2[third2.Count - 1].To; return; }

            // From here on, the PC-count filters no longer restrict Player or isMill. Any row on
            // this board with NumOfMillsPC of at least 2 qualifies.
            List<Move> third = ds._connection.Table<Move>().Where(a => a.board == board).Where(c => c.NumOfMillsPC >= 2).ToList();

            if (third.Count > 0 && IsEmptyPlace(third[third.Count - 1].To))
            { ValueReturned = third[third.Count - 1].To; return; }

            // Any positive NumOfMillsPC, for any player and any isMill value.
            List<Move> fourth = ds._connection.Table<Move>().Where(a => a.board == board).Where(c => c.NumOfMillsPC > 0).ToList();

            if (fourth.Count > 0 && IsEmptyPlace(fourth[fourth.Count - 1].To))
            { ValueReturned = fourth[fourth.Count - 1].To; return; }

            // Switches to the NumOfMillsME count, keeping rows where it is at least 2, again
            // without a player filter.
            List<Move> fifth = ds._connection.Table<Move>().Where(a => a.board == board).Where(b => b.NumOfMillsME >= 2).ToList();

            if (fifth.Count > 0 && IsEmptyPlace(fifth[fifth.Count - 1].To))
            { ValueReturned = fifth[fifth.Count - 1].To; return; }

            // Player 1 rows flagged isMill 1.
            List<Move> eighth = ds._connection.Table<Move>().Where(a => a.board == board).Where(b => b.Player == 1).Where(c => c.isMill == 1).ToList();

            if (eighth.Count > 0 && IsEmptyPlace(eighth[eighth.Count - 1].To))
            { ValueReturned = eighth[eighth.Count - 1].To; return; }

            // Player 1 rows with NumOfMillsME above 1. This is the eighth and last filter for the
            // board column. If it also fails, the same sequence starts over on the next board
            // column.
            List<Move> ninth = ds._connection.Table<Move>().Where(a => a.board == board).Where(b => b.Player == 1).Where(c => c.NumOfMillsME > 1).ToList();

            if (ninth.Count > 0 && IsEmptyPlace(ninth[ninth.Count - 1].To))
            { ValueReturned = ninth[ninth.Count - 1].To; return; }

            // Repeats the eight filters in the same order, matching the Oldboard column against
            // the current board. Any hit on the board column has already returned, so this pass
            // runs only after all eight board filters failed.
            List<Move> tenth = ds._connection.Table<Move>().Where(a => a.Oldboard == board).Where(b => b.NumOfMillsPC >= 2).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            if (tenth.Count > 0 && IsEmptyPlace(tenth[tenth.Count - 1].To))
            { ValueReturned = tenth[tenth.Count - 1].To; return; }

            List<Move> eleventh = ds._connection.Table<Move>().Where(a => a.Oldboard == board).Where(b => b.NumOfMillsPC >= 1).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            if (eleventh.Count > 0 && IsEmptyPlace(eleventh[eleventh.Count - 1].To))
            { ValueReturned = eleventh[eleventh.Count - 1].To; return; }

            List<Move> twelfth = ds._connection.Table<Move>().Where(a => a.Oldboard == board).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            if (twelfth.Count > 0 && IsEmptyPlace(twelfth[twelfth.Count - 1].To))
            { ValueReturned = twelfth[twelfth.Count - 1].To; return; }

            List<Move> thirteenth = ds._connection.Table<Move>().Where(a => a.Oldboard == board).Where(c => c.NumOfMillsPC >= 2).ToList();

            if (thirteenth.Count > 0 && IsEmptyPlace(thirteenth[thirteenth.Count - 1].To))
            { ValueReturned = thirteenth[thirteenth.Count - 1].To; return; }

            List<Move> fourteenth = ds._connection.Table<Move>().Where(a => a.Oldboard == board).Where(c => c.NumOfMillsPC > 0).ToList();

            if (fourteenth.Count > 0 && IsEmptyPlace(fourteenth[fourteenth.Count - 1].To))
            { ValueReturned = fourteenth[fourteenth.Count - 1].To; return; }

            List<Move> fifteenth = ds._connection.Table<Move>().Where(a => a.Oldboard == board).Where(b => b.NumOfMillsME >= 2).ToList();

            if (fifteenth.Count > 0 && IsEmptyPlace(fifteenth[fifteenth.Count - 1].To))
            { ValueReturned = fifteenth[fifteenth.Count - 1].To; return; }

            // Player 1 mill rows on Oldboard, the seventh filter of this pass, following the same
            // order as the board pass.
            List<Move> seventeenth = ds._connection.Table<Move>().Where(a => a.Oldboard == board).Where(b => b.Player == 1).Where(c => c.isMill == 1).ToList();

            if (seventeenth.Count > 0 && IsEmptyPlace(seventeenth[seventeenth.Count - 1].To))
            { ValueReturned = seventeenth[seventeenth.Count - 1].To; return; }

            List<Move> eighteenth = ds._connection.Table<Move>().Where(a => a.Oldboard == board).Where(b => b.Player == 1).Where(c => c.NumOfMillsME > 1).ToList();

            if (eighteenth.Count > 0 && IsEmptyPlace(eighteenth[eighteenth.Count - 1].To))
            { ValueReturned = eighteenth[eighteenth.Count - 1].To; return; }

            /*
            ****** OLDBOARD2 ******
            */
            List<Move> nineteenth = ds._connection.Table<Move>().Where(a => a.Oldboard2 == board).Where(b => b.NumOfMillsPC >= 2).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            // Third pass, with the same eight filters, matching the Oldboard2 column against the
            // current board.
            if (nineteenth.Count > 0 && IsEmptyPlace(nineteenth[nineteenth.Count - 1].To))
            { ValueReturned = nineteenth[nineteenth.Count - 1].To; return; }

            List<Move> twentieth = ds._connection.Table<Move>().Where(a => a.Oldboard2 == board).Where(b => b.NumOfMillsPC >= 1).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            if (twentieth.Count > 0 && IsEmptyPlace(twentieth[twentieth.Count - 1].To))
            { ValueReturned = twentieth[twentieth.Count - 1].To; return; }

            List<Move> twentyfirst = ds._connection.Table<Move>().Where(a => a.Oldboard2 == board).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            if (twentyfirst.Count > 0 && IsEmptyPlace(twentyfirst[twentyfirst.Count - 1].To))
            { ValueReturned = twentyfirst[twentyfirst.Count - 1].To; return; }

            List<Move> twentysecond = ds._connection.Table<Move>().Where(a => a.Oldboard2 == board).Where(c => c.NumOfMillsPC >= 2).ToList();

            if (twentysecond.Count > 0 && IsEmptyPlace(twentysecond[twentysecond.Count - 1].To))
            { ValueReturned = twentysecond[twentysecond.Count - 1].To; return; }

            List<Move> twentythird = ds._connection.Table<Move>().Where(a => a.Oldboard2 == board).Where(c => c.NumOfMillsPC > 0).ToList();

            if (twentythird.Count > 0 && IsEmptyPlace(twentythird[twentythird.Count - 1].To))
            { ValueReturned = twentythird[twentythird.Count - 1].To; return; }

            List<Move> twentyfourth = ds._connection.Table<Move>().Where(a => a.Oldboard2 == board).Where(b => b.NumOfMillsME >= 2).ToList();

            if (twentyfourth.Count > 0 && IsEmptyPlace(twentyfourth[twentyfourth.Count - 1].To))
            { ValueReturned = twentyfourth[twentyfourth.Count - 1].To; return; }

            List<Move> twentyfifth = ds._connection.Table<Move>().Where(a => a.Oldboard2 == board).Where(b => b.Player == 1).Where(c => c.isMill == 1).ToList();

            if (twentyfifth.Count > 0 && IsEmptyPlace(twentyfifth[twentyfifth.Count - 1].To))
            { ValueReturned = twentyfifth[twentyfifth.Count - 1].To; return; }

            List<Move> twentysixth = ds._connection.Table<Move>().Where(a => a.Oldboard2 == board).Where(b => b.Player == 1).Where(c => c.NumOfMillsME > 1).ToList();

            if (twentysixth.Count > 0 && IsEmptyPlace(twentysixth[twentysixth.Count - 1].To))
            { ValueReturned = twentysixth[twentysixth.Count - 1].To; return; }

            /*
            ****** OLDBOARD3 ******
            */
            List<Move> thirthythird = ds._connection.Table<Move>().Where(a => a.Oldboard3 == board).Where(b => b.NumOfMillsPC >= 2).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            // Fourth pass, on Oldboard3. The filter order is identical in all five passes, so a
            // change to the priority has to be repeated in each pass to keep them consistent.
            if (thirthythird.Count > 0 && IsEmptyPlace(thirthythird[thirthythird.Count - 1].To))
            { ValueReturned = thirthythird[thirthythird.Count - 1].To; return; }

            List<Move> thirthyfourth = ds._connection.Table<Move>().Where(a => a.Oldboard3 == board).Where(b => b.NumOfMillsPC >= 1).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            if (thirthyfourth.Count > 0 && IsEmptyPlace(thirthyfourth[thirthyfourth.Count - 1].To))
            { ValueReturned = thirthyfourth[thirthyfourth.Count - 1].To; return; }

            List<Move> thirthyfifth = ds._connection.Table<Move>().Where(a => a.Oldboard3 == board).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            if (thirthyfifth.Count > 0 && IsEmptyPlace(thirthyfifth[thirthyfifth.Count - 1].To))
            { ValueReturned = thirthyfifth[thirthyfifth.Count - 1].To; return; }

            List<Move> thirthysixth = ds._connection.Table<Move>().Where(a => a.Oldboard3 == board).Where(c => c.NumOfMillsPC >= 2).ToList();

            if (thirthysixth.Count > 0 && IsEmptyPlace(thirthysixth[thirthysixth.Count - 1].To))
            { ValueReturned = thirthysixth[thirthysixth.Count - 1].To; return; }

            List<Move> thirthyseventh = ds._connection.Table<Move>().Where(a => a.Oldboard3 == board).Where(c => c.NumOfMillsPC > 0).ToList();

            if (thirthyseventh.Count > 0 && IsEmptyPlace(thirthyseventh[thirthyseventh.Count - 1].To))
            { ValueReturned = thirthyseventh[thirthyseventh.Count - 1].To; return; }

            List<Move> thirthyeighth = ds._connection.Table<Move>().Where(a => a.Oldboard3 == board).Where(b => b.NumOfMillsME >= 2).ToList();

            if (thirthyeighth.Count > 0 && IsEmptyPlace(thirthyeighth[thirthyeighth.Count - 1].To))
            { ValueReturned = thirthyeighth[thirthyeighth.Count - 1].To; return; }

            List<Move> thirthyninth = ds._connection.Table<Move>().Where(a => a.Oldboard3 == board).Where(b => b.Player == 1).Where(c => c.isMill == 1).ToList();

            if (thirthyninth.Count > 0 && IsEmptyPlace(thirthyninth[thirthyninth.Count - 1].To))
            { ValueReturned = thirthyninth[thirthyninth.Count - 1].To; return; }

            List<Move> fourtieth = ds._connection.Table<Move>().Where(a => a.Oldboard3 == board).Where(b => b.Player == 1).Where(c => c.NumOfMillsME > 1).ToList();

            if (fourtieth.Count > 0 && IsEmptyPlace(fourtieth[fourtieth.Count - 1].To))
            { ValueReturned = fourtieth[fourtieth.Count - 1].To; return; }

            /*
            ****** OLDBOARD4 ******
            */
            List<Move> fourthnineth = ds._connection.Table<Move>().Where(a => a.Oldboard4 == board).Where(b => b.NumOfMillsPC >= 2).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            // Fifth and last pass, on Oldboard4. A match here is reached only after all thirty-two
            // earlier filters failed.
            if (fourthnineth.Count > 0 && IsEmptyPlace(fourthnineth[fourthnineth.Count - 1].To))
            { ValueReturned = fourthnineth[fourthnineth.Count - 1].To; return; }

            List<Move> fiftyth = ds._connection.Table<Move>().Where(a => a.Oldboard4 == board).Where(b => b.NumOfMillsPC >= 1).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            if (fiftyth.Count > 0 && IsEmptyPlace(fiftyth[fiftyth.Count - 1].To))
            { ValueReturned = fiftyth[fiftyth.Count - 1].To; return; }

            List<Move> fiftyfirst = ds._connection.Table<Move>().Where(a => a.Oldboard4 == board).Where(c => c.isMill == 1).Where(d => d.Player == 2).ToList();

            if (fiftyfirst.Count > 0 && IsEmptyPlace(fiftyfirst[fiftyfirst.Count - 1].To))
            { ValueReturned = fiftyfirst[fiftyfirst.Count - 1].To; return; }

            List<Move> fiftysecond = ds._connection.Table<Move>().Where(a => a.Oldboard4 == board).Where(c => c.NumOfMillsPC >= 2).ToList();

            if (fiftysecond.Count > 0 && IsEmptyPlace(fiftysecond[fiftysecond.Count - 1].To))
            { ValueReturned = fiftysecond[fiftysecond.Count - 1].To; return; }

            List<Move> fiftythird = ds._connection.Table<Move>().Where(a => a.Oldboard4 == board).Where(c => c.NumOfMillsPC > 0).ToList();

            if (fiftythird.Count > 0 && IsEmptyPlace(fiftythird[fiftythird.Count - 1].To))
            { ValueReturned = fiftythird[fiftythird.Count - 1].To; return; }

            List<Move> fiftyfourth = ds._connection.Table<Move>().Where(a => a.Oldboard4 == board).Where(b => b.NumOfMillsME >= 2).ToList();

            if (fiftyfourth.Count > 0 && IsEmptyPlace(fiftyfourth[fiftyfourth.Count - 1].To))
            { ValueReturned = fiftyfourth[fiftyfourth.Count - 1].To; return; }

            List<Move> fiftyfifth = ds._connection.Table<Move>().Where(a => a.Oldboard4 == board).Where(b => b.Player == 1).Where(c => c.isMill == 1).ToList();

            if (fiftyfifth.Count > 0 && IsEmptyPlace(fiftyfifth[fiftyfifth.Count - 1].To))
            { ValueReturned = fiftyfifth[fiftyfifth.Count - 1].To; return; }

            // Final recorded-move filter on Oldboard4. If it finds nothing, control leaves the if
            // block and reaches the fallback.
            List<Move> fiftysixth = ds._connection.Table<Move>().Where(a => a.Oldboard4 == board).Where(b => b.Player == 1).Where(c => c.NumOfMillsME > 1).ToList();

            // Like every other hit, this returns at once. Up to forty queries (five board columns
            // times eight filters) can run before the fallback.
            if (fiftysixth.Count > 0 && IsEmptyPlace(fiftysixth[fiftysixth.Count - 1].To))
            { ValueReturned = fiftysixth[fiftysixth.Count - 1].To; return; }
        }

        // Reached when MovesList is empty or none of the forty filters produced an empty To place.
        // The connection is still open here, because it is disposed only when the method returns.
        ValueReturned = FindBestPlace4Set();
    }
}
