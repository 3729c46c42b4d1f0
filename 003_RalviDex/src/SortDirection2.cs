/// <summary>Sort direction of a field; Seconds..Hours serve the time-unit choice.</summary>
public enum SortDirection2
{
	None = 0, Ascending = 1, Descending = 2,
	Seconds = 3, Minutes = 4, Hours = 5
}
