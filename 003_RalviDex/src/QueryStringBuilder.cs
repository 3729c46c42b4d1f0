using System;

/// <summary>Query string of the activation request.</summary>
internal static class QueryStringBuilder
{
	/// <summary>"?key=" and the key without line breaks or spaces, escaped as one query value.</summary>
	internal static string smethod_1(string key)
	{
		string value = (key ?? string.Empty).Replace("\r", "").Replace("\n", "").Replace(" ", "");
		return "?key=" + Uri.EscapeDataString(value);
	}
}
