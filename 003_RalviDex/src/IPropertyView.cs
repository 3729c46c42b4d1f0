/// <summary>
/// Extends IGroupedItems with a match test against an IServer, a name, enabled and visible flags,
/// and four brush getters.
/// </summary>
internal interface IPropertyView : IGroupedItems
{
	bool Matches(IServer entity);

	string GetName();

	bool IsEnabled();

	ColorBrush Primary();

	ColorBrush Secondary();

	bool IsVisible();

	ColorBrush GetTooltip();

	ColorBrush GetDetails();
}
