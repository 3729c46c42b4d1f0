/// <summary>
/// Declares WriteRow by int index and text, an overload that adds bold and highlight flags, and
/// Text returning a string.
/// </summary>
internal interface IRowWriter
{
	void WriteRow(int index, string text);

	void WriteRow(int index, string text, bool bold, bool highlight);

	[System.Runtime.CompilerServices.SpecialName]
	string Text();
}
