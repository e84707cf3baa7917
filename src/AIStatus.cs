/// <summary>
/// Two AI states: idle (value 0) and Scared (value 1).
/// </summary>
public enum AIStatus
{
	idle,
	Scared
}
