/*
 * Edits one role on a single form: a name box, a list of inherited roles (role and database), a
 * list of privileges (resource and actions), and a write-concern panel that starts hidden. Each
 * tree-list row keeps its model object in node.Tag, and that tag is the only store of list data.
 * The Set methods rebuild rows from tags and the Get methods read them back in row order. Add and
 * edit buttons open modal dialogs built from the injected control factory, and those dialogs fetch
 * option lists through private query methods that forward to handlers registered by the caller.
 * After each list change the form re-focuses the row, refreshes button state and raises
 * rolesChanged or privilegesChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using SolbeDex.MongoDB.Common;

/// <summary>
/// The form is a child form that exposes its toolbar items and editors as wrapper objects, so the
/// caller drives apply, cancel and show-command without touching DevExpress controls.
/// </summary>
public class RoleEditorForm : BaseChildForm, IListView, IWidget
{
    private ITextEdit applyLink;
    private ITextEdit cancelLink;
    private readonly ITextEdit showCommandLink;
    private IEditorBinding nameEditor;
    private IEditorBinding writeOptionEditor;
    private ICheckBinding journalOptionEditor;
    private INumericBinding writeTimeoutEditor;
    /// <summary>
    /// Raised after every add, edit or remove in the roles list, with no arguments; subscribers
    /// must re-read GetRoles to see the new state.
    /// </summary>
    private PullHandler rolesChanged;
    private PrivilegesChangedHandler privilegesChanged;
    /// <summary>
    /// Both role dialogs query this through OnAddRoleQuery and OnEditRoleQuery, so it must be
    /// registered before a role dialog asks for options.
    /// </summary>
    private GetOptionsHandler rolesRequested;
    /// <summary>
    /// Both privilege dialogs query this for a database's collections, so it must be registered
    /// before a privilege dialog opens.
    /// </summary>
    private CollectionQueryHandler privilegesRequested;
    /// <summary>
    /// Stays null when the parameterless constructor is used; in that case the link and editor
    /// wrappers are never created.
    /// </summary>
    private readonly IControlFactory controlFactory;
    /// <summary>
    /// These three values stay null until their setters run, and they are passed unchanged to each
    /// dialog as it opens.
    /// </summary>
    private string[] databaseNames;
    private string defaultDatabase;
    private string[] resourceNames;
    private IContainer components;
    private BarManager barManager;
    private Bar toolbar;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private ImageCollection ilMain;
    private RepositoryItemComboBox repositoryItemComboBox1;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private PanelControl paProps;
    private TextEdit edName;
    private LabelControl laName;
    private BarButtonItem bbApply;
    private BarButtonItem bbCancel;
    private PanelControl paPrivileges;
    private SimpleButton bRemovePrivilege;
    private SimpleButton bEditPrivilege;
    private SimpleButton bAddPrivilege;
    private TreeList tlPrivileges;
    private TreeListColumn tlPrivilegesResource;
    private TreeListColumn tlPrivilegesActions;
    private LabelControl laPrivileges;
    private SplitterControl spRoles;
    private PanelControl paRoles;
    private SimpleButton bRemoveRole;
    private SimpleButton bEditRole;
    private SimpleButton bAddRole;
    private TreeList tlRoles;
    private TreeListColumn tlRolesRole;
    private TreeListColumn tlRolesDb;
    private LabelControl laRoles;
    private PanelControl paWriteConcern;
    private LabelControl laWTimeout;
    private TextEdit edWOption;
    private LabelControl laW;
    private LabelControl laWriteConcern;
    private SplitterControl spPrivileges;
    private CheckEdit edJOption;
    private SpinEdit edWTimeout;
    private PanelControl paRole;
    private BarButtonItem bbShowCommand;
    protected override int GetHelpTopicId() {
        return 620;
    }

    /// <summary>
    /// With no node given, appends a new root row; otherwise overwrites the cells of the given row
    /// in place. Either way Tag is set to the model, which GetRoles later reads back.
    /// </summary>
    private TreeListNode UpdateRoleNode(RoleEditorDBRole dbRole, TreeListNode node = null) {
        if (node == null) {
            node = tlRoles.AppendNode((object)null, (TreeListNode)null);
        }

        node.SetValue((object)tlRolesDb, (object)dbRole.Database);
        node.SetValue((object)tlRolesRole, (object)dbRole.DbRole);
        node.Tag = (object)dbRole;
        return node;
    }

    /// <summary>
    /// Same pattern as UpdateRoleNode. The cells show the strings the privilege formats for itself,
    /// so a privilege edited elsewhere shows stale text until this runs again for its node.
    /// </summary>
    private TreeListNode UpdatePrivilegeNode(RoleEditorPrivilege privilege, TreeListNode node = null) {
        if (node == null) {
            node = tlPrivileges.AppendNode((object)null, (TreeListNode)null);
        }

        node.SetValue((object)tlPrivilegesResource, (object)privilege.GetResourceStr());
        node.SetValue((object)tlPrivilegesActions, (object)privilege.GetActionsStr());
        node.Tag = (object)privilege;
        return node;
    }

    /// <summary>
    /// Edit and remove are enabled only while a row has focus. The double-click handlers test this
    /// flag, so the edit handlers never cast the Tag of a missing node.
    /// </summary>
    private void UpdateButtons() {
        bool flag = tlRoles.FocusedNode != null;
        bEditRole.Enabled = flag;
        bRemoveRole.Enabled = flag;
        bool flag1 = tlPrivileges.FocusedNode != null;
        bEditPrivilege.Enabled = flag1;
        bRemovePrivilege.Enabled = flag1;
    }

    /// <summary>
    /// A null result from AddDbRole means the dialog produced no role; the list is then left as it
    /// was and no event is raised.
    /// </summary>
    private void bAddRole_Click(object sender,EventArgs e) {
        EditDbRoleForm current = new EditDbRoleForm(this.controlFactory, Form.ActiveForm);
        current.AddRoleQueryHandler(new GetOptionsHandler(this.OnAddRoleQuery));
        RoleEditorDBRole dbRole = current.AddDbRole(this.databaseNames, this.defaultDatabase);
        if (dbRole != null) {
            TreeListNode treeListNode = this.UpdateRoleNode(dbRole, null);
            this.tlRoles.SetFocusedNode(treeListNode);
            this.UpdateButtons();
            if (this.rolesChanged != null) {
                this.rolesChanged();
            }
        }
    }

    private void bEditRole_Click(object sender, EventArgs e) {
        EditDbRoleForm current = new EditDbRoleForm(this.controlFactory, Form.ActiveForm);
        current.AddRoleQueryHandler(new GetOptionsHandler(this.OnEditRoleQuery));
        TreeListNode focusedNode = this.tlRoles.FocusedNode;
        // FocusedNode is not null here, because the edit button and double-click both require a
        // focused row.
        RoleEditorDBRole tag = (RoleEditorDBRole)focusedNode.Tag;
        // The row is redrawn from the same tag object, so any change the dialog makes has to land
        // in that object; a false result skips the refresh and the event.
        if (current.EditDbRole(this.databaseNames, tag)) {
            this.UpdateRoleNode(tag, focusedNode);
            this.tlRoles.SetFocusedNode(focusedNode);
            this.UpdateButtons();
            if (this.rolesChanged != null) {
                this.rolesChanged();
            }
        }
    }

    /// <summary>
    /// Calls the button handler directly with null sender and args, which that handler never reads.
    /// </summary>
    private void tlRoles_DoubleClick(object sender, EventArgs e) {
        if (this.bEditRole.Enabled) {
            this.bEditRole_Click((object)null, (EventArgs)null);
        }
    }

    /// <summary>
    /// UpdateButtons runs after the removal so the buttons match whichever row, if any, then has
    /// focus.
    /// </summary>
    private void bRemoveRole_Click(object sender, EventArgs e) {
        this.tlRoles.Nodes.Remove(this.tlRoles.FocusedNode);
        this.UpdateButtons();
        if (this.rolesChanged != null) {
            this.rolesChanged();
        }
    }

    private void bAddPrivilege_Click(object sender, EventArgs e) {
        EditPrivilegeForm current = new EditPrivilegeForm(controlFactory, Form.ActiveForm);
        current.AddCollectionQueryHandler(new CollectionQueryHandler(this.OnAddPrivilegeQuery));
        RoleEditorPrivilege privilege = current.AddPrivilege(this.databaseNames, resourceNames, this.defaultDatabase);
        if (privilege != null) {
            TreeListNode  treeListNode = this.UpdatePrivilegeNode(privilege, null);
            this.tlPrivileges.SetFocusedNode(treeListNode);
            this.UpdateButtons();
            if (this.privilegesChanged != null) {
                this.privilegesChanged();
            }
        }
    }

    private void bEditPrivilege_Click(object sender, EventArgs e) {
        EditPrivilegeForm current = new EditPrivilegeForm(this.controlFactory, Form.ActiveForm);
        current.AddCollectionQueryHandler(new CollectionQueryHandler(this.OnEditPrivilegeQuery));
        TreeListNode  focusedNode = this.tlPrivileges.FocusedNode;
        RoleEditorPrivilege tag = (RoleEditorPrivilege)focusedNode.Tag;
        // Unlike the role edit, this dialog returns a privilege object, and the row's Tag is
        // replaced with it; null means no change.
        RoleEditorPrivilege roleEditorPrivilege = current.EditPrivilege(databaseNames, this.resourceNames, tag);
        if (roleEditorPrivilege != null) {
            this.UpdatePrivilegeNode(roleEditorPrivilege, focusedNode);
            this.tlPrivileges.SetFocusedNode(focusedNode);
            this.UpdateButtons();
            if (this.privilegesChanged != null) {
                this.privilegesChanged();
            }
        }
    }

    private void bRemovePrivilege_Click(object sender, EventArgs e) {
        this.tlPrivileges.Nodes.Remove(this.tlPrivileges.FocusedNode);
        this.UpdateButtons();
        if (this.privilegesChanged != null) {
            this.privilegesChanged();
        }
    }

    private void tlPrivileges_DoubleClick(object sender, EventArgs e) {
        if (this.bEditPrivilege.Enabled) {
            this.bEditPrivilege_Click((object)null, (EventArgs)null);
        }
    }
    protected override Image GetIcon() {
        return ImageResources.GetRoleIcon();
    }


    /// <summary>
    /// Stored only; the new value affects dialogs opened after this call, not one already open.
    /// </summary>
    public void SetDatabaseNames(string[] names) {
        this.databaseNames = names;
    }


    public void SetResourceNames(string[] names) {
        this.resourceNames = names;
    }

    public void SetDefaultDatabase(string database) {
        this.defaultDatabase = database;
    }

    public ITextEdit GetApplyLink() {
        return this.applyLink;
    }

    /// <summary>
    /// The private setters are called only from the factory constructor.
    /// </summary>
    private void SetApplyLink(ITextEdit link) {
        this.applyLink = link;
    }


    public ITextEdit GetCancelLink() {
        return this.cancelLink;
    }

    private void SetCancelLink(ITextEdit link) {
        this.cancelLink = link;
    }


    /// <summary>
    /// Assigned directly in the constructor because the field is readonly.
    /// </summary>
    public ITextEdit GetShowCommandLink() {
        return this.showCommandLink;
    }


    public IEditorBinding GetNameEditor() {
        return this.nameEditor;
    }

    private void SetNameEditor(IEditorBinding editor) {
        this.nameEditor = editor;
    }


    public IEditorBinding GetWriteOptionEditor() {
        return this.writeOptionEditor;
    }

    private void SetWriteOptionEditor(IEditorBinding editor) {
        this.writeOptionEditor = editor;
    }


    public ICheckBinding GetJournalOptionEditor() {
        return this.journalOptionEditor;
    }

    private void SetJournalOptionEditor(ICheckBinding editor) {
        this.journalOptionEditor = editor;
    }


    public INumericBinding GetWriteTimeoutEditor() {
        return this.writeTimeoutEditor;
    }

    private void SetWriteTimeoutEditor(INumericBinding editor) {
        this.writeTimeoutEditor = editor;
    }


    /// <summary>
    /// Builds a new list from the row tags in display order, so an empty tree gives an empty list,
    /// not null.
    /// </summary>
    public List<RoleEditorDBRole> GetRoles() {
        List<RoleEditorDBRole> list = new List<RoleEditorDBRole>();
        foreach (TreeListNode node in this.tlRoles.Nodes) {
            list.Add((RoleEditorDBRole)node.Tag);
        }

        return list;
    }

    /// <summary>
    /// Clears all rows before adding, so calling it twice does not duplicate entries. BeginUpdate
    /// and EndUpdate sit in try/finally so redrawing resumes even if adding a row throws; the first
    /// row gets focus, and buttons are refreshed after EndUpdate.
    /// </summary>
    public void SetRoles(List<RoleEditorDBRole> roles) {
        this.tlRoles.BeginUpdate();
        try {
            this.tlRoles.ClearNodes();
            foreach (RoleEditorDBRole  roleEditorDbRole in roles) {
                this.UpdateRoleNode(roleEditorDbRole, (TreeListNode)null);
            }

            if (this.tlRoles.Nodes.Count != 0) {
                this.tlRoles.SetFocusedNode(this.tlRoles.Nodes[0]);
            }
        } finally {
            this.tlRoles.EndUpdate();
        }

        this.UpdateButtons();
    }

    public List<RoleEditorPrivilege> GetPrivileges() {
        List<RoleEditorPrivilege> list = new List<RoleEditorPrivilege>();
        foreach (TreeListNode node in this.tlPrivileges.Nodes) {
            list.Add((RoleEditorPrivilege)node.Tag);
        }

        return list;
    }

    /// <summary>
    /// Mirrors SetRoles for the privileges list, with the same clear, refocus and button refresh.
    /// </summary>
    public void SetPrivileges(List<RoleEditorPrivilege> privileges) {
        tlPrivileges.BeginUpdate();
        try {
            this.tlPrivileges.ClearNodes();
            foreach (RoleEditorPrivilege roleEditorPrivilege in privileges) {
                this.UpdatePrivilegeNode(roleEditorPrivilege, null);
            }

            if (this.tlPrivileges.Nodes.Count != 0) {
                this.tlPrivileges.SetFocusedNode(this.tlPrivileges.Nodes[0]);
            }
        } finally {
            this.tlPrivileges.EndUpdate();
        }

        this.UpdateButtons();
    }
    protected override BarManager[] GetBarManagers() {
        return new BarManager[] {this.barManager};
    }

    /// <summary>
    /// These pairs combine and remove delegates, so a handler added twice runs twice and one
    /// removal drops only one copy.
    /// </summary>
    public void AddRolesChanged(PullHandler handler) {
        this.rolesChanged += handler;
    }

    public void RemoveRolesChanged(PullHandler handler) {
        this.rolesChanged -= handler;
    }

    public void AddPrivilegesChanged(PrivilegesChangedHandler handler) {
        this.privilegesChanged += handler;
    }

    public void RemovePrivilegesChanged(PrivilegesChangedHandler handler) {
        this.privilegesChanged -= handler;
    }

    public void AddRolesRequested(GetOptionsHandler handler) {
        this.rolesRequested += handler;
    }

    public void RemoveRolesRequested(GetOptionsHandler handler) {
        this.rolesRequested -= handler;
    }

    public void AddPrivilegesRequested(CollectionQueryHandler handler) {
        this.privilegesRequested += handler;
    }

    public void RemovePrivilegesRequested(CollectionQueryHandler handler) {
        this.privilegesRequested -= handler;
    }


    /// <summary>
    /// Builds only the controls; without the factory, every Get...Link and Get...Editor method
    /// returns null.
    /// </summary>
    public RoleEditorForm() {
        this.InitializeComponent();
    }

    

    /// <summary>
    /// 角色编辑器类
    /// </summary>
    /// <param name="controlFactory">控件包装工厂实例</param>
    public RoleEditorForm(IControlFactory controlFactory) {
        // InitializeComponent must run before the wrappers are made, since each one wraps a
        // control it creates. Only the timeout spin editor is paired with its label.
        this.controlFactory = controlFactory;
        this.InitializeComponent();
        this.SetApplyLink(controlFactory.CreateBarItem(this.bbApply));
        this.SetCancelLink(controlFactory.CreateBarItem(this.bbCancel));
        this.showCommandLink = controlFactory.CreateBarItem(this.bbShowCommand);
        this.SetNameEditor(controlFactory.CreateTextEdit(this.edName, (LabelControl) null));
        this.SetWriteOptionEditor(controlFactory.CreateTextEdit(this.edWOption, (LabelControl) null));
        this.SetJournalOptionEditor(controlFactory.CreateCheckEdit(this.edJOption, (LabelControl) null));
        this.SetWriteTimeoutEditor(controlFactory.CreateSpinEdit(this.edWTimeout, this.laWTimeout));
    }


    /// <summary>
    /// Disposes the designer container as well as the base form when disposing is true.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// 角色编辑器ui代码
    /// </summary>
    private void InitializeComponent() {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(RoleEditorForm));
        this.paProps = new PanelControl();
        this.edName = new TextEdit();
        this.barManager = new BarManager();
        this.toolbar = new Bar();
        this.bbApply = new BarButtonItem();
        this.bbCancel = new BarButtonItem();
        this.barDockControlTop = new BarDockControl();
        this.barDockControlBottom = new BarDockControl();
        this.barDockControlLeft = new BarDockControl();
        this.barDockControlRight = new BarDockControl();
        this.ilMain = new ImageCollection();
        this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
        this.repositoryItemComboBox1 = new RepositoryItemComboBox();
        this.laName = new LabelControl();
        this.paWriteConcern = new PanelControl();
        this.edWTimeout = new SpinEdit();
        this.edJOption = new CheckEdit();
        this.laWTimeout = new LabelControl();
        this.edWOption = new TextEdit();
        this.laW = new LabelControl();
        this.laWriteConcern = new LabelControl();
        this.spPrivileges = new SplitterControl();
        this.paPrivileges = new PanelControl();
        this.bRemovePrivilege = new SimpleButton();
        this.bEditPrivilege = new SimpleButton();
        this.bAddPrivilege = new SimpleButton();
        this.tlPrivileges = new TreeList();
        this.tlPrivilegesResource = new TreeListColumn();
        this.tlPrivilegesActions = new TreeListColumn();
        this.laPrivileges = new LabelControl();
        this.spRoles = new SplitterControl();
        this.paRoles = new PanelControl();
        this.bRemoveRole = new SimpleButton();
        this.bEditRole = new SimpleButton();
        this.bAddRole = new SimpleButton();
        this.tlRoles = new TreeList();
        this.tlRolesRole = new TreeListColumn();
        this.tlRolesDb = new TreeListColumn();
        this.laRoles = new LabelControl();
        this.paRole = new PanelControl();
        this.bbShowCommand = new BarButtonItem();
        ((ISupportInitialize)this.paProps).BeginInit();
        this.paProps.SuspendLayout();
        ((ISupportInitialize)this.edName.Properties).BeginInit();
        ((ISupportInitialize)this.barManager).BeginInit();
        ((ISupportInitialize)this.ilMain).BeginInit();
        ((ISupportInitialize)this.repositoryItemCheckEdit1).BeginInit();
        ((ISupportInitialize)this.repositoryItemComboBox1).BeginInit();
        ((ISupportInitialize)this.paWriteConcern).BeginInit();
        this.paWriteConcern.SuspendLayout();
        ((ISupportInitialize)this.edWTimeout.Properties).BeginInit();
        ((ISupportInitialize)this.edJOption.Properties).BeginInit();
        ((ISupportInitialize)this.edWOption.Properties).BeginInit();
        ((ISupportInitialize)this.paPrivileges).BeginInit();
        this.paPrivileges.SuspendLayout();
        ((ISupportInitialize)this.tlPrivileges).BeginInit();
        ((ISupportInitialize)this.paRoles).BeginInit();
        this.paRoles.SuspendLayout();
        ((ISupportInitialize)this.tlRoles).BeginInit();
        ((ISupportInitialize)this.paRole).BeginInit();
        this.paRole.SuspendLayout();
        this.SuspendLayout();
        this.paProps.BorderStyle = BorderStyles.NoBorder;
        this.paProps.Controls.Add((Control)this.edName);
        this.paProps.Controls.Add((Control)this.laName);
        this.paProps.Dock = DockStyle.Top;
        this.paProps.Location = new Point(0, 0);
        this.paProps.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
        this.paProps.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paProps.Margin = new Padding(4);
        this.paProps.Name = "paProps";
        this.paProps.Size = new Size(821, 40);
        this.paProps.TabIndex = 1;
        this.edName.Location = new Point(122, 12);
        this.edName.MenuManager = (IDXMenuManager)this.barManager;
        this.edName.Name = "edName";
        this.edName.Properties.Appearance.Font = new Font("Tahoma", 10f);
        this.edName.Properties.Appearance.Options.UseFont = true;
        this.edName.Size = new Size(333, 25);
        this.edName.TabIndex = 1;
        this.barManager.AllowCustomization = false;
        this.barManager.AllowQuickCustomization = false;
        this.barManager.Bars.AddRange(new Bar[1] {
   this.toolbar
  });
        this.barManager.DockControls.Add(this.barDockControlTop);
        this.barManager.DockControls.Add(this.barDockControlBottom);
        this.barManager.DockControls.Add(this.barDockControlLeft);
        this.barManager.DockControls.Add(this.barDockControlRight);
        this.barManager.Form = (Control)this;
        this.barManager.Images = (object)this.ilMain;
        this.barManager.Items.AddRange(new BarItem[3] {
   (BarItem) this.bbApply,
   (BarItem) this.bbCancel,
   this.bbShowCommand
  });
        this.barManager.MaxItemId = 10;
        this.barManager.RepositoryItems.AddRange(new RepositoryItem[2] {
   (RepositoryItem) this.repositoryItemCheckEdit1,
   (RepositoryItem) this.repositoryItemComboBox1
  });
        this.toolbar.BarName = "Toolbar";
        this.toolbar.CanDockStyle = BarCanDockStyle.Top;
        this.toolbar.DockCol = 0;
        this.toolbar.DockRow = 0;
        this.toolbar.DockStyle = BarDockStyle.Top;
        this.toolbar.FloatLocation = new Point(49, 167);
        this.toolbar.FloatSize = new Size(46, 24);
        this.toolbar.LinksPersistInfo.AddRange(new LinkPersistInfo[3] {
   new LinkPersistInfo((BarItem) this.bbApply, true),
   new LinkPersistInfo((BarItem) this.bbCancel),
   new LinkPersistInfo(this.bbShowCommand, true)
  });
        this.toolbar.OptionsBar.AllowQuickCustomization = false;
        this.toolbar.OptionsBar.DisableClose = true;
        this.toolbar.OptionsBar.DisableCustomization = true;
        this.toolbar.OptionsBar.DrawDragBorder = false;
        this.toolbar.OptionsBar.UseWholeRow = true;
        this.toolbar.Text = "Toolbar";
        this.bbApply.Caption = "应用";
        this.bbApply.Hint = "应用更改";
        this.bbApply.Id = 7;
        this.bbApply.ImageIndex = 2;
        this.bbApply.Name = "bbApply";
        this.bbApply.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        this.bbCancel.Caption = "Cancel";
        this.bbCancel.Id = 8;
        this.bbCancel.ImageIndex = 1;
        this.bbCancel.Name = "bbCancel";
        this.bbCancel.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = DockStyle.Top;
        this.barDockControlTop.Location = new Point(0, 0);
        this.barDockControlTop.Margin = new Padding(4);
        this.barDockControlTop.Size = new Size(821, 26);
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = DockStyle.Bottom;
        this.barDockControlBottom.Location = new Point(0, 491);
        this.barDockControlBottom.Margin = new Padding(4);
        this.barDockControlBottom.Size = new Size(821, 0);
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = DockStyle.Left;
        this.barDockControlLeft.Location = new Point(0, 26);
        this.barDockControlLeft.Margin = new Padding(4);
        this.barDockControlLeft.Size = new Size(0, 465);
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = DockStyle.Right;
        this.barDockControlRight.Location = new Point(821, 26);
        this.barDockControlRight.Margin = new Padding(4);
        this.barDockControlRight.Size = new Size(0, 465);
        this.ilMain.ImageStream = (ImageCollectionStreamer)componentResourceManager.GetObject("ilMain.ImageStream");
        this.ilMain.Images.SetKeyName(0, "refresh.png");
        this.ilMain.Images.SetKeyName(1, "Symbol Cancel.png");
        this.ilMain.Images.SetKeyName(2, "Symbol OK.png");
        this.ilMain.Images.SetKeyName(3, "add.png");
        this.ilMain.Images.SetKeyName(4, "delete.png");
        this.ilMain.Images.SetKeyName(5, "edit.png");
        this.ilMain.Images.SetKeyName(6, "ShowCommand.png");
        this.repositoryItemCheckEdit1.AutoHeight = false;
        this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        this.repositoryItemComboBox1.AutoHeight = false;
        this.repositoryItemComboBox1.Buttons.AddRange(new EditorButton[1] {
   new EditorButton(ButtonPredefines.Combo)
  });
        this.repositoryItemComboBox1.ImmediatePopup = true;
        this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        this.repositoryItemComboBox1.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.laName.Appearance.Font = new Font("Tahoma", 10f);
        this.laName.Location = new Point(12, 15);
        this.laName.Name = "laName";
        this.laName.Size = new Size(61, 16);
        this.laName.TabIndex = 0;
        this.laName.Text = "Role name";
        this.paWriteConcern.BorderStyle = BorderStyles.NoBorder;
        this.paWriteConcern.Controls.Add((Control)this.edWTimeout);
        this.paWriteConcern.Controls.Add((Control)this.edJOption);
        this.paWriteConcern.Controls.Add((Control)this.laWTimeout);
        this.paWriteConcern.Controls.Add((Control)this.edWOption);
        this.paWriteConcern.Controls.Add((Control)this.laW);
        this.paWriteConcern.Controls.Add((Control)this.laWriteConcern);
        this.paWriteConcern.Dock = DockStyle.Top;
        this.paWriteConcern.Location = new Point(0, 348);
        this.paWriteConcern.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
        this.paWriteConcern.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paWriteConcern.Margin = new Padding(4);
        this.paWriteConcern.Name = "paWriteConcern";
        this.paWriteConcern.Size = new Size(821, 117);
        this.paWriteConcern.TabIndex = 8;
        this.paWriteConcern.Visible = false;
        this.edWTimeout.EditValue = (object)new Decimal(new int[4]);
        this.edWTimeout.Location = new Point(122, 82);
        this.edWTimeout.MenuManager = (IDXMenuManager)this.barManager;
        this.edWTimeout.Name = "edWTimeout";
        this.edWTimeout.Properties.Appearance.Font = new Font("Tahoma", 10f);
        this.edWTimeout.Properties.Appearance.Options.UseFont = true;
        this.edWTimeout.Properties.Buttons.AddRange(new EditorButton[1] {
   new EditorButton()
  });
        this.edWTimeout.Properties.IsFloatValue = false;
        this.edWTimeout.Properties.Mask.EditMask = "N00";
        this.edWTimeout.Size = new Size(118, 25);
        this.edWTimeout.TabIndex = 2;
        this.edJOption.Location = new Point(26, 55);
        this.edJOption.MenuManager = (IDXMenuManager)this.barManager;
        this.edJOption.Name = "edJOption";
        this.edJOption.Properties.Appearance.Font = new Font("Tahoma", 10f);
        this.edJOption.Properties.Appearance.Options.UseFont = true;
        this.edJOption.Properties.Caption = "j option";
        this.edJOption.Size = new Size(75, 21);
        this.edJOption.TabIndex = 1;
        this.laWTimeout.Appearance.Font = new Font("Tahoma", 10f);
        this.laWTimeout.Location = new Point(28, 85);
        this.laWTimeout.Name = "laWTimeout";
        this.laWTimeout.Size = new Size(53, 16);
        this.laWTimeout.TabIndex = 8;
        this.laWTimeout.Text = "wtimeout";
        this.edWOption.Location = new Point(122, 26);
        this.edWOption.MenuManager = (IDXMenuManager)this.barManager;
        this.edWOption.Name = "edWOption";
        this.edWOption.Properties.Appearance.Font = new Font("Tahoma", 10f);
        this.edWOption.Properties.Appearance.Options.UseFont = true;
        this.edWOption.Size = new Size(118, 25);
        this.edWOption.TabIndex = 0;
        this.laW.Appearance.Font = new Font("Tahoma", 10f);
        this.laW.Location = new Point(28, 29);
        this.laW.Name = "laW";
        this.laW.Size = new Size(49, 16);
        this.laW.TabIndex = 4;
        this.laW.Text = "w option";
        this.laWriteConcern.Appearance.Font = new Font("Tahoma", 10f);
        this.laWriteConcern.Location = new Point(12, 4);
        this.laWriteConcern.Name = "laWriteConcern";
        this.laWriteConcern.Size = new Size(80, 16);
        this.laWriteConcern.TabIndex = 3;
        this.laWriteConcern.Text = "Write concern";
        this.spPrivileges.Dock = DockStyle.Top;
        this.spPrivileges.Location = new Point(0, 344);
        this.spPrivileges.Name = "spPrivileges";
        this.spPrivileges.Size = new Size(821, 4);
        this.spPrivileges.TabIndex = 7;
        this.spPrivileges.TabStop = false;
        this.paPrivileges.BorderStyle = BorderStyles.NoBorder;
        this.paPrivileges.Controls.Add((Control)this.bRemovePrivilege);
        this.paPrivileges.Controls.Add((Control)this.bEditPrivilege);
        this.paPrivileges.Controls.Add((Control)this.bAddPrivilege);
        this.paPrivileges.Controls.Add((Control)this.tlPrivileges);
        this.paPrivileges.Controls.Add((Control)this.laPrivileges);
        this.paPrivileges.Dock = DockStyle.Top;
        this.paPrivileges.Location = new Point(0, 194);
        this.paPrivileges.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
        this.paPrivileges.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paPrivileges.Margin = new Padding(4);
        this.paPrivileges.MinimumSize = new Size(0, 40);
        this.paPrivileges.Name = "paPrivileges";
        this.paPrivileges.Size = new Size(821, 150);
        this.paPrivileges.TabIndex = 5;
        this.bRemovePrivilege.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bRemovePrivilege.ImageIndex = 4;
        this.bRemovePrivilege.ImageList = (object)this.ilMain;
        this.bRemovePrivilege.Location = new Point(789, 64);
        this.bRemovePrivilege.Name = "bRemovePrivilege";
        this.bRemovePrivilege.Size = new Size(24, 23);
        this.bRemovePrivilege.TabIndex = 7;
        this.bRemovePrivilege.ToolTip = "Remove privilege";
        this.bRemovePrivilege.Click += new EventHandler(this.bRemovePrivilege_Click);
        this.bEditPrivilege.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bEditPrivilege.ImageIndex = 5;
        this.bEditPrivilege.ImageList = (object)this.ilMain;
        this.bEditPrivilege.Location = new Point(789, 35);
        this.bEditPrivilege.Name = "bEditPrivilege";
        this.bEditPrivilege.Size = new Size(24, 23);
        this.bEditPrivilege.TabIndex = 6;
        this.bEditPrivilege.ToolTip = "Edit privilege";
        this.bEditPrivilege.Click += new EventHandler(this.bEditPrivilege_Click);
        this.bAddPrivilege.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bAddPrivilege.ImageIndex = 3;
        this.bAddPrivilege.ImageList = (object)this.ilMain;
        this.bAddPrivilege.Location = new Point(789, 6);
        this.bAddPrivilege.Name = "bAddPrivilege";
        this.bAddPrivilege.Size = new Size(24, 23);
        this.bAddPrivilege.TabIndex = 5;
        this.bAddPrivilege.ToolTip = "Add privilege";
        this.bAddPrivilege.Click += new EventHandler(this.bAddPrivilege_Click);
        this.tlPrivileges.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.tlPrivileges.Appearance.HeaderPanel.Font = new Font("Tahoma", 10f);
        this.tlPrivileges.Appearance.HeaderPanel.Options.UseFont = true;
        this.tlPrivileges.Appearance.Row.Font = new Font("Tahoma", 10f);
        this.tlPrivileges.Appearance.Row.Options.UseFont = true;
        this.tlPrivileges.Columns.AddRange(new TreeListColumn[2] {
   this.tlPrivilegesResource,
   this.tlPrivilegesActions
  });
        this.tlPrivileges.Location = new Point(122, 6);
        this.tlPrivileges.Name = "tlPrivileges";
        this.tlPrivileges.OptionsBehavior.Editable = false;
        this.tlPrivileges.OptionsLayout.AddNewColumns = false;
        this.tlPrivileges.OptionsMenu.EnableColumnMenu = false;
        this.tlPrivileges.OptionsMenu.EnableFooterMenu = false;
        this.tlPrivileges.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.tlPrivileges.OptionsView.ShowIndicator = false;
        this.tlPrivileges.OptionsView.ShowRoot = false;
        this.tlPrivileges.Size = new Size(661, 137);
        this.tlPrivileges.TabIndex = 4;
        this.tlPrivileges.DoubleClick += new EventHandler(this.tlPrivileges_DoubleClick);
        this.tlPrivilegesResource.Caption = "Resource";
        this.tlPrivilegesResource.FieldName = "Role";
        this.tlPrivilegesResource.Name = "tlPrivilegesResource";
        this.tlPrivilegesResource.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.tlPrivilegesResource.Visible = true;
        this.tlPrivilegesResource.VisibleIndex = 0;
        this.tlPrivilegesActions.Caption = "Actions";
        this.tlPrivilegesActions.FieldName = "DB";
        this.tlPrivilegesActions.Name = "tlPrivilegesActions";
        this.tlPrivilegesActions.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.tlPrivilegesActions.Visible = true;
        this.tlPrivilegesActions.VisibleIndex = 1;
        this.laPrivileges.Appearance.Font = new Font("Tahoma", 10f);
        this.laPrivileges.Location = new Point(12, 4);
        this.laPrivileges.Name = "laPrivileges";
        this.laPrivileges.Size = new Size(54, 16);
        this.laPrivileges.TabIndex = 2;
        this.laPrivileges.Text = "Privileges";
        this.spRoles.Dock = DockStyle.Top;
        this.spRoles.Location = new Point(0, 190);
        this.spRoles.Name = "spRoles";
        this.spRoles.Size = new Size(821, 4);
        this.spRoles.TabIndex = 4;
        this.spRoles.TabStop = false;
        this.paRoles.BorderStyle = BorderStyles.NoBorder;
        this.paRoles.Controls.Add((Control)this.bRemoveRole);
        this.paRoles.Controls.Add((Control)this.bEditRole);
        this.paRoles.Controls.Add((Control)this.bAddRole);
        this.paRoles.Controls.Add((Control)this.tlRoles);
        this.paRoles.Controls.Add((Control)this.laRoles);
        this.paRoles.Dock = DockStyle.Top;
        this.paRoles.Location = new Point(0, 40);
        this.paRoles.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
        this.paRoles.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paRoles.Margin = new Padding(4);
        this.paRoles.MinimumSize = new Size(0, 40);
        this.paRoles.Name = "paRoles";
        this.paRoles.Size = new Size(821, 150);
        this.paRoles.TabIndex = 3;
        this.bRemoveRole.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bRemoveRole.ImageIndex = 4;
        this.bRemoveRole.ImageList = (object)this.ilMain;
        this.bRemoveRole.Location = new Point(789, 65);
        this.bRemoveRole.Name = "bRemoveRole";
        this.bRemoveRole.Size = new Size(24, 23);
        this.bRemoveRole.TabIndex = 3;
        this.bRemoveRole.ToolTip = "Remove role";
        this.bRemoveRole.Click += new EventHandler(this.bRemoveRole_Click);
        this.bEditRole.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bEditRole.ImageIndex = 5;
        this.bEditRole.ImageList = (object)this.ilMain;
        this.bEditRole.Location = new Point(789, 36);
        this.bEditRole.Name = "bEditRole";
        this.bEditRole.Size = new Size(24, 23);
        this.bEditRole.TabIndex = 2;
        this.bEditRole.ToolTip = "Edit role";
        this.bEditRole.Click += new EventHandler(this.bEditRole_Click);
        this.bAddRole.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bAddRole.ImageIndex = 3;
        this.bAddRole.ImageList = (object)this.ilMain;
        this.bAddRole.Location = new Point(789, 7);
        this.bAddRole.Name = "bAddRole";
        this.bAddRole.Size = new Size(24, 23);
        this.bAddRole.TabIndex = 1;
        this.bAddRole.ToolTip = "Add role";
        this.bAddRole.Click += new EventHandler(this.bAddRole_Click);
        this.tlRoles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.tlRoles.Appearance.HeaderPanel.Font = new Font("Tahoma", 10f);
        this.tlRoles.Appearance.HeaderPanel.Options.UseFont = true;
        this.tlRoles.Appearance.Row.Font = new Font("Tahoma", 10f);
        this.tlRoles.Appearance.Row.Options.UseFont = true;
        this.tlRoles.Columns.AddRange(new TreeListColumn[2] {
   this.tlRolesRole,
   this.tlRolesDb
  });
        this.tlRoles.Location = new Point(122, 7);
        this.tlRoles.Name = "tlRoles";
        this.tlRoles.OptionsBehavior.Editable = false;
        this.tlRoles.OptionsLayout.AddNewColumns = false;
        this.tlRoles.OptionsMenu.EnableColumnMenu = false;
        this.tlRoles.OptionsMenu.EnableFooterMenu = false;
        this.tlRoles.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.tlRoles.OptionsView.ShowIndicator = false;
        this.tlRoles.OptionsView.ShowRoot = false;
        this.tlRoles.Size = new Size(661, 136);
        this.tlRoles.TabIndex = 0;
        this.tlRoles.DoubleClick += new EventHandler(this.tlRoles_DoubleClick);
        this.tlRolesRole.Caption = "Role";
        this.tlRolesRole.FieldName = "Role";
        this.tlRolesRole.Name = "tlRolesRole";
        this.tlRolesRole.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.tlRolesRole.Visible = true;
        this.tlRolesRole.VisibleIndex = 0;
        this.tlRolesDb.Caption = "DB";
        this.tlRolesDb.FieldName = "DB";
        this.tlRolesDb.Name = "tlRolesDb";
        this.tlRolesDb.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.tlRolesDb.Visible = true;
        this.tlRolesDb.VisibleIndex = 1;
        this.laRoles.Appearance.Font = new Font("Tahoma", 10f);
        this.laRoles.Location = new Point(12, 4);
        this.laRoles.Name = "laRoles";
        this.laRoles.Size = new Size(31, 16);
        this.laRoles.TabIndex = 1;
        this.laRoles.Text = "Roles";
        this.paRole.BorderStyle = BorderStyles.NoBorder;
        this.paRole.Controls.Add((Control)this.paWriteConcern);
        this.paRole.Controls.Add((Control)this.spPrivileges);
        this.paRole.Controls.Add((Control)this.paPrivileges);
        this.paRole.Controls.Add((Control)this.spRoles);
        this.paRole.Controls.Add((Control)this.paRoles);
        this.paRole.Controls.Add((Control)this.paProps);
        this.paRole.Dock = DockStyle.Fill;
        this.paRole.Location = new Point(0, 26);
        this.paRole.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
        this.paRole.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paRole.Margin = new Padding(4);
        this.paRole.Name = "paRole";
        this.paRole.Size = new Size(821, 465);
        this.paRole.TabIndex = 2;
        this.bbShowCommand.Caption = "Show Command";
        this.bbShowCommand.Id = 9;
        this.bbShowCommand.ImageIndex = 6;
        this.bbShowCommand.Name = "bbShowCommand";
        this.bbShowCommand.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        this.AutoScaleDimensions = new SizeF(8f, 16f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add((Control)this.paRole);
        this.Controls.Add((Control)this.barDockControlLeft);
        this.Controls.Add((Control)this.barDockControlRight);
        this.Controls.Add((Control)this.barDockControlBottom);
        this.Controls.Add((Control)this.barDockControlTop);
        this.Font = new Font("Microsoft Sans Serif", 10f);
        this.Margin = new Padding(4);
        this.Name = "RoleEditorForm";
        this.Size = new Size(821, 491);
        ((ISupportInitialize)this.paProps).EndInit();
        this.paProps.ResumeLayout(false);
        this.paProps.PerformLayout();
        ((ISupportInitialize)this.edName.Properties).EndInit();
        ((ISupportInitialize)this.barManager).EndInit();
        ((ISupportInitialize)this.ilMain).EndInit();
        ((ISupportInitialize)this.repositoryItemCheckEdit1).EndInit();
        ((ISupportInitialize)this.repositoryItemComboBox1).EndInit();
        ((ISupportInitialize)this.paWriteConcern).EndInit();
        this.paWriteConcern.ResumeLayout(false);
        this.paWriteConcern.PerformLayout();
        ((ISupportInitialize)this.edWTimeout.Properties).EndInit();
        ((ISupportInitialize)this.edJOption.Properties).EndInit();
        ((ISupportInitialize)this.edWOption.Properties).EndInit();
        ((ISupportInitialize)this.paPrivileges).EndInit();
        this.paPrivileges.ResumeLayout(false);
        this.paPrivileges.PerformLayout();
        ((ISupportInitialize)this.tlPrivileges).EndInit();
        ((ISupportInitialize)this.paRoles).EndInit();
        this.paRoles.ResumeLayout(false);
        this.paRoles.PerformLayout();
        ((ISupportInitialize)this.tlRoles).EndInit();
        ((ISupportInitialize)this.paRole).EndInit();
        this.paRole.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// With several handlers registered, each one writes the same out variable, so the last
    /// handler's array is the one the dialog receives.
    /// </summary>
    private void OnAddRoleQuery(string database, out string[] options) {
        this.rolesRequested.Invoke(database, out options);
    }

    private void OnEditRoleQuery(string database, out string[] options) {
        this.rolesRequested.Invoke(database, out options);
    }

    /// <summary>
    /// Asks the caller for the collections of the given database and hands the array straight back
    /// to the privilege dialog.
    /// </summary>
    private void OnAddPrivilegeQuery(string database, out string[] collections) {
        this.privilegesRequested.Invoke(database, out collections);
    }

    private void OnEditPrivilegeQuery(string database, out string[] collections) {
        this.privilegesRequested.Invoke(database, out collections);
    }
}
