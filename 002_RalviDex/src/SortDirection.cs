/// <summary>
/// Sort direction, where Unknown is zero, Up is one and Down is two.
/// </summary>
internal enum SortDirection
{
	Unknown = 0,
	Up = 1,
	Down = 2
}
