/*
 * Declares a query editing widget that also handles database events. Callers set the page size,
 * read-only mode, columns, sort and range. It exposes editors for query, sort, filter, projection
 * and grouping, plus field and aggregate bindings.
 */
using System.Collections.Generic;

public interface IQueryEditor : IWidget, IDatabaseEvents
{
	void SetPageSize(int value);
	
	void SetReadOnly(bool value);
	
	void SetColumns(IEnumerable<string> value);

	void SetSort(int topIndex, string stateParameter);

	void SetSortOptions(int selectedIndex, string stateParameter, bool first, bool second);

	void SetRange(int start, int end);
	
	ICollectionWriter Scope { get; }
	
	ITextEdit Query { get; }
	
	ITextEdit Sort { get; }
	
	ITextEdit Filter { get; }
	
	ITextEdit Projection { get; }
	
	ITextEdit Grouping { get; }
	
	ICheckBinding Fields { get; }
	
	IEditorBinding Summary { get; }
	
	ICheckBinding Aggregates { get; }
}
