/*
 * Replaces every backslash in a path with a forward slash.
 */
using System;

public static class PathNormalizer
{
	public static string NormalizeSeparators(string path)
	{
		return path.Replace('\\', '/');
	}
}
