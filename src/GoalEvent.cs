/// <summary>
/// Delegate carrying whether a goal happened and which Area it involved.
/// </summary>
public delegate void GoalEvent(bool isGoal, Area area);
