/// <summary>
/// A message dialog that shows a message with the same defaults as IMessageBox and can be closed.
/// Its title and subtitle can be read and set.
/// </summary>
public interface IMessageDialog
{
    void ShowMessage(string message, string button = "OK", string caption = "Information");

    void Close();

    [System.Runtime.CompilerServices.SpecialName]
    string GetTitle();

    [System.Runtime.CompilerServices.SpecialName]
    void SetTitle(string value);

    [System.Runtime.CompilerServices.SpecialName]
    string GetSubtitle();

    [System.Runtime.CompilerServices.SpecialName]
    void SetSubtitle(string value);
}
