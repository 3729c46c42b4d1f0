/*
 * String-valued editor that also takes its item list as any string sequence.
 */
using System.Collections.Generic;

public interface IComboEdit : IValueHolder<string>, IEditorBinding, IObservable
{
	void SetComboItems(IEnumerable<string> items);
}
