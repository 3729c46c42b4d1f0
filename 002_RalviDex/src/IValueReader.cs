/// <summary>
/// Prompts with a caption and text, editing the value by ref; it returns a bool.
/// </summary>
internal interface IValueReader
{
	bool Prompt(string caption, string text, ref string value, bool option);
}
