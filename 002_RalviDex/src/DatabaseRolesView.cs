/*
 * A Windows Forms user control for per-database role assignment. A tree list shows one row per
 * database name, with that database's roles as sorted, space-joined text. SetUserRoles builds the
 * rows, and SetDatabaseRoles later fills the role column by matching names. A second tab holds
 * checkboxes built by SetAssignableDatabases, which UserRolesList reads and sets. The shared
 * counter m_ignoreCheckedChanged suppresses the roles-changed event while code, not the user,
 * changes check state. Double-clicks and the two small buttons call the caller-supplied lookup and
 * predicate handlers for one row, and the explicit IRoleEditor3 members forward to the public
 * members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using SolbeDex.MongoDB.Common;
using Font = System.Drawing.Font;

internal sealed class DatabaseRolesView : ManagedUserControl, IRoleEditor3, IWidget
{
	/// <summary>
	/// Checkboxes created by SetAssignableDatabases, in creation order; each Tag holds its database
	/// name string.
	/// </summary>
	private readonly List<CheckEdit> m_databaseNames;
	private readonly IColumnView m_newUserUserName_Button;
	private readonly IColumnView m_newUserDatabaseName_Button;
	private readonly IColumnView m_refreshUsers_Button;
	private readonly IColumnView m_editUserRoles_Button;
	private readonly TextBinding m_newUserUserName_TextEdit;
	private readonly TextBinding m_newUserPassword_TextEdit;
	private readonly TextBinding m_newUserDatabase_TextEdit;
	private readonly IPageSet m_accountsBinder;
	private readonly IPageSet m_databaseBinder;
	/// <summary>
	/// Multicast handlers added through the custom event accessors below; they are invoked directly
	/// from these fields.
	/// </summary>
	private ChangedHandler? m_rolesChanged;
	private RolesLookupHandler? m_GetUserRoles;
	private PageFilterPredicate? m_DeleteUser;
	/// <summary>
	/// Nesting counter rather than a flag, so nested suppressing calls (SetDatabaseRoles calling
	/// PopulateDatabaseUsers) restore correctly; nonzero means checkbox changes are not reported.
	/// </summary>
	private int m_ignoreCheckedChanged;
	private IContainer? m_components;
	private BarManager m_barManager;
	private Bar m_mainToolbar;
	private BarDockControl m_Bar_Dock_Left;
	private BarDockControl m_Bar_Dock_Right;
	private BarDockControl m_Bar_Dock_Top;
	private BarDockControl m_Bar_Dock_Bottom;
	private ImageCollection m_images;
	private RepositoryItemComboBox m_databases;
	private RepositoryItemCheckEdit m_columnCheckbox;
	private PanelControl m_panel1;
	private TextEdit m_newUser;
	private LabelControl m_newUserUserName_Label;
	private BarButtonItem m_new;
	private BarButtonItem m_deleteUser;
	private PanelControl m_panel0;
	private TextEdit m_newUserPassword;
	private TextEdit m_newUserDatabaseName;
	private LabelControl m_newUserPassword_Label;
	private LabelControl m_newUserDatabaseName_Label;
	private BarButtonItem m_m_assignRolesToUser;
	private XtraTabControl m_usersPages;
	private XtraTabPage m_server;
	private XtraTabPage m_editor;
	private XtraTabPage m_account;
	private PanelControl m_panel4;
	private CodeEditorControl m_usersEditor2;
	private BarButtonItem m_refreshUsers;
	private XtraTabPage m_database;
	private PanelControl m_panel5;
	private CodeEditorControl m_usersEditor3;
	private TreeList m_usersEditor;
	private TreeListColumn m_usersCredentialsList;
	private TreeListColumn m_usersRolesList;
	private PanelControl m_panel61;
	private SimpleButton m_UpdateRoles;
	private SimpleButton m_UpdateCredentials;

	public DatabaseRolesView()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Adapters and binders are created only in this constructor, so the parameterless one leaves
	/// them null.
	/// </summary>
	public DatabaseRolesView(DialogContext controlFactory)
	{
		InitializeComponent();

		m_newUserUserName_Button = controlFactory.CreateBarItemAdapter(m_new);
		m_newUserDatabaseName_Button = controlFactory.CreateBarItemAdapter(m_deleteUser);
		m_refreshUsers_Button = controlFactory.CreateBarItemAdapter(m_refreshUsers);
		m_editUserRoles_Button = controlFactory.CreateBarItemAdapter(m_m_assignRolesToUser);
		m_newUserUserName_TextEdit = controlFactory.CreateTextAdapter(m_newUser, m_newUserUserName_Label);
		m_newUserPassword_TextEdit = controlFactory.CreateTextAdapter(m_newUserPassword, m_newUserPassword_Label);
		m_newUserDatabase_TextEdit = controlFactory.CreateTextAdapter(m_newUserDatabaseName, m_newUserDatabaseName_Label);
		m_accountsBinder = new StringListBinder(m_usersEditor2, null);
		m_databaseBinder = new StringListBinder(m_usersEditor3, null);
		m_databaseNames = new List<CheckEdit>();
		// Nothing is focused yet, so both row buttons start disabled.
		UpdateButtons();
	}

	/// <summary>
	/// Replaces all tree rows with one row per name and leaves each role cell empty until
	/// SetDatabaseRoles or a refresh fills it.
	/// </summary>
	public void SetUserRoles(IReadOnlyList<string> databaseNames)
	{
		++m_ignoreCheckedChanged;
		m_usersEditor.BeginUpdate();
		try
		{
			m_usersEditor.Nodes.Clear();
			foreach (var databaseName in databaseNames)
			{
				var node = m_usersEditor.AppendNode(null, null);
				node.SetValue(m_usersCredentialsList, databaseName);
				node.SetValue(m_usersRolesList, string.Empty);
			}
		}
		finally
		{
			m_usersEditor.EndUpdate();
			--m_ignoreCheckedChanged;
		}
	}

	/// <summary>
	/// Rebuilds the checkbox list on the m_editor page, with every box unchecked, and wires each
	/// box to DatabaseName_CheckedChanged.
	/// </summary>
	public void SetAssignableDatabases(IReadOnlyList<string> databases)
	{
		++m_ignoreCheckedChanged;
		try
		{
			foreach (var checkEdit in m_databaseNames)
			{
				// Unhooking before detaching keeps a replaced box from raising the roles-changed
				// event later.
				checkEdit.CheckedChanged -= DatabaseName_CheckedChanged;
				checkEdit.Parent.Controls.Remove(checkEdit);
			}
			m_databaseNames.Clear();
			var y = 12;
			foreach (var databaseName in databases)
			{
				var checkEdit = new CheckEdit
				{
					Text = databaseName,
					Left = 12,
					Top = y,
					Width = 200,
					Checked = false,
					Tag = databaseName,
					Parent = m_editor,
					Font = m_editor.Font,
				};
				checkEdit.CheckedChanged += DatabaseName_CheckedChanged;
				// Stacks boxes vertically. The first sits at Top 12, and the next at 12 + 6 +
				// Height, so a 20-pixel box puts it at 38.
				y += 6 + checkEdit.Height;
				m_databaseNames.Add(checkEdit);
			}
		}
		finally
		{
			--m_ignoreCheckedChanged;
		}
	}

	/// <summary>
	/// Reports only user-driven check changes; code paths bump m_ignoreCheckedChanged first.
	/// </summary>
	private void DatabaseName_CheckedChanged(object? sender, EventArgs e)
	{
		if (m_ignoreCheckedChanged != 0)
			return;
		m_rolesChanged?.Invoke();
	}

	protected override int HelpTopicId() => 790;
	protected override Image GetIcon() => ImageResources7.LoadBitmap47();

	/// <summary>
	/// Writes the roles only to the first row whose name cell equals DatabaseName; a name with no
	/// row is ignored.
	/// </summary>
	private void PopulateDatabaseUsers(DatabaseRoles databaseUsers)
	{
		++m_ignoreCheckedChanged;
		try
		{
			foreach (TreeListNode item in m_usersEditor.Nodes)
			{
				if ((string) item.GetValue(m_usersCredentialsList) != databaseUsers.DatabaseName)
					continue;
				item.SetValue(m_usersRolesList, AsText(databaseUsers.Roles));
				break;
			}
		}
		finally
		{
			--m_ignoreCheckedChanged;
		}
	}

	/// <summary>
	/// Sorts a copy, so the caller's list is untouched. For example, ["read", "admin"] becomes
	/// "admin read", and an empty list gives "".
	/// </summary>
	private static string AsText(IReadOnlyList<string> items)
	{
		string result = string.Empty;
		var list = new List<string>(items);
		list.Sort();
		for (var i = 0; i < list.Count; ++i)
		{
			if (i != 0)
				result += " ";
			result += list[i];
		}
		return result;
	}

	/// <summary>
	/// Only a double-click on a cell, not on headers or empty space, triggers the lookup for that
	/// row.
	/// </summary>
	private void OnMouseDoubleClick(object? sender, MouseEventArgs e)
	{
		var hitInfo = m_usersEditor.CalcHitInfo(e.Location);
		if (hitInfo.HitInfoType == HitInfoType.Cell)
			RefreshUser(hitInfo.Node);
	}

	/// <summary>
	/// Asks the lookup handler for the row's roles and rewrites the cell only when it returns true.
	/// With several handlers combined, the last one's return value and out value are used.
	/// </summary>
	private void RefreshUser(TreeListNode? node)
	{
		if (node == null || m_GetUserRoles == null)
			return;
		var databaseName = (string) node.GetValue(m_usersCredentialsList);
		if (m_GetUserRoles(databaseName, out var roles))
			node.SetValue(m_usersRolesList, AsText(roles));
	}

	/// <summary>
	/// Passes the focused row's name to the predicate handler and clears that row's role cell when
	/// it returns true.
	/// </summary>
	private void RefreshUser()
	{
		var node = m_usersEditor.FocusedNode;
		if (node == null || m_DeleteUser == null)
			return;
		var databaseName = (string) node.GetValue(m_usersCredentialsList);
		if (m_DeleteUser(databaseName))
			node.SetValue(m_usersRolesList, string.Empty);
	}

	public IColumnView OnNewUserUserName_Button => m_newUserUserName_Button;
	public IColumnView OnNewUserDatabaseName_Button => m_newUserDatabaseName_Button;
	public IColumnView OnEditUserRoles_Button => m_editUserRoles_Button;
	public IColumnView RefreshUsers_Button => m_refreshUsers_Button;

	public TextBinding NewUserUserName_TextEdit => m_newUserUserName_TextEdit;
	public TextBinding NewUserPassword_TextEdit => m_newUserPassword_TextEdit;
	public TextBinding NewUserDatabase_TextEdit => m_newUserDatabase_TextEdit;

	public IPageSet AccountsBinder => m_accountsBinder;
	public IPageSet DatabaseBinder => m_databaseBinder;

	/// <summary>
	/// Expects the rows to exist already from SetUserRoles. It focuses the first row, if any, so
	/// the row buttons become usable.
	/// </summary>
	public void SetDatabaseRoles(IReadOnlyList<DatabaseRoles> databaseRoles)
	{
		++m_ignoreCheckedChanged;
		m_usersEditor.BeginUpdate();
		try
		{
			foreach (var databaseUsers in databaseRoles)
				PopulateDatabaseUsers(databaseUsers);
			if (m_usersEditor.Nodes.Count != 0)
				m_usersEditor.SetFocusedNode(m_usersEditor.Nodes[0]);
		}
		finally
		{
			--m_ignoreCheckedChanged;
			m_usersEditor.EndUpdate();
		}
		// Runs after EndUpdate so button state reflects the final focused node.
		UpdateButtons();
	}

	/// <summary>
	/// Both buttons act on the focused row, so they are enabled only while one exists.
	/// </summary>
	private void UpdateButtons()
	{
		m_UpdateCredentials.Enabled = m_usersEditor.FocusedNode != null;
		m_UpdateRoles.Enabled = m_usersEditor.FocusedNode != null;
	}

	private void Users_NodeChanged(object? sender, FocusedNodeChangedEventArgs e)
	{
		UpdateButtons();
	}

	/// <summary>
	/// Get returns the Tags of checked boxes in creation order. Set checks exactly the boxes whose
	/// Tag is in the given list and leaves names without a box ignored.
	/// </summary>
	public IReadOnlyList<string> UserRolesList
	{
		get => m_databaseNames.Where(c => c.Checked).Select(c => (string) c.Tag!).ToList();
		set
		{
			// Suppressed so that restoring a saved selection does not fire OnRolesChanged once per
			// box.
			++m_ignoreCheckedChanged;
			foreach (var checkEdit in m_databaseNames)
				checkEdit.Checked = value.Contains((string) checkEdit.Tag!);
			--m_ignoreCheckedChanged;
		}
	}
	protected override BarManager[] GetBarManagers() => new[] { m_barManager };

	/// <summary>
	/// Explicit accessors store handlers in fields so the class can test for null and call them
	/// with return and out values.
	/// </summary>
	public event ChangedHandler? OnRolesChanged
	{
		add => m_rolesChanged = (ChangedHandler?) Delegate.Combine(m_rolesChanged, value);
		remove => m_rolesChanged = (ChangedHandler?) Delegate.Remove(m_rolesChanged, value);
	}
	public event RolesLookupHandler? OnGetUserRoles
	{
		add => m_GetUserRoles = (RolesLookupHandler?) Delegate.Combine(m_GetUserRoles, value);
		remove => m_GetUserRoles = (RolesLookupHandler?) Delegate.Remove(m_GetUserRoles, value);
	}
	public event PageFilterPredicate? OnDeleteUser
	{
		add => m_DeleteUser = (PageFilterPredicate?) Delegate.Combine(m_DeleteUser, value);
		remove => m_DeleteUser = (PageFilterPredicate?) Delegate.Remove(m_DeleteUser, value);
	}

	// IRoleEditor3, by its own member names (same order as the members above).
	void IRoleEditor3.SetRoles(IReadOnlyList<string> roles) => SetUserRoles(roles);
	/// <summary>
	/// The explicit interface members map IRoleEditor3 names onto the public members above in the
	/// same order, including roles to SetUserRoles and privileges to SetAssignableDatabases.
	/// </summary>
	void IRoleEditor3.SetPrivileges(IReadOnlyList<string> privileges) => SetAssignableDatabases(privileges);
	IColumnView IRoleEditor3.AddButton() => OnNewUserUserName_Button;
	IColumnView IRoleEditor3.RemoveButton() => OnNewUserDatabaseName_Button;
	IColumnView IRoleEditor3.SaveButton() => OnEditUserRoles_Button;
	IColumnView IRoleEditor3.CancelButton() => RefreshUsers_Button;
	TextBinding IRoleEditor3.NameBinding() => NewUserUserName_TextEdit;
	TextBinding IRoleEditor3.DatabaseBinding() => NewUserPassword_TextEdit;
	TextBinding IRoleEditor3.FilterBinding() => NewUserDatabase_TextEdit;
	IPageSet IRoleEditor3.RolesPage() => AccountsBinder;
	IPageSet IRoleEditor3.PrivilegesPage() => DatabaseBinder;
	IReadOnlyList<string> IRoleEditor3.SelectedRoles() => UserRolesList;
	void IRoleEditor3.SetSelectedRoles(IReadOnlyList<string> roles) => UserRolesList = roles;
	void IRoleEditor3.AddChangedHandler(ChangedHandler handler) => OnRolesChanged += handler;
	void IRoleEditor3.RemoveChangedHandler(ChangedHandler handler) => OnRolesChanged -= handler;
	void IRoleEditor3.AddRolesLookupHandler(RolesLookupHandler handler) => OnGetUserRoles += handler;
	void IRoleEditor3.RemoveRolesLookupHandler(RolesLookupHandler handler) => OnGetUserRoles -= handler;
	void IRoleEditor3.AddFilterHandler(PageFilterPredicate handler) => OnDeleteUser += handler;
	void IRoleEditor3.RemoveFilterHandler(PageFilterPredicate handler) => OnDeleteUser -= handler;

	/// <summary>
	/// Disposes the components container, which owns the bar manager and the image collection.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
			m_components?.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the control tree. The tree list's FocusedNodeChanged and MouseDoubleClick are wired
	/// here, as are the two small buttons, which call RefreshUser() and RefreshUser(node) on the
	/// focused row.
	/// </summary>
	private void InitializeComponent()
	{
		m_components = new System.ComponentModel.Container();
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseRolesView));
		m_panel1 = new PanelControl();
		m_newUserPassword = new TextEdit();
		m_newUserDatabaseName = new TextEdit();
		m_newUserPassword_Label = new LabelControl();
		m_newUserDatabaseName_Label = new LabelControl();
		m_newUser = new TextEdit();
		m_barManager = new BarManager(m_components);
		m_mainToolbar = new Bar();
		m_refreshUsers = new BarButtonItem();
		m_new = new BarButtonItem();
		m_deleteUser = new BarButtonItem();
		m_m_assignRolesToUser = new BarButtonItem();
		m_Bar_Dock_Left = new BarDockControl();
		m_Bar_Dock_Right = new BarDockControl();
		m_Bar_Dock_Top = new BarDockControl();
		m_Bar_Dock_Bottom = new BarDockControl();
		m_images = new DevExpress.Utils.ImageCollection(m_components);
		m_columnCheckbox = new RepositoryItemCheckEdit();
		m_databases = new RepositoryItemComboBox();
		m_newUserUserName_Label = new LabelControl();
		m_panel0 = new PanelControl();
		m_usersPages = new XtraTabControl();
		m_server = new XtraTabPage();
		m_usersEditor = new TreeList();
		m_usersCredentialsList = new TreeListColumn();
		m_usersRolesList = new TreeListColumn();
		m_panel61 = new PanelControl();
		m_UpdateRoles = new SimpleButton();
		m_UpdateCredentials = new SimpleButton();
		m_editor = new XtraTabPage();
		m_account = new XtraTabPage();
		m_panel4 = new PanelControl();
		m_usersEditor2 = new CodeEditorControl();
		m_database = new XtraTabPage();
		m_panel5 = new PanelControl();
		m_usersEditor3 = new CodeEditorControl();
		((ISupportInitialize)(m_panel1)).BeginInit();
		m_panel1.SuspendLayout();
		((ISupportInitialize)(m_newUserPassword.Properties)).BeginInit();
		((ISupportInitialize)(m_newUserDatabaseName.Properties)).BeginInit();
		((ISupportInitialize)(m_newUser.Properties)).BeginInit();
		((ISupportInitialize)(m_barManager)).BeginInit();
		((ISupportInitialize)(m_images)).BeginInit();
		((ISupportInitialize)(m_columnCheckbox)).BeginInit();
		((ISupportInitialize)(m_databases)).BeginInit();
		((ISupportInitialize)(m_panel0)).BeginInit();
		m_panel0.SuspendLayout();
		((ISupportInitialize)(m_usersPages)).BeginInit();
		m_usersPages.SuspendLayout();
		m_server.SuspendLayout();
		((ISupportInitialize)(m_usersEditor)).BeginInit();
		((ISupportInitialize)(m_panel61)).BeginInit();
		m_panel61.SuspendLayout();
		m_account.SuspendLayout();
		((ISupportInitialize)(m_panel4)).BeginInit();
		m_panel4.SuspendLayout();
		m_database.SuspendLayout();
		((ISupportInitialize)(m_panel5)).BeginInit();
		m_panel5.SuspendLayout();
		SuspendLayout();
		// 
		// m_panel1
		// 
		m_panel1.BorderStyle = BorderStyles.NoBorder;
		m_panel1.Controls.Add(m_newUserPassword);
		m_panel1.Controls.Add(m_newUserDatabaseName);
		m_panel1.Controls.Add(m_newUserPassword_Label);
		m_panel1.Controls.Add(m_newUserDatabaseName_Label);
		m_panel1.Controls.Add(m_newUser);
		m_panel1.Controls.Add(m_newUserUserName_Label);
		m_panel1.Dock = DockStyle.Top;
		m_panel1.Location = new Point(0, 0);
		m_panel1.Margin = new Padding(4);
		m_panel1.Name = "m_panel1";
		m_panel1.Size = new Size(821, 101);
		m_panel1.TabIndex = 1;
		// 
		// m_newUserPassword
		// 
		m_newUserPassword.Location = new Point(135, 41);
		m_newUserPassword.Name = "m_newUserPassword";
		m_newUserPassword.Properties.Appearance.Font = new Font("Tahoma", 10F);
		m_newUserPassword.Properties.Appearance.Options.UseFont = true;
		m_newUserPassword.Properties.PasswordChar = '*';
		m_newUserPassword.Size = new Size(320, 25);
		m_newUserPassword.TabIndex = 1;
		// 
		// m_newUserDatabaseName
		// 
		m_newUserDatabaseName.Location = new Point(135, 70);
		m_newUserDatabaseName.Name = "m_newUserDatabaseName";
		m_newUserDatabaseName.Properties.Appearance.Font = new Font("Tahoma", 10F);
		m_newUserDatabaseName.Properties.Appearance.Options.UseFont = true;
		m_newUserDatabaseName.Properties.PasswordChar = '\0';
		m_newUserDatabaseName.Size = new Size(320, 25);
		m_newUserDatabaseName.TabIndex = 2;
		// 
		// m_newUserPassword_Label
		// 
		m_newUserPassword_Label.Appearance.Font = new Font("Tahoma", 10F);
		m_newUserPassword_Label.Location = new Point(12, 44);
		m_newUserPassword_Label.Name = "m_newUserPassword_Label";
		m_newUserPassword_Label.Size = new Size(55, 16);
		m_newUserPassword_Label.TabIndex = 6;
		m_newUserPassword_Label.Text = "Password:";
		// 
		// m_newUserDatabaseName_Label
		// 
		m_newUserDatabaseName_Label.Appearance.Font = new Font("Tahoma", 10F);
		m_newUserDatabaseName_Label.Location = new Point(12, 73);
		m_newUserDatabaseName_Label.Name = "m_newUserDatabaseName_Label";
		m_newUserDatabaseName_Label.Size = new Size(104, 16);
		m_newUserDatabaseName_Label.TabIndex = 8;
		m_newUserDatabaseName_Label.Text = "Database Name:";
		// 
		// m_newUser
		// 
		m_newUser.Location = new Point(135, 12);
		m_newUser.MenuManager = m_barManager;
		m_newUser.Name = "m_newUser";
		m_newUser.Properties.Appearance.Font = new Font("Tahoma", 10F);
		m_newUser.Properties.Appearance.Options.UseFont = true;
		m_newUser.Size = new Size(320, 25);
		m_newUser.TabIndex = 0;
		// 
		// m_barManager
		// 
		m_barManager.AllowCustomization = false;
		m_barManager.AllowQuickCustomization = false;
		m_barManager.Bars.AddRange(new Bar[] { m_mainToolbar });
		m_barManager.DockControls.Add(m_Bar_Dock_Left);
		m_barManager.DockControls.Add(m_Bar_Dock_Right);
		m_barManager.DockControls.Add(m_Bar_Dock_Top);
		m_barManager.DockControls.Add(m_Bar_Dock_Bottom);
		m_barManager.Form = this;
		m_barManager.Images = m_images;
		m_barManager.Items.AddRange(new BarItem[] { m_new, m_deleteUser, m_m_assignRolesToUser, m_refreshUsers });
		m_barManager.MaxItemId = 11;
		m_barManager.RepositoryItems.AddRange(new RepositoryItem[] { m_columnCheckbox, m_databases });
		// 
		// m_mainToolbar
		// 
		m_mainToolbar.BarName = "Tools";
		m_mainToolbar.CanDockStyle = BarCanDockStyle.Top;
		m_mainToolbar.DockCol = 0;
		m_mainToolbar.DockRow = 0;
		m_mainToolbar.DockStyle = BarDockStyle.Top;
		m_mainToolbar.FloatLocation = new Point(49, 167);
		m_mainToolbar.FloatSize = new Size(46, 24);
		m_mainToolbar.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(m_refreshUsers, true), new LinkPersistInfo(m_new, true), new LinkPersistInfo(m_deleteUser), new LinkPersistInfo(m_m_assignRolesToUser, true) });
		m_mainToolbar.OptionsBar.AllowQuickCustomization = false;
		m_mainToolbar.OptionsBar.DisableClose = true;
		m_mainToolbar.OptionsBar.DisableCustomization = true;
		m_mainToolbar.OptionsBar.DrawDragBorder = false;
		m_mainToolbar.OptionsBar.UseWholeRow = true;
		m_mainToolbar.Text = "Tools";
		// 
		// m_refreshUsers
		// 
		m_refreshUsers.Caption = "&Refresh";
		m_refreshUsers.Id = 10;
		m_refreshUsers.ImageIndex = 0;
		m_refreshUsers.Name = "m_refreshUsers";
		m_refreshUsers.PaintStyle = BarItemPaintStyle.CaptionGlyph;
		// 
		// m_new
		// 
		m_new.Caption = "&Create";
		m_new.Hint = "Create user credentials";
		m_new.Id = 7;
		m_new.ImageIndex = 2;
		m_new.Name = "m_new";
		m_new.PaintStyle = BarItemPaintStyle.CaptionGlyph;
		// 
		// m_deleteUser
		// 
		m_deleteUser.Caption = "&Delete";
		m_deleteUser.Id = 8;
		m_deleteUser.ImageIndex = 1;
		m_deleteUser.Name = "m_deleteUser";
		m_deleteUser.PaintStyle = BarItemPaintStyle.CaptionGlyph;
		// 
		// m_m_assignRolesToUser
		// 
		m_m_assignRolesToUser.Caption = "As&sign Roles";
		m_m_assignRolesToUser.Id = 9;
		m_m_assignRolesToUser.ImageIndex = 6;
		m_m_assignRolesToUser.Name = "m_m_assignRolesToUser";
		m_m_assignRolesToUser.PaintStyle = BarItemPaintStyle.CaptionGlyph;
		// 
		// m_Bar_Dock_Left
		// 
		m_Bar_Dock_Left.CausesValidation = false;
		m_Bar_Dock_Left.Dock = DockStyle.Top;
		m_Bar_Dock_Left.Location = new Point(0, 0);
		m_Bar_Dock_Left.Margin = new Padding(4);
		m_Bar_Dock_Left.Size = new Size(821, 26);
		// 
		// m_Bar_Dock_Right
		// 
		m_Bar_Dock_Right.CausesValidation = false;
		m_Bar_Dock_Right.Dock = DockStyle.Bottom;
		m_Bar_Dock_Right.Location = new Point(0, 491);
		m_Bar_Dock_Right.Margin = new Padding(4);
		m_Bar_Dock_Right.Size = new Size(821, 0);
		// 
		// m_Bar_Dock_Top
		// 
		m_Bar_Dock_Top.CausesValidation = false;
		m_Bar_Dock_Top.Dock = DockStyle.Left;
		m_Bar_Dock_Top.Location = new Point(0, 26);
		m_Bar_Dock_Top.Margin = new Padding(4);
		m_Bar_Dock_Top.Size = new Size(0, 465);
		// 
		// m_Bar_Dock_Bottom
		// 
		m_Bar_Dock_Bottom.CausesValidation = false;
		m_Bar_Dock_Bottom.Dock = DockStyle.Right;
		m_Bar_Dock_Bottom.Location = new Point(821, 26);
		m_Bar_Dock_Bottom.Margin = new Padding(4);
		m_Bar_Dock_Bottom.Size = new Size(0, 465);
		// 
		// m_images
		// 
		m_images.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer) (resources.GetObject("m_images.ImageStream")));
		m_images.Images.SetKeyName(0, "refresh.png");
		m_images.Images.SetKeyName(1, "delete.png");
		m_images.Images.SetKeyName(2, "new.png");
		m_images.Images.SetKeyName(3, "update.png");
		m_images.Images.SetKeyName(4, "user.png");
		m_images.Images.SetKeyName(5, "roles.png");
		m_images.Images.SetKeyName(6, "administrator-icon_16.png");
		m_images.Images.SetKeyName(7, "database-icon_16.png");
		// 
		// m_columnCheckbox
		// 
		m_columnCheckbox.AutoHeight = false;
		m_columnCheckbox.Name = "m_columnCheckbox";
		// 
		// m_databases
		// 
		m_databases.AutoHeight = false;
		m_databases.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		m_databases.ImmediatePopup = true;
		m_databases.Name = "m_databases";
		m_databases.TextEditStyle = TextEditStyles.HideTextEditor;
		// 
		// m_newUserUserName_Label
		// 
		m_newUserUserName_Label.Appearance.Font = new Font("Tahoma", 10F);
		m_newUserUserName_Label.Location = new Point(12, 15);
		m_newUserUserName_Label.Name = "m_newUserUserName_Label";
		m_newUserUserName_Label.Size = new Size(62, 16);
		m_newUserUserName_Label.TabIndex = 0;
		m_newUserUserName_Label.Text = "User Name:";
		// 
		// m_panel0
		// 
		m_panel0.BorderStyle = BorderStyles.NoBorder;
		m_panel0.Controls.Add(m_usersPages);
		m_panel0.Controls.Add(m_panel1);
		m_panel0.Dock = DockStyle.Fill;
		m_panel0.Location = new Point(0, 26);
		m_panel0.Margin = new Padding(4);
		m_panel0.Name = "m_panel0";
		m_panel0.Size = new Size(821, 465);
		m_panel0.TabIndex = 2;
		// 
		// m_usersPages
		// 
		m_usersPages.AppearancePage.Header.Font = new Font("Tahoma", 10F);
		m_usersPages.AppearancePage.Header.Options.UseFont = true;
		m_usersPages.Dock = DockStyle.Fill;
		m_usersPages.Font = new Font("Tahoma", 10F);
		m_usersPages.Location = new Point(0, 101);
		m_usersPages.Name = "m_usersPages";
		m_usersPages.PaintStyleName = "Office2003";
		m_usersPages.SelectedTabPage = m_server;
		m_usersPages.ShowHeaderFocus = DefaultBoolean.False;
		m_usersPages.Size = new Size(821, 364);
		m_usersPages.TabIndex = 22;
		m_usersPages.TabPages.AddRange(new XtraTabPage[] { m_server, m_editor, m_account, m_database });
		// 
		// m_server
		// 
		m_server.Controls.Add(m_usersEditor);
		m_server.Controls.Add(m_panel61);
		m_server.Name = "m_server";
		m_server.Size = new Size(813, 333);
		m_server.Text = "Connections";
		// 
		// m_usersEditor
		// 
		m_usersEditor.Appearance.HeaderPanel.Font = new Font("Tahoma", 10F);
		m_usersEditor.Appearance.HeaderPanel.Options.UseFont = true;
		m_usersEditor.Appearance.Row.Font = new Font("Tahoma", 10F);
		m_usersEditor.Appearance.Row.Options.UseFont = true;
		m_usersEditor.Columns.AddRange(new TreeListColumn[] { m_usersCredentialsList, m_usersRolesList });
		m_usersEditor.Dock = DockStyle.Fill;
		m_usersEditor.Location = new Point(0, 25);
		m_usersEditor.Name = "m_usersEditor";
		m_usersEditor.OptionsBehavior.Editable = false;
		m_usersEditor.OptionsBehavior.ShowEditorOnMouseUp = true;
		m_usersEditor.OptionsLayout.AddNewColumns = false;
		m_usersEditor.OptionsSelection.EnableAppearanceFocusedCell = false;
		m_usersEditor.OptionsView.ShowRoot = false;
		m_usersEditor.OptionsMenu.EnableColumnMenu = false;
		m_usersEditor.OptionsMenu.EnableFooterMenu = false;
		m_usersEditor.Size = new Size(813, 308);
		m_usersEditor.TabIndex = 5;
		m_usersEditor.FocusedNodeChanged += Users_NodeChanged;
		m_usersEditor.MouseDoubleClick += OnMouseDoubleClick;
		// 
		// m_usersCredentialsList
		// 
		m_usersCredentialsList.Caption = "Database";
		m_usersCredentialsList.FieldName = "Database";
		m_usersCredentialsList.Name = "m_usersCredentialsList";
		m_usersCredentialsList.OptionsColumn.AllowEdit = false;
		m_usersCredentialsList.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
		m_usersCredentialsList.Visible = true;
		m_usersCredentialsList.VisibleIndex = 0;
		m_usersCredentialsList.Width = 173;
		// 
		// m_usersRolesList
		// 
		m_usersRolesList.Caption = "UserName";
		m_usersRolesList.FieldName = "UserName";
		m_usersRolesList.Name = "m_usersRolesList";
		m_usersRolesList.Visible = true;
		m_usersRolesList.VisibleIndex = 1;
		m_usersRolesList.Width = 622;
		// 
		// m_panel61
		// 
		m_panel61.BorderStyle = BorderStyles.NoBorder;
		m_panel61.Controls.Add(m_UpdateRoles);
		m_panel61.Controls.Add(m_UpdateCredentials);
		m_panel61.Dock = DockStyle.Top;
		m_panel61.Location = new Point(0, 0);
		m_panel61.Margin = new Padding(4);
		m_panel61.Name = "m_panel61";
		m_panel61.Size = new Size(813, 25);
		m_panel61.TabIndex = 4;
		// 
		// m_UpdateRoles
		// 
		m_UpdateRoles.ImageIndex = 4;
		m_UpdateRoles.ImageList = m_images;
		m_UpdateRoles.Location = new Point(26, 1);
		m_UpdateRoles.Name = "m_UpdateRoles";
		m_UpdateRoles.Size = new Size(24, 23);
		m_UpdateRoles.TabIndex = 1;
		m_UpdateRoles.ToolTip = "Update user roles";
		m_UpdateRoles.Click += (_, _) => { if (m_usersEditor.FocusedNode != null) RefreshUser(); };
		// 
		// m_UpdateCredentials
		// 
		m_UpdateCredentials.ImageIndex = 5;
		m_UpdateCredentials.ImageList = m_images;
		m_UpdateCredentials.Location = new Point(1, 1);
		m_UpdateCredentials.Name = "m_UpdateCredentials";
		m_UpdateCredentials.Size = new Size(24, 23);
		m_UpdateCredentials.TabIndex = 0;
		m_UpdateCredentials.ToolTip = "Resfresh user";
		m_UpdateCredentials.Click += (_, _) => { if (m_usersEditor.FocusedNode != null) RefreshUser(m_usersEditor.FocusedNode); };
		// 
		// m_editor
		// 
		m_editor.Name = "m_editor";
		m_editor.Size = new Size(813, 333);
		m_editor.Text = "Account";
		// 
		// m_account
		// 
		m_account.Controls.Add(m_panel4);
		m_account.Name = "m_account";
		m_account.Size = new Size(813, 333);
		m_account.Text = "Accounts";
		// 
		// m_panel4
		// 
		m_panel4.BorderStyle = BorderStyles.NoBorder;
		m_panel4.Controls.Add(m_usersEditor2);
		m_panel4.Dock = DockStyle.Fill;
		m_panel4.Location = new Point(0, 0);
		m_panel4.Margin = new Padding(4);
		m_panel4.MinimumSize = new Size(0, 40);
		m_panel4.Name = "m_panel4";
		m_panel4.Size = new Size(813, 333);
		m_panel4.TabIndex = 6;
		// 
		// m_usersEditor2
		// 
		m_usersEditor2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		m_usersEditor2.HighlightSyntax = true;
		m_usersEditor2.Font = new Font("Tahoma", 10F);
		m_usersEditor2.HighlightingEnabled = false;
		m_usersEditor2.Location = new Point(8, 7);
		m_usersEditor2.Margin = new Padding(4);
		m_usersEditor2.Name = "m_usersEditor2";
		m_usersEditor2.SetReadOnly(false);
		m_usersEditor2.SetText(string.Empty);
		m_usersEditor2.Size = new Size(797, 319);
		m_usersEditor2.TabIndex = 3;
		// 
		// m_database
		// 
		m_database.Controls.Add(m_panel5);
		m_database.Name = "m_database";
		m_database.Size = new Size(813, 333);
		m_database.Text = "Database";
		// 
		// m_panel5
		// 
		m_panel5.BorderStyle = BorderStyles.NoBorder;
		m_panel5.Controls.Add(m_usersEditor3);
		m_panel5.Dock = DockStyle.Fill;
		m_panel5.Location = new Point(0, 0);
		m_panel5.Margin = new Padding(4);
		m_panel5.MinimumSize = new Size(0, 40);
		m_panel5.Name = "m_panel5";
		m_panel5.Size = new Size(813, 333);
		m_panel5.TabIndex = 7;
		// 
		// m_usersEditor3
		// 
		m_usersEditor3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		m_usersEditor3.HighlightSyntax = true;
		m_usersEditor3.Font = new Font("Tahoma", 10F);
		m_usersEditor3.HighlightingEnabled = false;
		m_usersEditor3.Location = new Point(8, 7);
		m_usersEditor3.Margin = new Padding(4);
		m_usersEditor3.Name = "m_usersEditor3";
		m_usersEditor3.SetReadOnly(false);
		m_usersEditor3.SetText(string.Empty);
		m_usersEditor3.Size = new Size(797, 319);
		m_usersEditor3.TabIndex = 3;
		// 
		// DatabaseRolesView
		// 
		Controls.Add(m_panel0);
		Controls.Add(m_Bar_Dock_Top);
		Controls.Add(m_Bar_Dock_Bottom);
		Controls.Add(m_Bar_Dock_Right);
		Controls.Add(m_Bar_Dock_Left);
		Font = new Font("Tahoma", 10F);
		Margin = new Padding(4);
		Name = "UsersPage";
		Size = new Size(821, 491);
		((ISupportInitialize) (m_panel1)).EndInit();
		m_panel1.ResumeLayout(false);
		m_panel1.PerformLayout();
		((ISupportInitialize) (m_newUserPassword.Properties)).EndInit();
		((ISupportInitialize) (m_newUserDatabaseName.Properties)).EndInit();
		((ISupportInitialize) (m_newUser.Properties)).EndInit();
		((ISupportInitialize) (m_barManager)).EndInit();
		((ISupportInitialize) (m_images)).EndInit();
		((ISupportInitialize) (m_columnCheckbox)).EndInit();
		((ISupportInitialize) (m_databases)).EndInit();
		((ISupportInitialize) (m_panel0)).EndInit();
		m_panel0.ResumeLayout(false);
		((ISupportInitialize) (m_usersPages)).EndInit();
		m_usersPages.ResumeLayout(false);
		m_server.ResumeLayout(false);
		((ISupportInitialize) (m_usersEditor)).EndInit();
		((ISupportInitialize) (m_panel61)).EndInit();
		m_panel61.ResumeLayout(false);
		m_account.ResumeLayout(false);
		((ISupportInitialize) (m_panel4)).EndInit();
		m_panel4.ResumeLayout(false);
		m_database.ResumeLayout(false);
		((ISupportInitialize) (m_panel5)).EndInit();
		m_panel5.ResumeLayout(false);
		ResumeLayout(false);

	}
}
