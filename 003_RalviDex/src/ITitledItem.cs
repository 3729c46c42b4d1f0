/// <summary>
/// A grouped item that takes a filter string and exposes location, owner, category and summary as
/// read-only strings.
/// </summary>
public interface ITitledItem : IGroupedItems
{
    void SetFilter(string filter);

    [System.Runtime.CompilerServices.SpecialName]
    string GetLocation();

    [System.Runtime.CompilerServices.SpecialName]
    string GetOwner();

    [System.Runtime.CompilerServices.SpecialName]
    string GetCategory();

    [System.Runtime.CompilerServices.SpecialName]
    string GetSummary();
}
