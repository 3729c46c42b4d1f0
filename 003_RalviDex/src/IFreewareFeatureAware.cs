using System.Collections.Generic;

/// <summary>
/// The mongotop window's model (TopViewModel): refresh interval, lock display, namespace filter,
/// status text and the rows of the last run.
/// </summary>
internal interface IFreewareFeatureAware : IExtendedStyledControl
{
	IntSetting RefreshInterval();

	BooleanValue LocksEnabled();

	StringListValue NamespaceFilter();

	StringValue StatusText();

	IEnumerable<TopRow> Rows();

	void AddRefreshed(RefreshHandler4 handler);

	void RemoveRefreshed(RefreshHandler4 handler);
}
