/// <summary>
/// IFormLayout extension that sets a prompt and two sections' visibility and exposes four
/// TextBinding accessors.
/// </summary>
internal interface ICommandBar : IFormLayout
{
    void SetPrompt(string prompt);
    void SetFirstSectionVisible(bool visible);
    void SetSecondSectionVisible(bool visible);
    TextBinding FirstBinding();
    TextBinding SecondBinding();
    TextBinding ThirdBinding();
    TextBinding FourthBinding();
}
