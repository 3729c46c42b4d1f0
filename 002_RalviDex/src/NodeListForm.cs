/*
 * Fills a two-column tree with one unbound row per entry, under a title label. Each row holds a
 * name and an access text. Its icon index is picked by matching the entry's first value against
 * looked-up strings. The access column is hidden unless at least one entry has access text, and
 * the first row gets focus.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using System.Data;
using System.Text;
using MongoDB.Driver;
using Be.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraTreeList.Data;

/// <summary>
/// A panel that lists entries with icons in a tree under a title.
/// </summary>
internal sealed partial class NodeListForm : PlaceholderPanel, IImportService
{
    public NodeListForm()
    {
        this.InitializeComponent();
        // Removes the designer's sample row so the tree starts empty until LoadNodes runs.
        this.rolesTree.ClearNodes();
    }

    /// <summary>
    /// Shows the given entries in the tree under the given title.
    /// </summary>
    public void LoadNodes(string title, IEnumerable<ConnectionSettings4> roleHierarchy)
    {
        this.userGadged.Text = title;
        // Update and unbound load are opened together and closed in the finally block, so the tree
        // is left usable even if reading an entry throws.
        this.rolesTree.BeginUpdate();
        this.rolesTree.BeginUnboundLoad();
        try
        {
            this.rolesTree.ClearNodes();
            // Becomes true as soon as one entry has a non-empty third value; an empty sequence
            // leaves the access column hidden.
            bool isShowInherited = false;
            foreach (var role in roleHierarchy)
            {
                // Passing null data and a null parent appends a root-level row, whose cells are
                // then filled column by column.
                var node = this.rolesTree.AppendNode(null, null);
                node.SetValue(this.roleNameColumn, role.ReadSecondValue());
                node.SetValue(this.rolePriveledgeColumn, role.ReadThirdValue());
                // The same icon is used whether or not the row is selected.
                node.ImageIndex = node.SelectImageIndex = GetPriveledgeImageIndex(role.ReadFirstValue());
                if (role.ReadThirdValue() != string.Empty) isShowInherited = true;
            }
            this.rolePriveledgeColumn.Visible = isShowInherited;
            // Column widths are fitted after the access column's visibility is settled.
            this.rolesTree.BestFitColumns();

            // An empty list leaves no row focused.
            if (this.rolesTree.Nodes.Count > 0)
            {
                this.rolesTree.SetFocusedNode(this.rolesTree.Nodes[0]);
            }
        }
        finally
        {
            this.rolesTree.EndUnboundLoad();
            this.rolesTree.EndUpdate();
        }
    }

    /// <summary>
    /// Returns an index into the tree's image collection, checked in order so the first match wins.
    /// Two pairs of strings share the indexes 4 and 13, and any unmatched string gives -1, which
    /// shows no image.
    /// </summary>
    private static int GetPriveledgeImageIndex(string priveledgeState)
    {
        if (priveledgeState == StringLookup.GetString(-1399656961))
        {
            return 0;
        }

        if (priveledgeState == StringLookup.GetString(-1399657193))
        {
            return 1;
        }

        if (priveledgeState == StringLookup.GetString(-1399677319))
        {
            return 2;
        }

        if (priveledgeState == StringLookup.GetString(-1399657115))
        {
            return 3;
        }

        if (priveledgeState == StringLookup.GetString(-1399657168) || priveledgeState == StringLookup.GetString(-1399657105))
        {
            return 4;
        }

        if (priveledgeState == StringLookup.GetString(-1399657103))
        {
            return 5;
        }

        if (priveledgeState == StringLookup.GetString(-1399657190))
        {
            return 6;
        }

        if (priveledgeState == StringLookup.GetString(-1399657213))
        {
            return 7;
        }

        if (priveledgeState == StringLookup.GetString(-1399657145))
        {
            return 8;
        }

        if (priveledgeState == StringLookup.GetString(-1399657171))
        {
            return 9;
        }

        if (priveledgeState == StringLookup.GetString(-1399671437))
        {
            return 10;
        }

        if (priveledgeState == StringLookup.GetString(-1399657130))
        {
            return -1;
        }

        if (priveledgeState == StringLookup.GetString(-1399659873))
        {
            return 12;
        }

        if (priveledgeState == StringLookup.GetString(-1399659903) || priveledgeState == StringLookup.GetString(-1399677324))
        {
            return 13;
        }

        return -1;
    }
}
