/*
 * Parses dot-separated text into a four-part Version, using 0 for missing or non-numeric parts.
 */
using System;

internal static class VersionParser
{
	public static Version Parse(string text)
	{
		int major = VersionParser.ReadPart(ref text);
		int minor = VersionParser.ReadPart(ref text);
		int build = VersionParser.ReadPart(ref text);
		int revision = VersionParser.ReadPart(ref text);
		return new Version(major, minor, build, revision);
	}

	private static int ReadPart(ref string text)
	{
		int num = text.IndexOf(".", StringComparison.InvariantCulture);
		string part = (num == -1) ? text : text.Substring(0, num);
		int result;
		if (!int.TryParse(part, out result))
		{
			return 0;
		}
		// Math.Min keeps the last part, which has no dot after it, from removing past the end of
		// the text.
		text = text.Remove(0, Math.Min(text.Length, part.Length + 1));
		return result;
	}
}
