/*
 * Each class is a flat record of public ints or strings that its constructor fills argument for
 * argument. [Serializable] with public fields is what lets JsonUtility see them, and it uses the
 * field names as JSON keys, so renaming a field changes the keys the readers look for.
 */
using System;

// The JSON payloads that OnlineGameManager and FBHolder4Invite write under BoardState and FaceBookStuff with
// JsonUtility.ToJson, and whose handlers read back field by field.
[Serializable]
public class SetStonesFirstPhaseOnlineFB
{
	public int ChoosedPlaceNO, ChoosedStoneNO, PlaceKeyNO, FromWho;

	public SetStonesFirstPhaseOnlineFB (int ChoosedPlaceNO, int ChoosedStoneNO, int PlaceKeyNO, int FromWho)
	{
		this.ChoosedPlaceNO = ChoosedPlaceNO;
		this.ChoosedStoneNO = ChoosedStoneNO;
		this.PlaceKeyNO = PlaceKeyNO;
		this.FromWho = FromWho;
	}
}

[Serializable]
public class MoveStoneOnlineFB
{
	public int ChoosedStone4moveNetwork, OldPlaceNetwork, NewPlaceNetwork, FromWho;

	public MoveStoneOnlineFB (int ChoosedStone4moveNetwork, int OldPlaceNetwork, int NewPlaceNetwork, int FromWho)
	{
		this.ChoosedStone4moveNetwork = ChoosedStone4moveNetwork;
		this.OldPlaceNetwork = OldPlaceNetwork;
		this.NewPlaceNetwork = NewPlaceNetwork;
		this.FromWho = FromWho;
	}
}

[Serializable]
public class RemovePhaseOnlineFB
{
	public string StoneName4Remove;
	public int PlayerTransformCounter, FromWho;

	public RemovePhaseOnlineFB (string StoneName4Remove, int PlayerTransformCounter, int FromWho)
	{
		this.StoneName4Remove = StoneName4Remove;
		this.PlayerTransformCounter = PlayerTransformCounter;
		this.FromWho = FromWho;
	}
}

[Serializable]
public class RpcEndGameOnlineFB
{
	public int LoserNO, RestartOrEnd;

	public RpcEndGameOnlineFB (int LoserNO, int RestartOrEnd)
	{
		this.LoserNO = LoserNO;
		this.RestartOrEnd = RestartOrEnd;
	}
}

[Serializable]
public class RpcEndGameInternal
{
	/// <summary>
	/// LosserNO here and LoserNO in RpcEndGameOnlineFB are different JSON keys, so JSON written
	/// from one class does not fill the other's loser field.
	/// </summary>
	public int LosserNO;

	public RpcEndGameInternal (int LosserNO)
	{
		this.LosserNO = LosserNO;
	}
}

[Serializable]
public class RpcNetworkFBImageFB
{
	public string MyID, MyName;

	public RpcNetworkFBImageFB (string MyID, string MyName)
	{
		this.MyID = MyID;
		this.MyName = MyName;
	}
}
