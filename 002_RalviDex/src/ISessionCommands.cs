/// <summary>
/// Get and set pairs for the session's status and text.
/// </summary>
internal interface ISessionCommands
{
	void Prompt(string caption, string text, string value);

	void CompleteLoad();

	string GetStatus();

	void SetStatus(string status);

	string GetText();

	void SetText(string text);
}
