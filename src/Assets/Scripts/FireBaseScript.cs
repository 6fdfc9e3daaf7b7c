using UnityEngine;

// The main menu's link to the database: the lobby chat and the signed-in player's online score.
public class FireBaseScript : MonoBehaviour
{
	public void LoadFireBase ()
	{
	}

	public void EnterChatInFireBase (string message)
	{
	}

	public void SearchForFBID ()
	{
	}
}
