/*
 * Implements the document tree as an ordered list of open nodes with one current node, plus a
 * recent list of at most 15 CommandResults. A released node's result goes to the front of the
 * recent list, replacing an equivalent one and keeping its active flag, and active results are
 * sorted ahead. Changing the current node raises the current-changed handlers, and recent-list
 * changes raise the results-changed handlers. The constructor stores itself in a static field, so
 * the last one built is the one kept.
 */
using System;
using System.Collections.Generic;
using System.Threading;
namespace RalviDex;
internal sealed class PlaybackQueue : IDocumentTree
{
    private readonly StateNotifier stateNotifier;
    private CancelHandler2 currentChanged;
    private PageStartHandler resultsChanged;
    private readonly List<IDataNode> nodes;
    private IDataNode currentNode;
    private readonly List<CommandResult> results;
    private static PlaybackQueue instance;
    public PlaybackQueue()
    {
        instance = this;
        nodes = new List<IDataNode>();
        results = new List<CommandResult>();
        // The notifier's action calls IsActive on every node except the current one, from last to
        // first.
        stateNotifier = new StateNotifier(delegate
        {
            for (int index = nodes.Count - 1; index >= 0; index--)
            {
                if (nodes[index] != currentNode)
                {
                    nodes[index].IsActive();
                }
            }
        });
    }
    public void AddNode(IDataNode node)
    {
        nodes.Add(node);
        node.AddValidation(OnNodeReleased);
    }
    public void RemoveNode(IDataNode node)
    {
        // The index is taken before removal, so afterwards it points at the following node. Only
        // removing the current node changes it: with A, B, C and B current, removing B makes C
        // current. Removing the last node picks the new last one, and with none left the current
        // node is null.
        int index = nodes.IndexOf(node);
        nodes.Remove(node);
        if (node == currentNode)
        {
            if (index >= nodes.Count)
            {
                index = ((nodes.Count != 0) ? (nodes.Count - 1) : (-1));
            }
            SetParentNode((index != -1) ? nodes[index] : null);
        }
    }
    /// <summary>
    /// Steps the current node one place back, wrapping from first to last: with A, B, C and A
    /// current, C becomes current. Nothing happens with no current node, fewer than two nodes, or a
    /// current node not in the list.
    /// </summary>
    public void SortNodes()
    {
        if (currentNode == null || nodes.Count < 2)
        {
            return;
        }
        int index = nodes.IndexOf(currentNode);
        if (index != -1)
        {
            if (index > 0)
            {
                index--;
            }
            else
            {
                index = nodes.Count - 1;
            }
            SetParentNode(nodes[index]);
        }
    }
    /// <summary>
    /// Like SortNodes, but one step forward and wrapping from last to first: with C current in A,
    /// B, C, A becomes current.
    /// </summary>
    public void ClearNodes()
    {
        if (currentNode == null || nodes.Count < 2)
        {
            return;
        }
        int index = nodes.IndexOf(currentNode);
        if (index != -1)
        {
            if (index < nodes.Count - 1)
            {
                index++;
            }
            else
            {
                index = 0;
            }
            SetParentNode(nodes[index]);
        }
    }
    public void RebuildTree()
    {
        for (int index = nodes.Count - 1; index >= 0; index--)
        {
            nodes[index].IsActive();
        }
    }
    public void SetRootNode(IDataNode node)
    {
        node.IsActive();
    }
    public void AddFieldValue(CommandResult result)
    {
        // Removes the first stored equivalent of the given result. With no match, Find gives null,
        // Remove leaves the list as it is, and the handlers are still raised.
        CommandResult item = results.Find((CommandResult elem) => elem.IsEquivalentTo(result));
        results.Remove(item);
        resultsChanged?.Invoke();
    }
    public void RenameNode(string oldName, string newName)
    {
        foreach (CommandResult item in results)
        {
            item.Apply(oldName, newName);
        }
        resultsChanged?.Invoke();
    }
    public void TogglePin(CommandResult result)
    {
        // An equivalent result must already be stored. If it becomes active it is moved to the
        // very front; if it becomes inactive it only falls behind the active ones.
        CommandResult match = results.Find((CommandResult elem) => elem.IsEquivalentTo(result));
        match.SetActive(!match.IsActive());
        SortResults(match.IsActive() ? match : null);
        resultsChanged?.Invoke();
    }
    private void SortResults(CommandResult first)
    {
        // Comparing right to left sorts in descending order, so active (true) results come first.
        // List.Sort is not stable, so order within each group may change.
        results.Sort((CommandResult left, CommandResult right) => right.IsActive().CompareTo(left.IsActive()));
        if (first != null)
        {
            results.Remove(first);
            results.Insert(0, first);
        }
    }
    /// <summary>
    /// A node without a result is only unhooked. Otherwise its result is inserted first and takes
    /// the active flag of the equivalent result it replaces. The list is then cut to 15 from the
    /// end before sorting, so a 16th new result drops the last stored one.
    /// </summary>
    private void OnNodeReleased(IDataNode node)
    {
        node.RemoveValidation(OnNodeReleased);
        CommandResult result = node.GetResult();
        if (result == null)
        {
            return;
        }
        CommandResult existing = results.Find((CommandResult elem) => elem.IsEquivalentTo(result));
        if (existing != null)
        {
            result.SetActive(existing.IsActive());
            results.Remove(existing);
        }
        results.Insert(0, result);
        while (results.Count > 15)
        {
            results.RemoveAt(results.Count - 1);
        }
        SortResults(null);
        resultsChanged?.Invoke();
    }
    public StateNotifier GetNodeCount()
    {
        return stateNotifier;
    }
    public IDataNode GetParentNode()
    {
        return currentNode;
    }
    /// <summary>
    /// Handlers are raised even when the node is the same as before.
    /// </summary>
    public void SetParentNode(IDataNode node)
    {
        currentNode = node;
        currentChanged?.Invoke();
    }
    /// <summary>
    /// ToArray returns a copy, so changes to the returned array do not reach the stored list.
    /// </summary>
    public IDataNode[] GetChildNodes()
    {
        return nodes.ToArray();
    }
    public CommandResult[] GetFieldValues()
    {
        return results.ToArray();
    }
    /// <summary>
    /// Replaces and sorts the stored results but raises no handler.
    /// </summary>
    public void SetFieldValues(CommandResult[] values)
    {
        results.Clear();
        results.AddRange(values);
        SortResults(null);
    }
    /// <summary>
    /// Lock-free add: combine the handler with the current delegate, then retry if another thread
    /// swapped the field in between.
    /// </summary>
    public void AddColumnMap(CancelHandler2 handler)
    {
        CancelHandler2 current = currentChanged;
        CancelHandler2 previous;
        do
        {
            previous = current;
            CancelHandler2 value = (CancelHandler2)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref currentChanged, value, previous);
        }
        while (current != previous);
    }
    public void RemoveColumnMap(CancelHandler2 handler)
    {
        CancelHandler2 current = currentChanged;
        CancelHandler2 previous;
        do
        {
            previous = current;
            CancelHandler2 value = (CancelHandler2)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref currentChanged, value, previous);
        }
        while (current != previous);
    }
    /// <summary>
    /// Same compare-and-swap loop, used for the results-changed handlers.
    /// </summary>
    public void AddRowFilter(PageStartHandler handler)
    {
        PageStartHandler current = resultsChanged;
        PageStartHandler previous;
        do
        {
            previous = current;
            PageStartHandler value = (PageStartHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref resultsChanged, value, previous);
        }
        while (current != previous);
    }
    public void RemoveRowFilter(PageStartHandler handler)
    {
        PageStartHandler current = resultsChanged;
        PageStartHandler previous;
        do
        {
            previous = current;
            PageStartHandler value = (PageStartHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref resultsChanged, value, previous);
        }
        while (current != previous);
    }
}
