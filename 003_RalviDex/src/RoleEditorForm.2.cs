/*
 * Lets the user edit a role's name, the roles it inherits and its privileges in a child form. Two
 * tree lists hold one node per DbRole or Privilege, and each object sits in its node's Tag, so
 * GetRoles and GetPrivileges return whatever SetRoles, SetPrivileges or the add and edit handlers
 * put there. The add and edit handlers open a sub-dialog and pass its lookup requests on to the
 * RoleLookup or PrivilegeLookup subscribers. After a change they refresh and focus the node,
 * update the buttons, and raise RolesChanged or PrivilegesChanged. The IDialogForm members expose
 * the same bindings, lists and events under the interface's names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

internal class RoleEditorForm: BaseChildForm, IDialogForm, IWidget {
	IColumnView								_BbApply;
	IColumnView								_BbCancel;
	/// <summary>
	/// Readonly because only the binding constructor assigns it, and ShowCommand has no setter.
	/// </summary>
	readonly IColumnView						_BbShowCommand;
	ITextBinding								_EdName;
	ITextBinding								_EdWOption;
	ICheckBinding								_EdJOption;
	INumericBinding								_EdWTimeout;
	public event FilterHandler2					RolesChanged;
	public event OptionsHandler					PrivilegesChanged;
	public event RoleLookupCallback				RoleLookup;
	public event CollectionsLookup				PrivilegeLookup;
	/// <summary>
	/// Kept so each sub-dialog opened by the add and edit handlers gets the same binder.
	/// </summary>
	readonly IControlBinder						tmStateManager;
	/// <summary>
	/// Database names, collection names and the default database are stored as given and passed to
	/// the sub-dialogs on every add or edit, so they should be set before those buttons are used.
	/// </summary>
	string[]									_Databases;
	string										_SelectCurrentDb;
	string[]									_Collections;

	System.ComponentModel.IContainer								components;
	DevExpress.XtraBars.BarManager									barManager;
	DevExpress.XtraBars.Bar											barToolbar;
	DevExpress.XtraBars.BarDockControl								barDockControlTop;
	DevExpress.XtraBars.BarDockControl								barDockControlBottom;
	DevExpress.XtraBars.BarDockControl								barDockControlLeft;
	DevExpress.XtraBars.BarDockControl								barDockControlRight;
	DevExpress.Utils.ImageCollection								ilMain;
	DevExpress.XtraEditors.Repository.RepositoryItemComboBox		repositoryItemComboBox1;
	DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit		repositoryItemCheckEdit1;
	DevExpress.XtraEditors.PanelControl								paProps;
	DevExpress.XtraEditors.TextEdit									edName;
	DevExpress.XtraEditors.LabelControl								laName;
	DevExpress.XtraBars.BarButtonItem								bbApply;
	DevExpress.XtraBars.BarButtonItem								bbCancel;
	DevExpress.XtraEditors.PanelControl								paPrivileges;
	DevExpress.XtraEditors.SimpleButton								bRemovePrivilege;
	DevExpress.XtraEditors.SimpleButton								bEditPrivilege;
	DevExpress.XtraEditors.SimpleButton								bAddPrivilege;
	DevExpress.XtraTreeList.TreeList								tlPrivileges;
	DevExpress.XtraTreeList.Columns.TreeListColumn					tlPrivilegesResource;
	DevExpress.XtraTreeList.Columns.TreeListColumn					tlPrivilegesActions;
	DevExpress.XtraEditors.LabelControl								laPrivileges;
	DevExpress.XtraEditors.SplitterControl							spRoles;
	DevExpress.XtraEditors.PanelControl								paRoles;
	DevExpress.XtraEditors.SimpleButton								bRemoveRole;
	DevExpress.XtraEditors.SimpleButton								bEditRole;
	DevExpress.XtraEditors.SimpleButton								bAddRole;
	DevExpress.XtraTreeList.TreeList								tlRoles;
	DevExpress.XtraTreeList.Columns.TreeListColumn					tlRolesRole;
	DevExpress.XtraTreeList.Columns.TreeListColumn					tlRolesDb;
	DevExpress.XtraEditors.LabelControl								laRoles;
	DevExpress.XtraEditors.PanelControl								paWriteConcern;
	DevExpress.XtraEditors.LabelControl								laWTimeout;
	DevExpress.XtraEditors.TextEdit									edWOption;
	DevExpress.XtraEditors.LabelControl								laW;
	DevExpress.XtraEditors.LabelControl								laWriteConcern;
	DevExpress.XtraEditors.SplitterControl							spPrivileges;
	DevExpress.XtraEditors.CheckEdit								edJOption;
	DevExpress.XtraEditors.SpinEdit									edWTimeout;
	DevExpress.XtraEditors.PanelControl								paRole;
	DevExpress.XtraBars.BarButtonItem								bbShowCommand;

	/// <summary>
	/// Builds the controls only, so every binding property stays null and no binder is kept.
	/// </summary>
	public RoleEditorForm() {
		InitializeComponent();
	}

	/// <summary>
	/// The binder is stored before InitializeComponent, but the Bind calls come after it because
	/// they need the controls it creates.
	/// </summary>
	public RoleEditorForm(IControlBinder tmStateManager) {
		this.tmStateManager				= tmStateManager;

		InitializeComponent();

		ApplyCommand					= tmStateManager.BindBarItem(bbApply);
		CancelCommand					= tmStateManager.BindBarItem(bbCancel);
		_BbShowCommand					= tmStateManager.BindBarItem(bbShowCommand);
		NameEditor						= tmStateManager.BindTextEdit(edName, null);
		WOptionEditor					= tmStateManager.BindTextEdit(edWOption, null);
		JOptionEditor					= tmStateManager.BindCheck(edJOption, null);
		WTimeoutEditor					= tmStateManager.BindNumeric(edWTimeout, laWTimeout);
	}

	protected override int GetHelpTopicId() {
		return 620;
	}

	/// <summary>
	/// With no node given, a new root node is appended. Otherwise the existing node's cells are
	/// rewritten. Either way, Tag is pointed at the role so the node and the object stay paired.
	/// </summary>
	TreeListNode SetRoleNode(DbRole sender, TreeListNode node = null) {
		if (node == null) {
			node						= tlRoles.AppendNode(null, null);
		}
		node.SetValue(tlRolesDb, sender.GetDatabase());
		node.SetValue(tlRolesRole, sender.GetDbRole());
		node.Tag					= sender;
		return node;
	}

	/// <summary>
	/// Same pattern as SetRoleNode: the resource column shows Describe() and the actions column
	/// shows JoinNames().
	/// </summary>
	TreeListNode SetPrivilegeNode(Privilege sender, TreeListNode node = null) {
		if (node == null) {
			node						= tlPrivileges.AppendNode(null, null);
		}
		node.SetValue(tlPrivilegesResource, sender.Describe());
		node.SetValue(tlPrivilegesActions, sender.JoinNames());
		node.Tag					= sender;
		return node;
	}

	/// <summary>
	/// Edit and remove act on the focused node, so each pair is enabled only while its list has
	/// one. Every handler that changes a list calls this afterwards.
	/// </summary>
	void UpdateButtons() {
		bool hasRole					= tlRoles.FocusedNode != null;
		bEditRole.Enabled				= hasRole;
		bRemoveRole.Enabled				= hasRole;
		bool hasPrivilege				= tlPrivileges.FocusedNode != null;
		bEditPrivilege.Enabled			= hasPrivilege;
		bRemovePrivilege.Enabled		= hasPrivilege;
	}

	void bAddRole_Click(object sender, EventArgs e) {
		EditDbRoleForm form				= new EditDbRoleForm(tmStateManager, Form.ActiveForm);

		// Adapts the sub-dialog's RolesLookup request to this form's RoleLookup event, handing the
		// out result straight back.
		form.RolesLookup += delegate(string db, out string[] result) {
			RoleLookup(db, out result);
		};

		// A null result means no role was produced; then no node is added and no event is raised.
		DbRole role						= form.AddRole(_Databases, _SelectCurrentDb);
		if (role != null) {
			TreeListNode node			= SetRoleNode(role);

			tlRoles.SetFocusedNode(node);

			UpdateButtons();
			if (RolesChanged != null) {
				RolesChanged();
			}
		}
	}

	void bEditRole_Click(object sender, EventArgs e) {
		EditDbRoleForm form				= new EditDbRoleForm(tmStateManager, Form.ActiveForm);

		form.RolesLookup += delegate(string db, out string[] result) {
			RoleLookup(db, out result);
		};

		TreeListNode node				= tlRoles.FocusedNode;

		DbRole role						= (DbRole)node.Tag;

		// EditRole reports success as a bool and changes the same DbRole object, so the existing
		// node is only redrawn from it.
		if (form.EditRole(_Databases, role)) {
			SetRoleNode(role, node);

			tlRoles.SetFocusedNode(node);

			UpdateButtons();
			if (RolesChanged != null) {
				RolesChanged();
			}
		}
	}

	/// <summary>
	/// Checking the button's state means a double-click with nothing focused does nothing.
	/// </summary>
	void tlRoles_DoubleClick(object sender, EventArgs e) {
		if (bEditRole.Enabled) {
			bEditRole_Click(null, null);
		}
	}

	/// <summary>
	/// UpdateButtons follows because focus may move to another node or be gone after the removal.
	/// </summary>
	void bRemoveRole_Click(object sender, EventArgs e) {
		tlRoles.Nodes.Remove(tlRoles.FocusedNode);

		UpdateButtons();
		if (RolesChanged != null) {
			RolesChanged();
		}
	}

	void bAddPrivilege_Click(object sender, EventArgs e) {
		EditPrivilegeForm form			= new EditPrivilegeForm(tmStateManager, Form.ActiveForm);

		form.CollectionsLookup += delegate(string db, out string[] result) {
			PrivilegeLookup(db, out result);
		};

		Privilege privilege				= form.AddPrivilege(_Databases, _Collections, _SelectCurrentDb);
		if (privilege != null) {
			TreeListNode node			= SetPrivilegeNode(privilege);

			tlPrivileges.SetFocusedNode(node);

			UpdateButtons();
			if (PrivilegesChanged != null) {
				PrivilegesChanged();
			}
		}
	}

	void bEditPrivilege_Click(object sender, EventArgs e) {
		EditPrivilegeForm form			= new EditPrivilegeForm(tmStateManager, Form.ActiveForm);

		form.CollectionsLookup += delegate(string db, out string[] result) {
			PrivilegeLookup(db, out result);
		};

		TreeListNode node				= tlPrivileges.FocusedNode;

		Privilege privilege				= (Privilege)node.Tag;

		// Unlike roles, the edit returns a Privilege object (null when nothing was produced).
		// SetPrivilegeNode then stores that returned object in Tag, so GetPrivileges sees it
		// rather than the one passed in.
		Privilege edited				= form.EditPrivilege(_Databases, _Collections, privilege);
		if (edited != null) {
			SetPrivilegeNode(edited, node);

			tlPrivileges.SetFocusedNode(node);

			UpdateButtons();
			if (PrivilegesChanged != null) {
				PrivilegesChanged();
			}
		}
	}

	void bRemovePrivilege_Click(object sender, EventArgs e) {
		tlPrivileges.Nodes.Remove(tlPrivileges.FocusedNode);

		UpdateButtons();
		if (PrivilegesChanged != null) {
			PrivilegesChanged();
		}
	}

	void tlPrivileges_DoubleClick(object sender, EventArgs e) {
		if (bEditPrivilege.Enabled) {
			bEditPrivilege_Click(null, null);
		}
	}

	protected override System.Drawing.Image GetIconImage() {
		return ImageResources2.GetRoleEditorIcon();
	}

	public void  SetDatabaseNames(string[] databases) {
		_Databases						= databases;
	}

	public void  SetResourceNames(string[] collections) {
		_Collections					= collections;
	}

	public void  SetDefaultDatabase(string current) {
		_SelectCurrentDb				= current;
	}

	/// <summary>
	/// The private setters are used only by the binding constructor.
	/// </summary>
	public IColumnView ApplyCommand {
		get { return _BbApply; }
		private set { _BbApply = value; }
	}

	public IColumnView CancelCommand {
		get { return _BbCancel; }
		private set { _BbCancel = value; }
	}

	public IColumnView ShowCommand {
		get { return _BbShowCommand; }
	}

	public ITextBinding NameEditor {
		get { return _EdName; }
		private set { _EdName = value; }
	}

	public ITextBinding WOptionEditor {
		get { return _EdWOption; }
		private set { _EdWOption = value; }
	}

	public ICheckBinding JOptionEditor {
		get { return _EdJOption; }
		private set { _EdJOption = value; }
	}

	public INumericBinding WTimeoutEditor {
		get { return _EdWTimeout; }
		private set { _EdWTimeout = value; }
	}

	/// <summary>
	/// Builds a new list on each call, in node order, from the objects held in the node Tags.
	/// </summary>
	public List<DbRole>  GetRoles() {
		List<DbRole> result				= new List<DbRole>();
		foreach (TreeListNode node in tlRoles.Nodes) {
			result.Add((DbRole)node.Tag);
		}
		return result;
	}

	/// <summary>
	/// BeginUpdate and EndUpdate bracket the rebuild so the list is redrawn once, and the finally
	/// makes sure EndUpdate runs even if a node fails. The first node gets focus; for an empty list
	/// nothing is focused, so UpdateButtons disables edit and remove.
	/// </summary>
	public void  SetRoles(List<DbRole> value) {
		tlRoles.BeginUpdate();
		try {
			tlRoles.ClearNodes();
			foreach (DbRole row in value) {
				SetRoleNode(row);
			}
			if (tlRoles.Nodes.Count > 0) {
				tlRoles.SetFocusedNode(tlRoles.Nodes[0]);
			}
		} finally {
			tlRoles.EndUpdate();
		}
		UpdateButtons();
	}

	public List<Privilege>  GetPrivileges() {
		List<Privilege> result			= new List<Privilege>();
		foreach (TreeListNode node in tlPrivileges.Nodes) {
			result.Add((Privilege)node.Tag);
		}
		return result;
	}

	/// <summary>
	/// Same rebuild as SetRoles, applied to the privilege list.
	/// </summary>
	public void  SetPrivileges(List<Privilege> value) {
		tlPrivileges.BeginUpdate();
		try {
			tlPrivileges.ClearNodes();
			foreach (Privilege row in value) {
				SetPrivilegeNode(row);
			}
			if (tlPrivileges.Nodes.Count > 0) {
				tlPrivileges.SetFocusedNode(tlPrivileges.Nodes[0]);
			}
		} finally {
			tlPrivileges.EndUpdate();
		}
		UpdateButtons();
	}

	// IDialogForm, by the names FilterBinder uses.
	void IDialogForm.SetPaths(string[] databases) { SetDatabaseNames(databases); }

	void IDialogForm.SetPatterns(string[] collections) { SetResourceNames(collections); }

	void IDialogForm.SetTheme(string current) { SetDefaultDatabase(current); }

	IColumnView IDialogForm.ApplyButton { get { return ApplyCommand; } }

	IColumnView IDialogForm.CancelButton { get { return CancelCommand; } }

	IColumnView IDialogForm.HelpButton { get { return ShowCommand; } }

	ITextBinding IDialogForm.DescriptionEditor { get { return WOptionEditor; } }

	ICheckBinding IDialogForm.EnabledEditor { get { return JOptionEditor; } }

	INumericBinding IDialogForm.LimitEditor { get { return WTimeoutEditor; } }

	/// <summary>
	/// Reading the property builds a fresh list; assigning it rebuilds the tree list.
	/// </summary>
	List<DbRole> IDialogForm.Layers { get { return GetRoles(); } set { SetRoles(value); } }

	List<Privilege> IDialogForm.Effects { get { return GetPrivileges(); } set { SetPrivileges(value); } }

	/// <summary>
	/// Each add and remove pair subscribes or unsubscribes a handler on this form's own event.
	/// </summary>
	void IDialogForm.AddLayersChanged(FilterHandler2 handler) { RolesChanged += handler; }

	void IDialogForm.RemoveLayersChanged(FilterHandler2 handler) { RolesChanged -= handler; }

	void IDialogForm.AddEffectsChanged(OptionsHandler handler) { PrivilegesChanged += handler; }

	void IDialogForm.RemoveEffectsChanged(OptionsHandler handler) { PrivilegesChanged -= handler; }

	void IDialogForm.AddRoleLookup(RoleLookupCallback handler) { RoleLookup += handler; }

	void IDialogForm.RemoveRoleLookup(RoleLookupCallback handler) { RoleLookup -= handler; }

	void IDialogForm.AddCollectionsLookup(CollectionsLookup handler) { PrivilegeLookup += handler; }

	void IDialogForm.RemoveCollectionsLookup(CollectionsLookup handler) { PrivilegeLookup -= handler; }

	/// <summary>
	/// The base form receives the single toolbar manager.
	/// </summary>
	protected override DevExpress.XtraBars.BarManager[] GetBarManagers() {
		return new DevExpress.XtraBars.BarManager[] {
		barManager};
	}

	/// <summary>
	/// Disposes the designer container, then lets the base form dispose the controls.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out, top to bottom inside paRole, the name panel, the roles panel, a splitter, the
	/// privileges panel, a splitter and a hidden write-concern panel. Controls docked to the top
	/// are added in reverse order for this reason. Both tree lists are read-only, and their unbound
	/// string columns are filled by SetRoleNode and SetPrivilegeNode. The side buttons and
	/// double-clicks are wired to the handlers above, and the toolbar holds Apply, Cancel and Show
	/// Command.
	/// </summary>
	void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleEditorForm));
		this.paProps = new DevExpress.XtraEditors.PanelControl();
		this.edName = new DevExpress.XtraEditors.TextEdit();
		this.barManager = new DevExpress.XtraBars.BarManager();
		this.barToolbar = new DevExpress.XtraBars.Bar();
		this.bbApply = new DevExpress.XtraBars.BarButtonItem();
		this.bbCancel = new DevExpress.XtraBars.BarButtonItem();
		this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
		this.ilMain = new DevExpress.Utils.ImageCollection();
		this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
		this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		this.laName = new DevExpress.XtraEditors.LabelControl();
		this.paWriteConcern = new DevExpress.XtraEditors.PanelControl();
		this.edWTimeout = new DevExpress.XtraEditors.SpinEdit();
		this.edJOption = new DevExpress.XtraEditors.CheckEdit();
		this.laWTimeout = new DevExpress.XtraEditors.LabelControl();
		this.edWOption = new DevExpress.XtraEditors.TextEdit();
		this.laW = new DevExpress.XtraEditors.LabelControl();
		this.laWriteConcern = new DevExpress.XtraEditors.LabelControl();
		this.spPrivileges = new DevExpress.XtraEditors.SplitterControl();
		this.paPrivileges = new DevExpress.XtraEditors.PanelControl();
		this.bRemovePrivilege = new DevExpress.XtraEditors.SimpleButton();
		this.bEditPrivilege = new DevExpress.XtraEditors.SimpleButton();
		this.bAddPrivilege = new DevExpress.XtraEditors.SimpleButton();
		this.tlPrivileges = new DevExpress.XtraTreeList.TreeList();
		this.tlPrivilegesResource = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.tlPrivilegesActions = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.laPrivileges = new DevExpress.XtraEditors.LabelControl();
		this.spRoles = new DevExpress.XtraEditors.SplitterControl();
		this.paRoles = new DevExpress.XtraEditors.PanelControl();
		this.bRemoveRole = new DevExpress.XtraEditors.SimpleButton();
		this.bEditRole = new DevExpress.XtraEditors.SimpleButton();
		this.bAddRole = new DevExpress.XtraEditors.SimpleButton();
		this.tlRoles = new DevExpress.XtraTreeList.TreeList();
		this.tlRolesRole = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.tlRolesDb = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.laRoles = new DevExpress.XtraEditors.LabelControl();
		this.paRole = new DevExpress.XtraEditors.PanelControl();
		this.bbShowCommand = new DevExpress.XtraBars.BarButtonItem();
		((System.ComponentModel.ISupportInitialize)(this.paProps)).BeginInit();
		this.paProps.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.ilMain)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.paWriteConcern)).BeginInit();
		this.paWriteConcern.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.edWTimeout.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.edJOption.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.edWOption.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.paPrivileges)).BeginInit();
		this.paPrivileges.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.tlPrivileges)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.paRoles)).BeginInit();
		this.paRoles.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.tlRoles)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.paRole)).BeginInit();
		this.paRole.SuspendLayout();
		this.SuspendLayout();
		//
		// paProps
		//
		this.paProps.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.paProps.Controls.Add(this.edName);
		this.paProps.Controls.Add(this.laName);
		this.paProps.Dock = System.Windows.Forms.DockStyle.Top;
		this.paProps.Location = new System.Drawing.Point(0, 0);
		this.paProps.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
		this.paProps.LookAndFeel.UseDefaultLookAndFeel = false;
		this.paProps.Margin = new System.Windows.Forms.Padding(4);
		this.paProps.Name = "paProps";
		this.paProps.Size = new System.Drawing.Size(821, 40);
		this.paProps.TabIndex = 1;
		//
		// edName
		//
		this.edName.Location = new System.Drawing.Point(122, 12);
		this.edName.MenuManager = this.barManager;
		this.edName.Name = "edName";
		this.edName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.edName.Properties.Appearance.Options.UseFont = true;
		this.edName.Size = new System.Drawing.Size(333, 25);
		this.edName.TabIndex = 1;
		//
		// barManager
		//
		this.barManager.AllowCustomization = false;
		this.barManager.AllowQuickCustomization = false;
		this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
		this.barToolbar});
		this.barManager.DockControls.Add(this.barDockControlTop);
		this.barManager.DockControls.Add(this.barDockControlBottom);
		this.barManager.DockControls.Add(this.barDockControlLeft);
		this.barManager.DockControls.Add(this.barDockControlRight);
		this.barManager.Form = this;
		this.barManager.Images = this.ilMain;
		this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
		this.bbApply,
		this.bbCancel,
		this.bbShowCommand});
		this.barManager.MaxItemId = 10;
		this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
		this.repositoryItemCheckEdit1,
		this.repositoryItemComboBox1});
		//
		// barToolbar
		//
		this.barToolbar.BarName = "Toolbar";
		this.barToolbar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
		this.barToolbar.DockCol = 0;
		this.barToolbar.DockRow = 0;
		this.barToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
		this.barToolbar.FloatLocation = new System.Drawing.Point(49, 167);
		this.barToolbar.FloatSize = new System.Drawing.Size(46, 24);
		this.barToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
		new DevExpress.XtraBars.LinkPersistInfo(this.bbApply, true),
		new DevExpress.XtraBars.LinkPersistInfo(this.bbCancel),
		new DevExpress.XtraBars.LinkPersistInfo(this.bbShowCommand, true)});
		this.barToolbar.OptionsBar.AllowQuickCustomization = false;
		this.barToolbar.OptionsBar.DisableClose = true;
		this.barToolbar.OptionsBar.DisableCustomization = true;
		this.barToolbar.OptionsBar.DrawDragBorder = false;
		this.barToolbar.OptionsBar.UseWholeRow = true;
		this.barToolbar.Text = "Toolbar";
		//
		// bbApply
		//
		this.bbApply.Caption = "Apply";
		this.bbApply.Hint = "Apply Changes";
		this.bbApply.Id = 7;
		this.bbApply.ImageIndex = 2;
		this.bbApply.Name = "bbApply";
		this.bbApply.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
		//
		// bbCancel
		//
		this.bbCancel.Caption = "Cancel";
		this.bbCancel.Id = 8;
		this.bbCancel.ImageIndex = 1;
		this.bbCancel.Name = "bbCancel";
		this.bbCancel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
		//
		// barDockControlTop
		//
		this.barDockControlTop.CausesValidation = false;
		this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
		this.barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
		this.barDockControlTop.Size = new System.Drawing.Size(821, 26);
		//
		// barDockControlBottom
		//
		this.barDockControlBottom.CausesValidation = false;
		this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.barDockControlBottom.Location = new System.Drawing.Point(0, 491);
		this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
		this.barDockControlBottom.Size = new System.Drawing.Size(821, 0);
		//
		// barDockControlLeft
		//
		this.barDockControlLeft.CausesValidation = false;
		this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
		this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
		this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
		this.barDockControlLeft.Size = new System.Drawing.Size(0, 465);
		//
		// barDockControlRight
		//
		this.barDockControlRight.CausesValidation = false;
		this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
		this.barDockControlRight.Location = new System.Drawing.Point(821, 26);
		this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
		this.barDockControlRight.Size = new System.Drawing.Size(0, 465);
		//
		// ilMain
		//
		this.ilMain.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream")));
		this.ilMain.Images.SetKeyName(0, "refresh.png");
		this.ilMain.Images.SetKeyName(1, "Symbol Cancel.png");
		this.ilMain.Images.SetKeyName(2, "Symbol OK.png");
		this.ilMain.Images.SetKeyName(3, "add.png");
		this.ilMain.Images.SetKeyName(4, "delete.png");
		this.ilMain.Images.SetKeyName(5, "edit.png");
		this.ilMain.Images.SetKeyName(6, "ShowCommand.png");
		//
		// repositoryItemCheckEdit1
		//
		this.repositoryItemCheckEdit1.AutoHeight = false;
		this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
		//
		// repositoryItemComboBox1
		//
		this.repositoryItemComboBox1.AutoHeight = false;
		this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemComboBox1.ImmediatePopup = true;
		this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
		this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		//
		// laName
		//
		this.laName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laName.Location = new System.Drawing.Point(12, 15);
		this.laName.Name = "laName";
		this.laName.Size = new System.Drawing.Size(61, 16);
		this.laName.TabIndex = 0;
		this.laName.Text = "Role name";
		//
		// paWriteConcern
		//
		this.paWriteConcern.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.paWriteConcern.Controls.Add(this.edWTimeout);
		this.paWriteConcern.Controls.Add(this.edJOption);
		this.paWriteConcern.Controls.Add(this.laWTimeout);
		this.paWriteConcern.Controls.Add(this.edWOption);
		this.paWriteConcern.Controls.Add(this.laW);
		this.paWriteConcern.Controls.Add(this.laWriteConcern);
		this.paWriteConcern.Dock = System.Windows.Forms.DockStyle.Top;
		this.paWriteConcern.Location = new System.Drawing.Point(0, 348);
		this.paWriteConcern.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
		this.paWriteConcern.LookAndFeel.UseDefaultLookAndFeel = false;
		this.paWriteConcern.Margin = new System.Windows.Forms.Padding(4);
		this.paWriteConcern.Name = "paWriteConcern";
		this.paWriteConcern.Size = new System.Drawing.Size(821, 117);
		this.paWriteConcern.TabIndex = 8;
		this.paWriteConcern.Visible = false;
		//
		// edWTimeout
		//
		this.edWTimeout.EditValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.edWTimeout.Location = new System.Drawing.Point(122, 82);
		this.edWTimeout.MenuManager = this.barManager;
		this.edWTimeout.Name = "edWTimeout";
		this.edWTimeout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.edWTimeout.Properties.Appearance.Options.UseFont = true;
		this.edWTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton()});
		this.edWTimeout.Properties.IsFloatValue = false;
		this.edWTimeout.Properties.Mask.EditMask = "N00";
		this.edWTimeout.Size = new System.Drawing.Size(118, 25);
		this.edWTimeout.TabIndex = 2;
		//
		// edJOption
		//
		this.edJOption.Location = new System.Drawing.Point(26, 55);
		this.edJOption.MenuManager = this.barManager;
		this.edJOption.Name = "edJOption";
		this.edJOption.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.edJOption.Properties.Appearance.Options.UseFont = true;
		this.edJOption.Properties.Caption = "j option";
		this.edJOption.Size = new System.Drawing.Size(75, 21);
		this.edJOption.TabIndex = 1;
		//
		// laWTimeout
		//
		this.laWTimeout.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laWTimeout.Location = new System.Drawing.Point(28, 85);
		this.laWTimeout.Name = "laWTimeout";
		this.laWTimeout.Size = new System.Drawing.Size(53, 16);
		this.laWTimeout.TabIndex = 8;
		this.laWTimeout.Text = "wtimeout";
		//
		// edWOption
		//
		this.edWOption.Location = new System.Drawing.Point(122, 26);
		this.edWOption.MenuManager = this.barManager;
		this.edWOption.Name = "edWOption";
		this.edWOption.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.edWOption.Properties.Appearance.Options.UseFont = true;
		this.edWOption.Size = new System.Drawing.Size(118, 25);
		this.edWOption.TabIndex = 0;
		//
		// laW
		//
		this.laW.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laW.Location = new System.Drawing.Point(28, 29);
		this.laW.Name = "laW";
		this.laW.Size = new System.Drawing.Size(49, 16);
		this.laW.TabIndex = 4;
		this.laW.Text = "w option";
		//
		// laWriteConcern
		//
		this.laWriteConcern.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laWriteConcern.Location = new System.Drawing.Point(12, 4);
		this.laWriteConcern.Name = "laWriteConcern";
		this.laWriteConcern.Size = new System.Drawing.Size(80, 16);
		this.laWriteConcern.TabIndex = 3;
		this.laWriteConcern.Text = "Write concern";
		//
		// spPrivileges
		//
		this.spPrivileges.Dock = System.Windows.Forms.DockStyle.Top;
		this.spPrivileges.Location = new System.Drawing.Point(0, 344);
		this.spPrivileges.Name = "spPrivileges";
		this.spPrivileges.Size = new System.Drawing.Size(821, 4);
		this.spPrivileges.TabIndex = 7;
		this.spPrivileges.TabStop = false;
		//
		// paPrivileges
		//
		this.paPrivileges.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.paPrivileges.Controls.Add(this.bRemovePrivilege);
		this.paPrivileges.Controls.Add(this.bEditPrivilege);
		this.paPrivileges.Controls.Add(this.bAddPrivilege);
		this.paPrivileges.Controls.Add(this.tlPrivileges);
		this.paPrivileges.Controls.Add(this.laPrivileges);
		this.paPrivileges.Dock = System.Windows.Forms.DockStyle.Top;
		this.paPrivileges.Location = new System.Drawing.Point(0, 194);
		this.paPrivileges.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
		this.paPrivileges.LookAndFeel.UseDefaultLookAndFeel = false;
		this.paPrivileges.Margin = new System.Windows.Forms.Padding(4);
		this.paPrivileges.MinimumSize = new System.Drawing.Size(0, 40);
		this.paPrivileges.Name = "paPrivileges";
		this.paPrivileges.Size = new System.Drawing.Size(821, 150);
		this.paPrivileges.TabIndex = 5;
		//
		// bRemovePrivilege
		//
		this.bRemovePrivilege.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.bRemovePrivilege.ImageIndex = 4;
		this.bRemovePrivilege.ImageList = this.ilMain;
		this.bRemovePrivilege.Location = new System.Drawing.Point(789, 64);
		this.bRemovePrivilege.Name = "bRemovePrivilege";
		this.bRemovePrivilege.Size = new System.Drawing.Size(24, 23);
		this.bRemovePrivilege.TabIndex = 7;
		this.bRemovePrivilege.ToolTip = "Remove privilege";
		this.bRemovePrivilege.Click += new System.EventHandler(this.bRemovePrivilege_Click);
		//
		// bEditPrivilege
		//
		this.bEditPrivilege.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.bEditPrivilege.ImageIndex = 5;
		this.bEditPrivilege.ImageList = this.ilMain;
		this.bEditPrivilege.Location = new System.Drawing.Point(789, 35);
		this.bEditPrivilege.Name = "bEditPrivilege";
		this.bEditPrivilege.Size = new System.Drawing.Size(24, 23);
		this.bEditPrivilege.TabIndex = 6;
		this.bEditPrivilege.ToolTip = "Edit privilege";
		this.bEditPrivilege.Click += new System.EventHandler(this.bEditPrivilege_Click);
		//
		// bAddPrivilege
		//
		this.bAddPrivilege.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.bAddPrivilege.ImageIndex = 3;
		this.bAddPrivilege.ImageList = this.ilMain;
		this.bAddPrivilege.Location = new System.Drawing.Point(789, 6);
		this.bAddPrivilege.Name = "bAddPrivilege";
		this.bAddPrivilege.Size = new System.Drawing.Size(24, 23);
		this.bAddPrivilege.TabIndex = 5;
		this.bAddPrivilege.ToolTip = "Add privilege";
		this.bAddPrivilege.Click += new System.EventHandler(this.bAddPrivilege_Click);
		//
		// tlPrivileges
		//
		this.tlPrivileges.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.tlPrivileges.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
		this.tlPrivileges.Appearance.HeaderPanel.Options.UseFont = true;
		this.tlPrivileges.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
		this.tlPrivileges.Appearance.Row.Options.UseFont = true;
		this.tlPrivileges.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
		this.tlPrivilegesResource,
		this.tlPrivilegesActions});
		this.tlPrivileges.Location = new System.Drawing.Point(122, 6);
		this.tlPrivileges.Name = "tlPrivileges";
		this.tlPrivileges.OptionsBehavior.Editable = false;
		this.tlPrivileges.OptionsLayout.AddNewColumns = false;
		this.tlPrivileges.OptionsMenu.EnableColumnMenu = false;
		this.tlPrivileges.OptionsMenu.EnableFooterMenu = false;
		this.tlPrivileges.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.tlPrivileges.OptionsView.ShowIndicator = false;
		this.tlPrivileges.OptionsView.ShowRoot = false;
		this.tlPrivileges.Size = new System.Drawing.Size(661, 137);
		this.tlPrivileges.TabIndex = 4;
		this.tlPrivileges.DoubleClick += new System.EventHandler(this.tlPrivileges_DoubleClick);
		//
		// tlPrivilegesResource
		//
		this.tlPrivilegesResource.Caption = "Resource";
		this.tlPrivilegesResource.FieldName = "Role";
		this.tlPrivilegesResource.Name = "tlPrivilegesResource";
		this.tlPrivilegesResource.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
		this.tlPrivilegesResource.Visible = true;
		this.tlPrivilegesResource.VisibleIndex = 0;
		//
		// tlPrivilegesActions
		//
		this.tlPrivilegesActions.Caption = "Actions";
		this.tlPrivilegesActions.FieldName = "DB";
		this.tlPrivilegesActions.Name = "tlPrivilegesActions";
		this.tlPrivilegesActions.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
		this.tlPrivilegesActions.Visible = true;
		this.tlPrivilegesActions.VisibleIndex = 1;
		//
		// laPrivileges
		//
		this.laPrivileges.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laPrivileges.Location = new System.Drawing.Point(12, 4);
		this.laPrivileges.Name = "laPrivileges";
		this.laPrivileges.Size = new System.Drawing.Size(54, 16);
		this.laPrivileges.TabIndex = 2;
		this.laPrivileges.Text = "Privileges";
		//
		// spRoles
		//
		this.spRoles.Dock = System.Windows.Forms.DockStyle.Top;
		this.spRoles.Location = new System.Drawing.Point(0, 190);
		this.spRoles.Name = "spRoles";
		this.spRoles.Size = new System.Drawing.Size(821, 4);
		this.spRoles.TabIndex = 4;
		this.spRoles.TabStop = false;
		//
		// paRoles
		//
		this.paRoles.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.paRoles.Controls.Add(this.bRemoveRole);
		this.paRoles.Controls.Add(this.bEditRole);
		this.paRoles.Controls.Add(this.bAddRole);
		this.paRoles.Controls.Add(this.tlRoles);
		this.paRoles.Controls.Add(this.laRoles);
		this.paRoles.Dock = System.Windows.Forms.DockStyle.Top;
		this.paRoles.Location = new System.Drawing.Point(0, 40);
		this.paRoles.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
		this.paRoles.LookAndFeel.UseDefaultLookAndFeel = false;
		this.paRoles.Margin = new System.Windows.Forms.Padding(4);
		this.paRoles.MinimumSize = new System.Drawing.Size(0, 40);
		this.paRoles.Name = "paRoles";
		this.paRoles.Size = new System.Drawing.Size(821, 150);
		this.paRoles.TabIndex = 3;
		//
		// bRemoveRole
		//
		this.bRemoveRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.bRemoveRole.ImageIndex = 4;
		this.bRemoveRole.ImageList = this.ilMain;
		this.bRemoveRole.Location = new System.Drawing.Point(789, 65);
		this.bRemoveRole.Name = "bRemoveRole";
		this.bRemoveRole.Size = new System.Drawing.Size(24, 23);
		this.bRemoveRole.TabIndex = 3;
		this.bRemoveRole.ToolTip = "Remove role";
		this.bRemoveRole.Click += new System.EventHandler(this.bRemoveRole_Click);
		//
		// bEditRole
		//
		this.bEditRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.bEditRole.ImageIndex = 5;
		this.bEditRole.ImageList = this.ilMain;
		this.bEditRole.Location = new System.Drawing.Point(789, 36);
		this.bEditRole.Name = "bEditRole";
		this.bEditRole.Size = new System.Drawing.Size(24, 23);
		this.bEditRole.TabIndex = 2;
		this.bEditRole.ToolTip = "Edit role";
		this.bEditRole.Click += new System.EventHandler(this.bEditRole_Click);
		//
		// bAddRole
		//
		this.bAddRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.bAddRole.ImageIndex = 3;
		this.bAddRole.ImageList = this.ilMain;
		this.bAddRole.Location = new System.Drawing.Point(789, 7);
		this.bAddRole.Name = "bAddRole";
		this.bAddRole.Size = new System.Drawing.Size(24, 23);
		this.bAddRole.TabIndex = 1;
		this.bAddRole.ToolTip = "Add role";
		this.bAddRole.Click += new System.EventHandler(this.bAddRole_Click);
		//
		// tlRoles
		//
		this.tlRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.tlRoles.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
		this.tlRoles.Appearance.HeaderPanel.Options.UseFont = true;
		this.tlRoles.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
		this.tlRoles.Appearance.Row.Options.UseFont = true;
		this.tlRoles.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
		this.tlRolesRole,
		this.tlRolesDb});
		this.tlRoles.Location = new System.Drawing.Point(122, 7);
		this.tlRoles.Name = "tlRoles";
		this.tlRoles.OptionsBehavior.Editable = false;
		this.tlRoles.OptionsLayout.AddNewColumns = false;
		this.tlRoles.OptionsMenu.EnableColumnMenu = false;
		this.tlRoles.OptionsMenu.EnableFooterMenu = false;
		this.tlRoles.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.tlRoles.OptionsView.ShowIndicator = false;
		this.tlRoles.OptionsView.ShowRoot = false;
		this.tlRoles.Size = new System.Drawing.Size(661, 136);
		this.tlRoles.TabIndex = 0;
		this.tlRoles.DoubleClick += new System.EventHandler(this.tlRoles_DoubleClick);
		//
		// tlRolesRole
		//
		this.tlRolesRole.Caption = "Role";
		this.tlRolesRole.FieldName = "Role";
		this.tlRolesRole.Name = "tlRolesRole";
		this.tlRolesRole.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
		this.tlRolesRole.Visible = true;
		this.tlRolesRole.VisibleIndex = 0;
		//
		// tlRolesDb
		//
		this.tlRolesDb.Caption = "DB";
		this.tlRolesDb.FieldName = "DB";
		this.tlRolesDb.Name = "tlRolesDb";
		this.tlRolesDb.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
		this.tlRolesDb.Visible = true;
		this.tlRolesDb.VisibleIndex = 1;
		//
		// laRoles
		//
		this.laRoles.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laRoles.Location = new System.Drawing.Point(12, 4);
		this.laRoles.Name = "laRoles";
		this.laRoles.Size = new System.Drawing.Size(31, 16);
		this.laRoles.TabIndex = 1;
		this.laRoles.Text = "Roles";
		//
		// paRole
		//
		this.paRole.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.paRole.Controls.Add(this.paWriteConcern);
		this.paRole.Controls.Add(this.spPrivileges);
		this.paRole.Controls.Add(this.paPrivileges);
		this.paRole.Controls.Add(this.spRoles);
		this.paRole.Controls.Add(this.paRoles);
		this.paRole.Controls.Add(this.paProps);
		this.paRole.Dock = System.Windows.Forms.DockStyle.Fill;
		this.paRole.Location = new System.Drawing.Point(0, 26);
		this.paRole.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
		this.paRole.LookAndFeel.UseDefaultLookAndFeel = false;
		this.paRole.Margin = new System.Windows.Forms.Padding(4);
		this.paRole.Name = "paRole";
		this.paRole.Size = new System.Drawing.Size(821, 465);
		this.paRole.TabIndex = 2;
		//
		// bbShowCommand
		//
		this.bbShowCommand.Caption = "Show Command";
		this.bbShowCommand.Id = 9;
		this.bbShowCommand.ImageIndex = 6;
		this.bbShowCommand.Name = "bbShowCommand";
		this.bbShowCommand.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
		//
		// RoleEditorForm
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.paRole);
		this.Controls.Add(this.barDockControlLeft);
		this.Controls.Add(this.barDockControlRight);
		this.Controls.Add(this.barDockControlBottom);
		this.Controls.Add(this.barDockControlTop);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
		this.Margin = new System.Windows.Forms.Padding(4);
		this.Name = "RoleEditorForm";
		this.Size = new System.Drawing.Size(821, 491);
		((System.ComponentModel.ISupportInitialize)(this.paProps)).EndInit();
		this.paProps.ResumeLayout(false);
		this.paProps.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ilMain)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.paWriteConcern)).EndInit();
		this.paWriteConcern.ResumeLayout(false);
		this.paWriteConcern.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.edWTimeout.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.edJOption.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.edWOption.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.paPrivileges)).EndInit();
		this.paPrivileges.ResumeLayout(false);
		this.paPrivileges.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tlPrivileges)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.paRoles)).EndInit();
		this.paRoles.ResumeLayout(false);
		this.paRoles.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tlRoles)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.paRole)).EndInit();
		this.paRole.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
