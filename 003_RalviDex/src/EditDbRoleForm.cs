/*
 * A modal dialog that picks a database and a role name, either to create a RoleEditorDBRole or to
 * change an existing one in place. The caller supplies the database list on each call. Role
 * suggestions are fetched lazily through queryRoles each time the role drop-down opens, using the
 * database currently selected.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using SolbeDex.MongoDB.Common;

public partial class EditDbRoleForm : DialogForm
{
    /// <summary>
    /// A multicast delegate, filled only through AddRoleQueryHandler and RemoveRoleQueryHandler. It
    /// stays null while no handler is attached.
    /// </summary>
    private GetOptionsHandler queryRoles;

    public EditDbRoleForm()
	{
		InitializeComponent();
	}

	public EditDbRoleForm(IControlFactory factory, Form owner) : base(factory, owner)
	{
		InitializeComponent();
	}

    internal RoleEditorDBRole AddDbRole(string[] databases, string database)
    {
        Text = @"Add Database Role";

        FillDatabases(databases);
        edDatabase.Text = database;
        edRole.Properties.Items.Clear();
        edRole.Text = string.Empty;

        // On Cancel the caller gets null and no role is created.
        if (ShowDialog() != DialogResult.OK)
            return null;

        return new RoleEditorDBRole(edDatabase.Text, edRole.Text);
    }

    internal bool EditDbRole(string[] databases, RoleEditorDBRole role)
    {
        Text = @"Edit Database Role";

        FillDatabases(databases);
        edDatabase.Text = role.Database;
        // Cleared so suggestions from an earlier use of the dialog don't show before the drop-down
        // refills them.
        edRole.Properties.Items.Clear();
        edRole.Text = role.DbRole;

        // On Cancel the passed role is left untouched.
        if (ShowDialog() != DialogResult.OK) 
            return false;

        role.DbRole = edRole.Text;
        role.Database = edDatabase.Text;
        return true;
    }

    private void FillDatabases(string[] databases)
    {
        edDatabase.Properties.Items.Clear();
        edDatabase.Properties.Items.AddRange(databases);
    }

    internal void AddRoleQueryHandler(GetOptionsHandler handler)
    {
        queryRoles += handler;
    }

    internal void RemoveRoleQueryHandler(GetOptionsHandler handler)
    {
        queryRoles -= handler;
    }

    private void edRole_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // The field is copied to a local before the null check, so the checked value is the one
        // invoked.
        var query = queryRoles;
        if (query == null) return;

        string[] roles;
        // With several handlers attached, each writes the same out variable, so only the last
        // handler's list is used.
        query(edDatabase.Text, out roles);


        edRole.Properties.Items.BeginUpdate();
        try
        {
            edRole.Properties.Items.Clear();
            edRole.Properties.Items.AddRange(roles);
        }
        finally
        {
            edRole.Properties.Items.EndUpdate();
        }
    }

    private void EditDbRoleForm_Shown(object sender, EventArgs e)
    {
        edDatabase.Focus();
        edDatabase.SelectAll();
    }
}
