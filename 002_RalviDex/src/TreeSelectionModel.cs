/// <summary>
/// Keeps nodes whose GetPrevious() is null as documents, plus a current node and an array of
/// selected nodes, and reports changes to select handlers as a ServiceContext. UpdateDocument adds
/// such nodes in arrival order, or sorted by EntryOrderComparer when the host mode is On. On
/// removal it stores the node's neighbours as its last and first child, drops it, and lets
/// FindNextCurrent choose a successor. SetCurrent raises CurrentChanged unless the same non-null
/// node repeats. RaiseChanged hands hidden nodes sharing the current node's GetPrevious() to its
/// page items when there are several. Handlers are swapped with compare-exchange loops.
/// </summary>
internal sealed class TreeSelectionModel : IDocumentCollectionEditor {
    private TwHandler selectHandlers;
    private EntryHandler closeHandlers;
    private INodeBase current;
    private readonly System.Collections.Generic.List<INodeBase> documents;
    private INodeView owner;
    private INodeBase[] selection;

    public TreeSelectionModel() {
        documents = new System.Collections.Generic.List<INodeBase>();
        selection = new INodeBase[0];
    }

    public void SetOwner(INodeView owner) {
        this.owner = owner;
    }

    public void UpdateDocument(INodeBase node, ChangeKind kind) {
        INodeBase previous = null;
        MessageKind message;
        switch(kind) {
            case ChangeKind.Added:
                message = MessageKind.Added;
                if(node.GetPrevious() == null) {
                    documents.Add(node);
                    int position;
                    if(owner.Host().Host().GetMode() == ToggleMode.On) {
                        documents.Sort(new EntryOrderComparer());
                        position = documents.IndexOf(node);
                    } else {
                        position = documents.Count - 1;
                    }

                    previous = position > 0 ? documents[position - 1] : null;
                }

                break;
            case ChangeKind.Removed: {
                int index;
                if(node.GetPrevious() == null) {
                    index = documents.IndexOf(node);
                    node.SetLastChild(index > 0 ? documents[index - 1] : null);
                    node.SetFirstChild(index + 1 < documents.Count ? documents[index + 1] : null);
                    documents.Remove(node);
                }

                INodeBase next = FindNextCurrent(node);
                message = MessageKind.Removed;
                SetCurrent(next);
            }

            break;
            case ChangeKind.Changed: {
                INodeBase target = current != null && IsSibling(current, node) ? node : current;
                message = MessageKind.Changed;
                SetCurrent(target);
            }

            break;
            case ChangeKind.Refreshed:
                message = MessageKind.Refreshed;
                break;
            default:
                throw new System.ArgumentOutOfRangeException(StringLookup.GetString(-1399654748));
        }

        RaiseChanged(node, message, previous);
    }

    public void RemoveDocument(MenuNode node) {
        closeHandlers.Invoke(node);
    }

    public void ClearDocuments() {
        if(documents.Count != 0) {
            SetDocumentSelected(documents[0], true);
        }
    }

    public void SetDocuments(INodeBase[] nodes) {
        selection = nodes;
        RaiseChanged(null, MessageKind.SelectionChanged, null);
    }

    public System.Collections.Generic.IEnumerable<INodeBase> GetDocuments() {
        return documents;
    }

    public void SetDocumentSelected(INodeBase node, bool resetSelection) {
        if(resetSelection) {
            SetDocuments(new INodeBase[0]);
            RaiseChanged(null, MessageKind.SelectionReset, null);
        }

        SetCurrent(node);
    }

    public INodeBase GetCurrentDocument() {
        return current;
    }

    private void RaiseChanged(INodeBase node, MessageKind kind, INodeBase previous) {
        System.Collections.Generic.List<INodeBase> siblings;
        ItemList items = new ItemList();
        if(current != null) {
            items = current.GetItems();
            siblings = new System.Collections.Generic.List<INodeBase>();
            if(!current.IsVisible()) {
                siblings.Add(current);
            }

            foreach(INodeBase candidate in selection) {
                if(!candidate.IsVisible() && candidate.GetPrevious() == current.GetPrevious() && candidate != current) {
                    siblings.Add(candidate);
                }
            }

            if(siblings.Count > 1) {
                foreach(MenuNode item in items) {
                    (item as IPageCollectionBase)?.SetItems(siblings.ToArray());
                }
            }
        }

        selectHandlers.Invoke(new ServiceContext(node, kind, items, previous));
    }

    private INodeBase FindNextCurrent(INodeBase node) {
        if(current != null) {
            if(IsSibling(current, node) || node == current) {
                if(node.GetFirstChild() != null) {
                    return node.GetFirstChild();
                }

                if(node.GetLastChild() != null) {
                    return node.GetLastChild();
                }

                if(documents.Count == 0) {
                    return null;
                }

                return node.GetNext();
            }
        }

        return current;
    }

    private void SetCurrent(INodeBase node) {
        if(current == node && node != null) {
            return;
        }

        current = node;
        RaiseChanged(current, MessageKind.CurrentChanged, null);
    }

    private static bool IsSibling(INodeBase node, INodeBase other) {
        INodeBase before = node.GetPrevious();
        INodeBase after = node.GetNext();
        while(before != null || after != null) {
            if(before != null) {
                if(before == other) {
                    return true;
                }

                before = before.GetPrevious();
            }

            if(after != null) {
                if(after == other) {
                    return true;
                }

                after = after.GetNext();
            }
        }

        return false;
    }

    public void AddSelectHandler(TwHandler handler) {
        TwHandler observed = selectHandlers;
        TwHandler expected;
        do {
            expected = observed;
            TwHandler combined = (TwHandler)System.Delegate.Combine(expected, handler);
            observed = System.Threading.Interlocked.CompareExchange<TwHandler>(ref selectHandlers, combined, expected);
        } while(!object.ReferenceEquals(observed, expected));
    }

    public void RemoveSelectHandler(TwHandler handler) {
        TwHandler observed = selectHandlers;
        TwHandler expected;
        do {
            expected = observed;
            TwHandler remaining = (TwHandler)System.Delegate.Remove(expected, handler);
            observed = System.Threading.Interlocked.CompareExchange<TwHandler>(ref selectHandlers, remaining, expected);
        } while(!object.ReferenceEquals(observed, expected));
    }

    public void AddCloseHandler(EntryHandler handler) {
        EntryHandler observed = closeHandlers;
        EntryHandler expected;
        do {
            expected = observed;
            EntryHandler combined = (EntryHandler)System.Delegate.Combine(expected, handler);
            observed = System.Threading.Interlocked.CompareExchange<EntryHandler>(ref closeHandlers, combined, expected);
        } while(!object.ReferenceEquals(observed, expected));
    }

    public void RemoveCloseHandler(EntryHandler handler) {
        EntryHandler observed = closeHandlers;
        EntryHandler expected;
        do {
            expected = observed;
            EntryHandler remaining = (EntryHandler)System.Delegate.Remove(expected, handler);
            observed = System.Threading.Interlocked.CompareExchange<EntryHandler>(ref closeHandlers, remaining, expected);
        } while(!object.ReferenceEquals(observed, expected));
    }
}
