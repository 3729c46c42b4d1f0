/*
 * Shows per-namespace total, read and write figures in a tree list that is refreshed in place, and
 * ties the options controls to bindings made by the context. AddRange merges each batch: it reuses
 * the row whose ns matches, or else appends one, and stamps each touched row with a fresh Guid. It
 * then deletes every row not stamped in that pass. The four accessors return the bindings built in
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

internal partial class MongoTopToolForm : ConsoleToolBaseForm, ITimedOperation, IReportView, IWidget {
    readonly ICheckBinding locksBinding;
    readonly INumericBinding autoRefreshBinding;
    readonly ITaggable namespaceBinding;
    readonly IControlBinding lastRefreshBinding;
    int startedAtMs;

    public MongoTopToolForm() {
        InitializeComponent();
    }

    public MongoTopToolForm(IControlBinder context)
        : base(context) {

        InitializeComponent();

        paOutput.Dock = DockStyle.Bottom;
        spDelim.Dock = DockStyle.Bottom;
        paOptions.Dock = DockStyle.Fill;

        // The locks check box is bound with no label, so null is passed.
        locksBinding = context.CreateLiveRefreshControl(edLocks, null);
        autoRefreshBinding = context.CreateAutoRefreshControl(edAutoRefreshInterval, laAutoRefreshInterval);
        namespaceBinding = context.CreateItemsControl(edNamespace, laNamespaces);
        lastRefreshBinding = context.CreateLastRefreshControl(laLastRefreshHint);
    }

    public void AddRange(IEnumerable<NamespaceStats> data) {
        tlItems.BeginUpdate();
        tlItems.BeginUnboundLoad();

        try {
            // One Guid per call marks the rows refreshed in this pass, so stale rows can be found
            // afterwards without a separate set.
            var newUnboundNodeFilter = Guid.NewGuid();
            foreach (var item in data) {
                TreeListNode parentForRootNode = FindVisitRootNode(item.Namespace);
                if (parentForRootNode == null) {
                    parentForRootNode = tlItems.AppendNode(null, null);
                }

                PopulateTreeNode(parentForRootNode, item, newUnboundNodeFilter);
            }

            // Walks backward so that deleting a node does not shift the nodes still to visit.
            // Example: rows a and b, then batch b and c; b is restamped, c is appended, and a
            // keeps its old Guid and is removed.
            for (int i = tlItems.Nodes.Count - 1; i >= 0; i--) {
                var node = tlItems.Nodes[i];
                if ((Guid)node.Tag != newUnboundNodeFilter) {
                    tlItems.DeleteNode(node);
                }
            }
        }
        finally {
            // Runs even if enumerating data throws, so the update suspension is always ended.
            tlItems.EndUnboundLoad();
            tlItems.EndUpdate();
        }
    }

    protected override Image GetIconImage() {
        return ImageResources2.GetMongotopIcon();
    }

    void PopulateTreeNode(TreeListNode treeListNode, NamespaceStats item, Guid newNodeFilter) {
        treeListNode.SetValue(tlcNs, item.Namespace);
        treeListNode.SetValue(tlcTotal, item.Total);
        treeListNode.SetValue(tlcRead, item.Read);
        treeListNode.SetValue(tlcWrite, item.Write);
        treeListNode.Tag = newNodeFilter;
    }

    /// <summary>
    /// Scans top-level nodes only, comparing ns with ordinal string equality. Null means no match,
    /// and AddRange then appends a row. A namespace repeated in one batch overwrites the same row.
    /// </summary>
    TreeListNode FindVisitRootNode(string Ns) {
        foreach (TreeListNode child in tlItems.Nodes) {
            if ((string)child.GetValue(tlcNs) == Ns)
                return child;
        }

        return null;
    }

    public ICheckBinding Header() => locksBinding;

    public INumericBinding Footer() => autoRefreshBinding;

    public ITaggable Body() => namespaceBinding;

    public IControlBinding Sidebar() => lastRefreshBinding;
}
