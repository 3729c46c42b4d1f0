/*
 * Widget and record set that takes a row count, a keyword list and progress bars keyed by id. It
 * hands out a batch writer plus the column, check and text bindings for its controls.
 */
using System.Collections.Generic;

internal interface IChartSeries : IWidget, IRecordSet
{
	void UpdateRowsCount(int rowsCount);

	void ShowDocumentView(bool visible);

	void SetKeywords(IEnumerable<string> keywords);

	void AddProgressBar(int id, string caption);

	void SetBarMessage(int id, string message, bool isError, bool done);

	IBatchWriter DataEditor();

	IColumnView AbortBinding();

	IColumnView ExplainMenuBinding();

	IColumnView QueryPlannerBinding();

	IColumnView ExecutionStatsBinding();

	IColumnView AllPlansBinding();

	ICheckBinding SaveToFileBinding();

	ITextBinding FileNameBinding();

	ICheckBinding ReplaceFileBinding();
}
