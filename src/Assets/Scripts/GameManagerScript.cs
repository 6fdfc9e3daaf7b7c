// The game of two players taking turns on one phone (ChooseGameType.Level 0).
public class GameManagerScript : GameManagerLocal
{
	void Awake ()
	{
		if (ChooseGameType.Level == 0) {
			GetComponent<ExpertComputerVSGameManager> ().enabled = false;
		} else {
			enabled = false;
		}
	}
}
