/// <summary>
/// A text field with separate display, edit and help texts, each with its own getter and setter,
/// plus a settable maximum length.
/// </summary>
public interface IBoundedTextField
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

    [System.Runtime.CompilerServices.SpecialName]
    int GetMaxLength();

    [System.Runtime.CompilerServices.SpecialName]
    void SetMaxLength(int value);

    /// <summary>
    /// The text is passed by ref, so an implementation may replace the caller's string while the
    /// bool reports whether validation passed.
    /// </summary>
    bool TryValidate(ref string text);
}
