/*
 * Dialog that adds or edits a database and role pair. AddRole and EditRole fill the database list,
 * preset both fields, show the form modally and read the fields back only on OK. The role
 * drop-down is refilled each time it opens, from RolesLookup subscribers, for the currently chosen
 * database.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

internal partial class EditDbRoleForm : DialogForm {
	#region Fields

	/// <summary>
	/// Combined delegate of the RolesLookup subscribers; null when none are attached, which leaves
	/// the role drop-down unfilled.
	/// </summary>
	private RoleLookupCallback _roleListProvider;

	#endregion Fields

	#region Constructors (2) 

	public EditDbRoleForm() {
		this.InitializeComponent();
	}

	public EditDbRoleForm(IControlBinder controlBinder, Form owner)
		: base(controlBinder, owner) {
		this.InitializeComponent();
	}

	#endregion Constructors 

	#region Methods (5) 

	// Internal Methods (2) 

	internal DbRole AddRole(string[] databases, string defaultDatabase) {
		this.Text = @"Add Database Role";
		this.LoadLists(databases);
		this.edDatabase.Text = defaultDatabase;
		this.edRole.Properties.Items.Clear();
		this.edRole.Text = string.Empty;
		// Cancel or close returns null; OK returns a new DbRole built from the edited texts.
		return this.ShowDialog() != DialogResult.OK ? null : new DbRole(this.edDatabase.Text, this.edRole.Text);
	}

	internal bool EditRole(string[] databases, DbRole role) {
		this.Text = @"Edit Database Role";
		this.LoadLists(databases);
		this.edDatabase.Text = role.GetDatabase();
		this.edRole.Properties.Items.Clear();
		this.edRole.Text = role.GetDbRole();
		// The passed role is changed in place only on OK, so a cancelled edit leaves it untouched.
		if (this.ShowDialog() != DialogResult.OK) { return false; }
		role.SetDbRole(this.edRole.Text);
		role.SetDatabase(this.edDatabase.Text);
		return true;
	}

	private void LoadLists(string[] databases) {
		this.edDatabase.Properties.Items.Clear();
		this.edDatabase.Properties.Items.AddRange(databases);
	}

	private void edRole_QueryPopUp(object sender, CancelEventArgs e) {
		if (this._roleListProvider == null) { return; }
		string[] roles;
		// With several subscribers, the multicast call leaves roles holding the out value from the
		// last one invoked.
		this._roleListProvider(this.edDatabase.Text, out roles);
		this.edRole.Properties.Items.BeginUpdate();
		try {
			this.edRole.Properties.Items.Clear();
			this.edRole.Properties.Items.AddRange(roles);
		} finally {
			this.edRole.Properties.Items.EndUpdate();
		}
	}

	private void EditDbRoleForm_Shown(object sender, EventArgs e) {
		this.edDatabase.Focus();
		this.edDatabase.SelectAll();
	}

	#endregion Methods 

	#region Events (1) 

	internal event RoleLookupCallback RolesLookup {
		add { this._roleListProvider = (RoleLookupCallback)Delegate.Combine(this._roleListProvider, value); }
		remove { this._roleListProvider = (RoleLookupCallback)Delegate.Remove(this._roleListProvider, value); }
	}

	#endregion Events 
}
