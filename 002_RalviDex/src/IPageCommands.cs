/// <summary>
/// Extends IPageActions with appending and reading status, plus title and config name and path.
/// </summary>
internal interface IPageCommands : IPageActions
{
	void AppendStatus(string text);

	string GetStatus();

	string GetTitle();

	string GetConfigName();

	string GetConfigPath();
}
