using System.Collections.Generic;

/// <summary>
/// Text binding holding a string; it accepts two filter lists and copies its items out.
/// </summary>
internal interface IPageSet : TextBinding, IValueHolder4<string>, IPageFlags
{
	void SetPrimaryFilters(IEnumerable<string> filters);

	void SetSecondaryFilters(IEnumerable<string> filters);

	void CopyItemsTo(ICollection<string> target);
}
