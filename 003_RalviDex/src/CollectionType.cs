/// <summary>Document validation level of a collection (Ascending is the index-direction alias used by the index options).</summary>
public enum CollectionType
{
	Off = 0, Ascending = 0,
	Strict = 1,
	Moderate = 2
}
