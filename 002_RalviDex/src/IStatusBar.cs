/// <summary>
/// IPageActions extension holding copied text through a getter and setter, plus a copy command.
/// </summary>
internal interface IStatusBar : IPageActions
{
    void SetCopiedText(string text);
    string GetCopiedText();
    StateNotifier CopyCommand();
}
