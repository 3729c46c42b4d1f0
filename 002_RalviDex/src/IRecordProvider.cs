/*
 * Returns QueryState entries for a given IUserEditor.
 */
using System.Collections.Generic;

internal interface IRecordProvider
{
	IEnumerable<QueryState> GetQueries(IUserEditor editor);
}
