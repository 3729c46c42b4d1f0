/// <summary>
/// Holds one BSON document with its position, the tree node and data row that show it, a span of
/// rows and a nesting level that starts at 1.
/// </summary>
internal sealed class TreeRowModel
{
    private MongoDB.Bson.BsonDocument _Document;
    /// <summary>
    /// Set only in the constructor, since SetIndex is private.
    /// </summary>
    private int _Index;
    /// <summary>
    /// Null until SetTreeNode runs; the same holds for the data row.
    /// </summary>
    private DevExpress.XtraTreeList.Nodes.TreeListNode _TreeNode;
    private System.Data.DataRow _DataRow;
    /// <summary>
    /// First row and row count are 0 until set.
    /// </summary>
    private int _FirstRow;
    private int _RowCount;
    private int _Level;

    internal TreeRowModel(MongoDB.Bson.BsonDocument document, int index)
    {
        SetDocument(document);
        SetIndex(index);
        SetLevel(1);
    }

    internal MongoDB.Bson.BsonDocument GetDocument()
    {
        return _Document;
    }

    internal void SetDocument(MongoDB.Bson.BsonDocument document)
    {
        _Document = document;
    }

    internal int GetIndex()
    {
        return _Index;
    }

    private void SetIndex(int index)
    {
        _Index = index;
    }

    internal MongoDB.Bson.BsonValue FindValue()
    {
        MongoDB.Bson.BsonValue value;
        // Only a missing field yields null; a field holding BSON null comes back as a BsonValue.
        if (!GetDocument().TryGetValue(StringLookup.GetString(-1399715747), out value))
        {
            return null;
        }
        return value;
    }

    internal DevExpress.XtraTreeList.Nodes.TreeListNode GetTreeNode()
    {
        return _TreeNode;
    }

    internal void SetTreeNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
    {
        _TreeNode = node;
    }

    internal System.Data.DataRow GetDataRow()
    {
        return _DataRow;
    }

    internal void SetDataRow(System.Data.DataRow row)
    {
        _DataRow = row;
    }

    internal int GetFirstRow()
    {
        return _FirstRow;
    }

    internal void SetFirstRow(int firstRow)
    {
        _FirstRow = firstRow;
    }

    internal int GetRowCount()
    {
        return _RowCount;
    }

    internal void SetRowCount(int rowCount)
    {
        _RowCount = rowCount;
    }

    internal int GetLastRow()
    {
        // The span is inclusive: first row 5 with count 3 gives 5+3-1 = 7, covering rows 5 to 7; a
        // count of 0 gives 4.
        return GetFirstRow() + GetRowCount() - 1;
    }

    internal int GetLevel()
    {
        return _Level;
    }

    internal void SetLevel(int level)
    {
        _Level = level;
    }

    internal bool HasValue()
    {
        // Uses the same key as FindValue, so this is true even when the field holds BSON null.
        return GetDocument().Contains(StringLookup.GetString(-1399715747));
    }
}
