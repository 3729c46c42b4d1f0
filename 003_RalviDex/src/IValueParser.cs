/// <summary>
/// Parses text into a ConfirmationResult and separately checks whether the text is valid.
/// </summary>
public interface IValueParser
{
    ConfirmationResult Parse(string text);

    bool IsValid(string text);
}
