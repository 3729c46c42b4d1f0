/*
 * String-valued editor binding whose choices are set from an enumerable or from a collection.
 */
using System.Collections.Generic;

public interface ITextList : IValueHolder<string>, IEditorBinding, IObservable
{
	void SetItems(IEnumerable<string> items);

	void SetItemCollection(ICollection<string> items);
}
