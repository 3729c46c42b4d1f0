/// <summary>
/// A text field with display, edit and help texts. TryParse takes the text by ref, so it can
/// rewrite the caller's string while reporting success.
/// </summary>
public interface ITextField
{
    [System.Runtime.CompilerServices.SpecialName]
    string GetDisplayText();

    [System.Runtime.CompilerServices.SpecialName]
    void SetDisplayText(string value);

    [System.Runtime.CompilerServices.SpecialName]
    string GetEditText();

    [System.Runtime.CompilerServices.SpecialName]
    void SetEditText(string value);

    [System.Runtime.CompilerServices.SpecialName]
    string GetHelpText();

    [System.Runtime.CompilerServices.SpecialName]
    void SetHelpText(string value);

    bool TryParse(ref string text);
}
