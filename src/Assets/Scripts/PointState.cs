// What a place on the board holds, as PlacesKeys stores it.
public enum PointState
{
	/// <summary>
	/// Keep these numbers: a stored state is read back by its value.
	/// </summary>
	Empty = 0,
	Player = 1,
	Comp = 2,
	EmptyWILLBEMOVED = 3
}
