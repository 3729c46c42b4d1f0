/// <summary>
/// A styled control that takes IListNode ranges, exposes pattern and token toggles, and raises
/// token events.
/// </summary>
internal interface ISyntaxRules : IStyledControl
{
    void AddRange(IListNode node);

    IToggleControl Patterns { get; }

    IToggleControl Tokens { get; }

    string Language { get; }

    event ItemAddedHandler TokenAdded;

    event ItemToggledHandler TokenRemoved;
}
