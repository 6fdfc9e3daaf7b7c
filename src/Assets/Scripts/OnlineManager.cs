using UnityEngine;

// The online lobby, on the kept "OnlineManager" object: the rooms in OnlineGaming/LobbyState, creating and
// joining one.
public class OnlineManager : MonoBehaviour
{
	public static string CreatedRoomName = "", ChoosedRoomName = "";
	public static bool PlayerJoined;

	public void ConnectToFireBase ()
	{
	}

	public void PunCreateOnlineGame ()
	{
	}

	public void PunJoinOnlineGame ()
	{
	}

	public void ClearAllRooms ()
	{
	}
}
