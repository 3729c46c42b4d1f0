/// <summary>
/// Sets or replaces the text of an indexed bar, and returns the keys text.
/// </summary>
internal interface IEventLogger
{
	void SetBarText(int index, string text);

	void ReplaceBarContent(int index, string text, bool bold, bool visible);

	string KeysText();
}
