using System.Collections.Generic;
using System.IO;
using SQLite;
using UnityEngine;

// One recorded move of a game against the computer, with the four boards before it.
public class Move
{
	public string board { get; set; }
	public string Oldboard { get; set; }
	public string Oldboard2 { get; set; }
	public string Oldboard3 { get; set; }
	public string Oldboard4 { get; set; }
	public int isMill { get; set; }
	public int NumOfMillsME { get; set; }
	public int NumOfMillsPC { get; set; }
	public int Player { get; set; }
	public int From { get; set; }
	public int To { get; set; }
}

// The moves database (e.g. Moves.db) in the device's folder, created with its table on first use.
public class DataService
{
	public SQLiteConnection _connection;

	public DataService (string DatabaseName)
	{
		_connection = new SQLiteConnection (Path.Combine (Application.persistentDataPath, DatabaseName));
		_connection.CreateTable<Move> ();
	}

	public void InsertNewMove (string Oldboard4, string Oldboard3, string Oldboard2, string Oldboard, string board, int isMill, int NumOfMillsME, int NumOfMillsPC, int Player, int From, int To)
	{
		_connection.Insert (new Move {
			Oldboard4 = Oldboard4, Oldboard3 = Oldboard3, Oldboard2 = Oldboard2, Oldboard = Oldboard, board = board,
			isMill = isMill, NumOfMillsME = NumOfMillsME, NumOfMillsPC = NumOfMillsPC, Player = Player, From = From, To = To
		});
	}

	public IEnumerable<Move> GetMatchedBoard (string board)
	{
		return _connection.Table<Move> ().Where (m => m.board == board);
	}
}
