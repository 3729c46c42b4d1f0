/// <summary>
/// Shows a message, with the button and caption defaulting to "OK" and "Information".
/// </summary>
public interface IMessageBox
{
    void ShowMessage(string message, string button = "OK", string caption = "Information");
}
