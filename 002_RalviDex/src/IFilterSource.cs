/*
 * Builds a list of ScanState filters for a title and a handler.
 */
using System.Collections.Generic;

#nullable enable

internal interface IFilterSource2 {
    IList<ScanState> GetFilters( string title, ResultSetHandler handler );
}
