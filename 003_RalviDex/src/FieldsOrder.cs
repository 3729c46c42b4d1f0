/// <summary>Sort order of the fields in the result view.</summary>
public enum FieldsOrder
{
	None = 0, Natural = 0, Unsorted = 0,
	Ascending = 1, Name = 1,
	Descending = 2, ProjectionAndName = 2
}
