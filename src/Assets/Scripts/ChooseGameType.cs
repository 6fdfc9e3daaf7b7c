// The game type the main menu chose, read by the game scenes: 0 two players on one phone, 1 against the
// computer, 2 two phones on a LAN, 3 online.
public static class ChooseGameType
{
	public static int Level;
}
