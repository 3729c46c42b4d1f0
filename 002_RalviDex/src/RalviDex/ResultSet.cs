/*
 * Pairs a schema with rows. The constructor copies the given states into a new list, so later
 * changes to the source sequence do not reach it, but GetRows hands out that list itself.
 */
using System.Collections.Generic;
namespace RalviDex;
internal sealed class ResultSet
{
    private CollectionOptions3 schema;
    private IList<QueryState> rows;
    internal ResultSet(CollectionOptions3 options, IEnumerable<QueryState> states)
    {
        SetSchema(options);
        SetRows(new List<QueryState>(states));
    }
    internal CollectionOptions3 GetSchema()
    {
        return schema;
    }
    private void SetSchema(CollectionOptions3 value)
    {
        schema = value;
    }
    internal IList<QueryState> GetRows()
    {
        return rows;
    }
    private void SetRows(IList<QueryState> value)
    {
        rows = value;
    }
}
