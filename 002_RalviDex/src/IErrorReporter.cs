/// <summary>
/// IFormLayout extension whose only added member, ShowMessage, takes a string message.
/// </summary>
internal interface IErrorReporter : IFormLayout
{
    void ShowMessage(string message);
}
