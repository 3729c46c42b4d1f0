/// <summary>Order of the fields shown for a document.</summary>
public enum FieldOrder
{
	None = 0, Natural = 0,
	SortByName = 1, Ascending = 1,
	SortByProjectionAndName = 2, Descending = 2
}
