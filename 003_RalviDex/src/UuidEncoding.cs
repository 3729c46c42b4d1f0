/// <summary>UUID encoding chosen in the view settings.</summary>
public enum UuidEncoding
{
	Native = 0, DotNet = 1, Java = 2, Python = 3
}
