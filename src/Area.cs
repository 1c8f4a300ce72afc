/// <summary>
/// Lists the seven areas, including corners and None, that GoalEvent reports.
/// </summary>
public enum Area
{
	Top = 0,
	Left = 1,
	Right = 2,
	Normal = 3,
	CornerLeft = 4,
	CornerRight = 5,
	None = 6,
}
