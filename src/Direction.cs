/// <summary>
/// Lists three directions, where Both stands for left and right together.
/// </summary>
public enum Direction
{
	Left = 0,
	Right = 1,
	Both = 2,
}
