/*
 * A modal dialog that builds a role privilege from a resource and a set of checked actions. The
 * resource is chosen with three radio-style boxes: database/collection, cluster, or any resource.
 * On each call FillData rebuilds the database and action lists, the mode-specific code loads the
 * starting values, and UpdateState enables the database and collection editors only for the
 * database resource. Collection names are fetched through queryCollectionNames when that drop-down
 * opens. OK returns a newly built privilege, even when editing; Cancel returns null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Common = SolbeDex.MongoDB.Common;

public class EditPrivilegeForm : DialogForm
{
    private CollectionQueryHandler queryCollectionNames;

    private IContainer components = null;
    private LabelControl laCollection;
    public ComboBoxEdit edCollection;
    public ComboBoxEdit edDatabase;
    private LabelControl laDatabase;
    public CheckEdit cbDatabasePrivilege;
    public CheckEdit cbClusterResource;
    private LabelControl laActions;
    private CheckedListBoxControl cbActions;
    public CheckEdit cbAnyResource;

    public EditPrivilegeForm()
	{
		InitializeComponent();
	}

    public EditPrivilegeForm(IControlFactory factory, Form owner) : base(factory, owner)
	{
		InitializeComponent();
	    // Overrides the designer height of 264 for the action list. It applies only to this
	    // constructor; the parameterless one keeps the designer value.
	    cbActions.Size = new Size(cbActions.Size.Width, 279);
	}

    internal Common.RoleEditorPrivilege AddPrivilege(string[] databases, string[] actions, string databaseName)
    {
        Text = @"Add Privilege";

        FillData(databases, actions);
        edDatabase.Text = databaseName;
        edCollection.Text = string.Empty;

        // Called before ShowDialog so the editors' enabled state matches whichever resource box is
        // checked.
        UpdateState();

        if (ShowDialog() != DialogResult.OK) 
            return null;

        return CreateRoleEditorPrivilege();
    }

    internal Common.RoleEditorPrivilege EditPrivilege(string[] databases, string[] actions, Common.RoleEditorPrivilege privilege)
    {
        Text = @"Edit Privilege";

        FillData(databases, actions);
        // The three boxes share RadioGroupIndex 1, so checking one clears the others. Cluster and
        // any-resource privileges have no database or collection, so both editors are blanked.
        switch (privilege.RoleResource)
        {
            case Common.RoleEditorRoleResource.DbCollection:
                cbDatabasePrivilege.Checked = true;
                edDatabase.Text = privilege.Database;
                edCollection.Text = privilege.Collection;
                break;
            case Common.RoleEditorRoleResource.Cluster:
                cbClusterResource.Checked = true;
                edDatabase.Text = string.Empty;
                edCollection.Text = string.Empty;
                break;
            case Common.RoleEditorRoleResource.AnyResource:
                cbAnyResource.Checked = true;
                edDatabase.Text = string.Empty;
                edCollection.Text = string.Empty;
                break;
            default:
                // A resource kind other than the three handled here is rejected before the dialog
                // opens.
                throw new ArgumentOutOfRangeException();
        }

        // Each action of the privilege is looked up in the list FillData just built from actions,
        // so that list is expected to contain them.
        foreach (var a in privilege.Actions)
        {
            cbActions.Items[a].CheckState = System.Windows.Forms.CheckState.Checked;
        }

        UpdateState();

        if (ShowDialog() != DialogResult.OK)
            return null;

        return CreateRoleEditorPrivilege();
    }


    private void FillData(string[] databases, System.Collections.Generic.IEnumerable<string> actions)
    {
        edDatabase.Properties.Items.Clear();
        // The leading empty entry lets the user clear the database. edCollection_QueryPopUp then
        // skips the query.
        edDatabase.Properties.Items.Add("");
        edDatabase.Properties.Items.AddRange(databases);

        cbActions.Items.Clear();
        foreach (var a in actions)
        {
            // The action name serves as both value and description, so CreateRoleEditorPrivilege
            // can cast Value back to string.
            cbActions.Items.Add(a, a);
        }
    }

    private Common.RoleEditorPrivilege CreateRoleEditorPrivilege()
    {
        // The factory is chosen by the first checked box, in the order database, cluster, any. For
        // example, with cbClusterResource checked this calls CreateClusterPrivilege.
        var pr = cbDatabasePrivilege.Checked
                ? Common.RoleEditorPrivilege.CreateDbPrivilege(edDatabase.Text, edCollection.Text)
                : cbClusterResource.Checked
                      ? Common.RoleEditorPrivilege.CreateClusterPrivilege()
                      : cbAnyResource.Checked ? Common.RoleEditorPrivilege.CreateAnyPrivilege() : null;

        // Only fully checked items are copied, and they keep the list's order.
        foreach (CheckedListBoxItem item in cbActions.Items)
        {
            if (item.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                pr.Actions.Add((string) item.Value);
            }
        }

        return pr;
    }

    private void UpdateState()
    {
        // Only the database box drives enabling. Cluster and any-resource both disable the editors
        // because they leave it unchecked.
        laDatabase.Enabled = cbDatabasePrivilege.Checked;
        edDatabase.Enabled = cbDatabasePrivilege.Checked;
        laCollection.Enabled = cbDatabasePrivilege.Checked;
        edCollection.Enabled = cbDatabasePrivilege.Checked;
    }

    private void cbDatabasePrivilege_CheckedChanged(object sender, System.EventArgs e)
    {
        UpdateState();
    }

    /// <summary>
    /// cbAnyResource has no handler of its own. Switching to it from the database option still
    /// unchecks cbDatabasePrivilege, whose handler re-syncs the editors.
    /// </summary>
    private void cbClusterResource_CheckedChanged(object sender, System.EventArgs e)
    {
        UpdateState();
    }

    internal void AddCollectionQueryHandler(CollectionQueryHandler handler)
    {
        queryCollectionNames += handler;
    }

    internal void RemoveCollectionQueryHandler(CollectionQueryHandler handler)
    {
        queryCollectionNames -= handler;
    }

    /// <summary>
    /// The list is rebuilt on every open so it follows the current database. With no database
    /// chosen it stays empty instead of querying.
    /// </summary>
    private void edCollection_QueryPopUp(object sender, CancelEventArgs e)
    {
        var query = queryCollectionNames;
        if (query == null) return;

        // Batches the clear and refill. The finally block ends the update even if the query
        // throws.
        edCollection.Properties.Items.BeginUpdate();
        try
        {
            edCollection.Properties.Items.Clear();
            if (edDatabase.Text != string.Empty)
            {
                string[] names;
                query(edDatabase.Text, out names);
                edCollection.Properties.Items.AddRange(names);
            }
        }
        finally
        {
            edCollection.Properties.Items.EndUpdate();
        }
    }

    /// <summary>
    /// When editing a database privilege, focus goes to the filled collection. Otherwise it goes to
    /// the enabled database editor, or for cluster and any-resource privileges to the action list.
    /// </summary>
    private void EditPrivilegeForm_Shown(object sender, System.EventArgs e)
    {
        if (edCollection.Enabled && edCollection.Text != string.Empty)
        {
            edCollection.Focus();
            edCollection.SelectAll();
        }
        else if (edDatabase.Enabled)
        {
            edDatabase.Focus();
            edDatabase.SelectAll();
        }
        else
        {
            cbActions.Focus();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.laCollection = new DevExpress.XtraEditors.LabelControl();
        this.edCollection = new DevExpress.XtraEditors.ComboBoxEdit();
        this.edDatabase = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laDatabase = new DevExpress.XtraEditors.LabelControl();
        this.cbDatabasePrivilege = new DevExpress.XtraEditors.CheckEdit();
        this.cbClusterResource = new DevExpress.XtraEditors.CheckEdit();
        this.laActions = new DevExpress.XtraEditors.LabelControl();
        this.cbActions = new DevExpress.XtraEditors.CheckedListBoxControl();
        this.cbAnyResource = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edCollection.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDatabase.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbDatabasePrivilege.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbClusterResource.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbActions)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbAnyResource.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        this.paButtons.Location = new System.Drawing.Point(0, 456);
        this.paButtons.Size = new System.Drawing.Size(758, 50);
        // 
        // paMain
        // 
        this.paMain.Controls.Add(this.cbAnyResource);
        this.paMain.Controls.Add(this.laActions);
        this.paMain.Controls.Add(this.cbActions);
        this.paMain.Controls.Add(this.cbClusterResource);
        this.paMain.Controls.Add(this.cbDatabasePrivilege);
        this.paMain.Controls.Add(this.edDatabase);
        this.paMain.Controls.Add(this.laDatabase);
        this.paMain.Controls.Add(this.edCollection);
        this.paMain.Controls.Add(this.laCollection);
        this.paMain.Size = new System.Drawing.Size(758, 456);
        // 
        // bOk
        // 
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.bOk.Location = new System.Drawing.Point(1775, 15);
        // 
        // bCancel
        // 
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(1856, 15);
        // 
        // laCollection
        // 
        this.laCollection.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laCollection.Location = new System.Drawing.Point(32, 76);
        this.laCollection.Name = "laCollection";
        this.laCollection.Size = new System.Drawing.Size(55, 16);
        this.laCollection.TabIndex = 0;
        this.laCollection.Text = "Collection";
        // 
        // edCollection
        // 
        this.edCollection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.edCollection.EditValue = "";
        this.edCollection.Location = new System.Drawing.Point(113, 73);
        this.edCollection.Margin = new System.Windows.Forms.Padding(4);
        this.edCollection.Name = "edCollection";
        this.edCollection.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edCollection.Properties.Appearance.Options.UseFont = true;
        this.edCollection.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edCollection.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edCollection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edCollection.Size = new System.Drawing.Size(367, 23);
        this.edCollection.TabIndex = 2;
        this.edCollection.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.edCollection_QueryPopUp);
        // 
        // edDatabase
        // 
        this.edDatabase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.edDatabase.EditValue = "";
        this.edDatabase.Location = new System.Drawing.Point(113, 42);
        this.edDatabase.Margin = new System.Windows.Forms.Padding(4);
        this.edDatabase.Name = "edDatabase";
        this.edDatabase.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDatabase.Properties.Appearance.Options.UseFont = true;
        this.edDatabase.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDatabase.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edDatabase.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edDatabase.Size = new System.Drawing.Size(367, 23);
        this.edDatabase.TabIndex = 1;
        // 
        // laDatabase
        // 
        this.laDatabase.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laDatabase.Location = new System.Drawing.Point(32, 45);
        this.laDatabase.Name = "laDatabase";
        this.laDatabase.Size = new System.Drawing.Size(53, 16);
        this.laDatabase.TabIndex = 3;
        this.laDatabase.Text = "Database";
        // 
        // cbDatabasePrivilege
        // 
        this.cbDatabasePrivilege.EditValue = true;
        this.cbDatabasePrivilege.Location = new System.Drawing.Point(12, 14);
        this.cbDatabasePrivilege.Name = "cbDatabasePrivilege";
        this.cbDatabasePrivilege.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.cbDatabasePrivilege.Properties.Appearance.Options.UseFont = true;
        this.cbDatabasePrivilege.Properties.Caption = "Database and/or collection resource";
        this.cbDatabasePrivilege.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        this.cbDatabasePrivilege.Properties.RadioGroupIndex = 1;
        this.cbDatabasePrivilege.Size = new System.Drawing.Size(236, 21);
        this.cbDatabasePrivilege.TabIndex = 0;
        this.cbDatabasePrivilege.CheckedChanged += new System.EventHandler(this.cbDatabasePrivilege_CheckedChanged);
        // 
        // cbClusterResource
        // 
        this.cbClusterResource.Location = new System.Drawing.Point(12, 103);
        this.cbClusterResource.Name = "cbClusterResource";
        this.cbClusterResource.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.cbClusterResource.Properties.Appearance.Options.UseFont = true;
        this.cbClusterResource.Properties.Caption = "Cluster resource";
        this.cbClusterResource.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        this.cbClusterResource.Properties.RadioGroupIndex = 1;
        this.cbClusterResource.Size = new System.Drawing.Size(236, 21);
        this.cbClusterResource.TabIndex = 3;
        this.cbClusterResource.TabStop = false;
        this.cbClusterResource.CheckedChanged += new System.EventHandler(this.cbClusterResource_CheckedChanged);
        // 
        // laActions
        // 
        this.laActions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laActions.Location = new System.Drawing.Point(14, 157);
        this.laActions.Name = "laActions";
        this.laActions.Size = new System.Drawing.Size(41, 16);
        this.laActions.TabIndex = 14;
        this.laActions.Text = "Actions";
        // 
        // cbActions
        // 
        this.cbActions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.cbActions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.cbActions.Appearance.Options.UseFont = true;
        this.cbActions.HotTrackItems = true;
        this.cbActions.Location = new System.Drawing.Point(12, 179);
        this.cbActions.MultiColumn = true;
        this.cbActions.Name = "cbActions";
        this.cbActions.Size = new System.Drawing.Size(734, 264);
        this.cbActions.TabIndex = 5;
        // 
        // cbAnyResource
        // 
        this.cbAnyResource.Location = new System.Drawing.Point(12, 130);
        this.cbAnyResource.Name = "cbAnyResource";
        this.cbAnyResource.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.cbAnyResource.Properties.Appearance.Options.UseFont = true;
        this.cbAnyResource.Properties.Caption = "Any resource";
        this.cbAnyResource.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        this.cbAnyResource.Properties.RadioGroupIndex = 1;
        this.cbAnyResource.Size = new System.Drawing.Size(236, 21);
        this.cbAnyResource.TabIndex = 4;
        this.cbAnyResource.TabStop = false;
        // 
        // EditPrivilegeForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.CancelButton = this.bCancel;
        this.ClientSize = new System.Drawing.Size(758, 506);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        this.Name = "EditPrivilegeForm";
        this.Text = "Add Privilege";
        this.Shown += new System.EventHandler(this.EditPrivilegeForm_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        this.paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edCollection.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDatabase.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbDatabasePrivilege.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbClusterResource.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbActions)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbAnyResource.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
