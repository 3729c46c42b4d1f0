/// <summary>
/// Turns every backslash in a path into a forward slash: a\b becomes a/b.
/// </summary>
internal static class PathHelper
{
	public static string ToForwardSlashes(string path)
	{
		return path.Replace('\\', '/');
	}
}
