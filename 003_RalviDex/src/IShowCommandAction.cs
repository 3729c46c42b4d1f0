/// <summary>
/// Shows a generated command text in the show-command dialog (SetTitleCommand).
/// </summary>
internal interface IShowCommandAction
{
	void Show(string text);
}
