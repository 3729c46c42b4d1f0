/*
 * One node of a tree built over BSON data. Each entry keeps its name, value, key, depth, kind and
 * a link to its parent entry, and later the tree-list row that displays it. Parent and kind are
 * fixed at construction; the other fields can change.
 */
using DevExpress.XtraTreeList.Nodes;
using MongoDB.Bson;

internal sealed class TreeNodeEntry
{
    private BsonValue value;

    private string key;

    private int depth;

    private string name;

    private readonly TreeNodeEntry parent;

    private TreeRowModel nodeKind;

    private TreeListNode treeNode;

    internal TreeNodeEntry(string entryName, BsonValue entryValue, string entryKey, TreeNodeEntry parentEntry, TreeRowModel kind, int entryDepth)
    {
        SetName(entryName);
        SetValue(entryValue);
        SetKey(entryKey);
        parent = parentEntry;
        SetNodeKind(kind);
        SetDepth(entryDepth);
    }

    internal BsonValue GetValue()
    {
        return value;
    }

    internal void SetValue(BsonValue newValue)
    {
        value = newValue;
    }

    internal string GetKey()
    {
        return key;
    }

    internal void SetKey(string newKey)
    {
        key = newKey;
    }

    internal bool IsArray()
    {
        return GetValue().IsBsonArray;
    }

    internal bool HasArrayParent()
    {
        // False for a root entry; true only when the parent's value is a BSON array.
        return GetParent() != null && GetParent().GetValue().IsBsonArray;
    }

    internal int GetDepth()
    {
        return depth;
    }

    internal void SetDepth(int newDepth)
    {
        depth = newDepth;
    }

    internal string GetName()
    {
        return name;
    }

    internal void SetName(string newName)
    {
        name = newName;
    }

    internal string GetPath()
    {
        string text = GetName();
        // Walks up to the root, putting each ancestor's name and a separator in front. For entries
        // named a, b and c from the root down, c's path is a, separator, b, separator, c.
        for (TreeNodeEntry entry = GetParent(); entry != null; entry = entry.GetParent())
        {
            text = entry.GetName() + StringLookup.GetString(-1399670158) + text;
        }
        return text;
    }

    internal TreeNodeEntry GetParent()
    {
        return parent;
    }

    internal TreeRowModel GetNodeKind()
    {
        return nodeKind;
    }

    private void SetNodeKind(TreeRowModel kind)
    {
        nodeKind = kind;
    }

    /// <summary>
    /// Null until SetTreeNode links the entry to its displayed row.
    /// </summary>
    internal TreeListNode GetTreeNode()
    {
        return treeNode;
    }

    internal void SetTreeNode(TreeListNode node)
    {
        treeNode = node;
    }
}
