/*
 * Extends IGroupedItems with loading from an IServer, plus getters for column names and for brush,
 * int and bool styling values.
 */
using System.Collections.Generic;

internal interface IColumnStyle : IGroupedItems
{
	void LoadFrom(IServer entity);

	IEnumerable<string> Columns();

	ColorBrush Filter();

	ColorBrush Sort();

	IntValue Brush();

	BoolSetting Font();

	IntValue Pen();
}
