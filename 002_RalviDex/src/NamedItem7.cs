/// <summary>
/// Passes a fixed looked-up string and its four arguments to ReplaceItem.
/// </summary>
internal sealed class NamedItem7 : ReplaceItem
{
	internal NamedItem7(string caption, bool enabled, string hint, string value) : base(StringLookup.GetString(-1399603046), caption, enabled, hint, value)
	{
	}
}
