/// <summary>
/// A grouped item that exposes a display name, a details brush and an associated IDocument.
/// </summary>
public interface IDescribedItem : IGroupedItems
{
    [System.Runtime.CompilerServices.SpecialName]
    string GetDisplayName();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetDetails();

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetDocument();
}
