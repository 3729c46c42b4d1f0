/*
 * Dialog that adds or edits a privilege, made of a resource choice among three radio check boxes
 * (database/collection, cluster, any resource) and a checked list of actions. AddPrivilege and
 * EditPrivilege load the database and action lists, preset the controls, show the form modally
 * and, on OK, build a new Privilege through CreatePrivilege; cancel returns null. The database and
 * collection fields are enabled only while the database/collection option is checked. The
 * collection drop-down is filled on opening from CollectionsLookup subscribers for the selected
 * database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

internal partial class EditPrivilegeForm : DialogForm {
	#region Fields

	/// <summary>
	/// Combined CollectionsLookup subscribers; while null, the collection drop-down is not
	/// refilled.
	/// </summary>
	private CollectionsLookup _collectionListProvider;

	#endregion Fields

	#region Constructors (2) 

	public EditPrivilegeForm() {
		this.InitializeComponent();
	}

	public EditPrivilegeForm(IControlBinder controlBinder, Form owner)
		: base(controlBinder, owner) {
		this.InitializeComponent();
		// Replaces the designer height of the action list (264) with 279 and keeps its width; only
		// this constructor does so.
		this.cbActions.Size = new System.Drawing.Size(this.cbActions.Size.Width, 279);
	}

	#endregion Constructors 

	#region Methods (9) 

	// Internal Methods (2) 

	internal Privilege AddPrivilege(string[] databases, string[] selectableActions, string defaultDatabase) {
		this.Text = @"Add Privilege";
		this.LoadLists(databases, selectableActions);
		this.edDatabase.Text = defaultDatabase;
		this.edCollection.Text = string.Empty;
		this.UpdateEnabledProperties();
		if (this.ShowDialog() != DialogResult.OK) { return null; }
		return this.CreatePrivilege();
	}

	internal Privilege EditPrivilege(string[] databases, string[] selectableActions, Privilege privilege) {
		this.Text = @"Edit Privilege";
		this.LoadLists(databases, selectableActions);
		// Checks the radio that matches the stored resource kind; an unknown kind throws before
		// the dialog is shown.
		switch (privilege.GetResourceKind()) {
			case PrivilegeResourceType.Collection:
				this.cbDatabasePrivilege.Checked = true;
				this.edDatabase.Text = privilege.GetDatabase();
				this.edCollection.Text = privilege.GetCollection();
				break;
			case PrivilegeResourceType.Cluster:
				this.cbClusterResource.Checked = true;
				this.edDatabase.Text = string.Empty;
				this.edCollection.Text = string.Empty;
				break;
			case PrivilegeResourceType.AnyResource:
				this.cbAnyResource.Checked = true;
				this.edDatabase.Text = string.Empty;
				this.edCollection.Text = string.Empty;
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}
		// Each stored action is looked up by its value in the list loaded above and marked
		// checked.
		foreach (string action in privilege.GetActions()) {
			this.cbActions.Items[action].CheckState = CheckState.Checked;
		}
		this.UpdateEnabledProperties();
		if (this.ShowDialog() != DialogResult.OK) { return null; }
		// Editing returns a new Privilege instead of updating the one passed in.
		return this.CreatePrivilege();
	}

	private void LoadLists(string[] databases, IEnumerable<string> selectableActions) {
		this.edDatabase.Properties.Items.Clear();
		// The leading empty entry lets the user choose no database, and with no database the
		// collection drop-down stays empty.
		this.edDatabase.Properties.Items.Add(string.Empty);
		this.edDatabase.Properties.Items.AddRange(databases);
		this.cbActions.Items.Clear();
		foreach (string action in selectableActions) {
			this.cbActions.Items.Add(action, action);
		}
	}

	private Privilege CreatePrivilege() {
		Privilege privilege;
		if (this.cbDatabasePrivilege.Checked) {
			privilege = Privilege.CollectionResource(this.edDatabase.Text, this.edCollection.Text);
		} else if (this.cbClusterResource.Checked) {
			privilege = Privilege.ClusterResource();
		} else if (this.cbAnyResource.Checked) {
			privilege = Privilege.AnyResource();
		} else {
			privilege = null;
		}
		// Only checked actions are added, in list order.
		foreach (CheckedListBoxItem item in this.cbActions.Items) {
			if (item.CheckState == CheckState.Checked) { privilege.GetActions().Add((string)item.Value); }
		}
		return privilege;
	}

	private void UpdateEnabledProperties() {
		this.laDatabase.Enabled = this.cbDatabasePrivilege.Checked;
		this.edDatabase.Enabled = this.cbDatabasePrivilege.Checked;
		this.laCollection.Enabled = this.cbDatabasePrivilege.Checked;
		this.edCollection.Enabled = this.cbDatabasePrivilege.Checked;
	}

	private void cbDatabasePrivilege_CheckedChanged(object sender, EventArgs e) { this.UpdateEnabledProperties(); }

	private void cbClusterResource_CheckedChanged(object sender, EventArgs e) { this.UpdateEnabledProperties(); }

	private void edCollection_QueryPopUp(object sender, CancelEventArgs e) {
		if (this._collectionListProvider == null) { return; }
		this.edCollection.Properties.Items.BeginUpdate();
		try {
			this.edCollection.Properties.Items.Clear();
			// With no database selected, the list stays cleared and no subscriber is called.
			if (this.edDatabase.Text != string.Empty) {
				string[] collections;
				this._collectionListProvider(this.edDatabase.Text, out collections);
				this.edCollection.Properties.Items.AddRange(collections);
			}
		} finally {
			this.edCollection.Properties.Items.EndUpdate();
		}
	}

	private void EditPrivilegeForm_Shown(object sender, EventArgs e) {
		// Focus goes to the collection when it is enabled and already filled, as when editing a
		// collection privilege; otherwise to the database when enabled; otherwise to the action
		// list.
		if (this.edCollection.Enabled && this.edCollection.Text != string.Empty) {
			this.edCollection.Focus();
			this.edCollection.SelectAll();
		} else if (this.edDatabase.Enabled) {
			this.edDatabase.Focus();
			this.edDatabase.SelectAll();
		} else {
			this.cbActions.Focus();
		}
	}

	#endregion Methods 

	#region Events (1) 

	internal event CollectionsLookup CollectionsLookup {
		add { this._collectionListProvider = (CollectionsLookup)Delegate.Combine(this._collectionListProvider, value); }
		remove { this._collectionListProvider = (CollectionsLookup)Delegate.Remove(this._collectionListProvider, value); }
	}

	#endregion Events 
}
