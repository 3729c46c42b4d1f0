/// <summary>
/// A grouped item exposing caption, header, footer, label, hint, placeholder, prefix and suffix
/// strings. All eight are read-only here, so any text change must come from the implementation.
/// </summary>
public interface ITextProvider : IGroupedItems
{
    [System.Runtime.CompilerServices.SpecialName]
    string GetCaption();

    [System.Runtime.CompilerServices.SpecialName]
    string GetHeader();

    [System.Runtime.CompilerServices.SpecialName]
    string GetFooter();

    [System.Runtime.CompilerServices.SpecialName]
    string GetLabel();

    [System.Runtime.CompilerServices.SpecialName]
    string GetHint();

    [System.Runtime.CompilerServices.SpecialName]
    string GetPlaceholder();

    [System.Runtime.CompilerServices.SpecialName]
    string GetPrefix();

    [System.Runtime.CompilerServices.SpecialName]
    string GetSuffix();
}
