/// <summary>Document validation action of a collection.</summary>
public enum CollectionLocation
{
	Default = 0, Error = 0,
	Warn = 1
}
