/*
 * Builds a Version from up to four dot-separated integers and ignores any parts beyond four.
 */
using System;

public static class VersionParser
{
	public static Version Parse(string text)
	{
		int major = ReadComponent(ref text);
		int minor = ReadComponent(ref text);
		int build = ReadComponent(ref text);
		int revision = ReadComponent(ref text);
		return new Version(major, minor, build, revision);
	}

	private static int ReadComponent(ref string text)
	{
		int dotIndex = text.IndexOf(".", StringComparison.InvariantCulture);
		string part = (dotIndex != -1) ? text.Substring(0, dotIndex) : text;
		int result;
		if (!int.TryParse(part, out result))
		{
			// A part that fails to parse returns 0 without consuming text, so later parts also
			// give 0: "1.2.x.4" gives 1.2.0.0.
			return 0;
		}
		text = text.Remove(0, Math.Min(text.Length, part.Length + 1));
		return result;
	}
}
