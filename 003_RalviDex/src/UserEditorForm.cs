/*
 * Edits a user's name, password, password confirmation, custom data script and a list of database
 * roles. The binder constructor hands the toolbar items and editors to an IControlBinder and keeps
 * the bindings it returns, which are exposed both as properties and through explicit IKeyedSet
 * methods. Each role row keeps its DbRole in the node Tag, so Roles and LoadRoles read and write
 * the tree directly. Adding or editing a role opens an EditDbRoleForm that receives the stored
 * database names, and that form's name lookups are forwarded to handlers registered through
 * AddDbLookup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

internal class UserEditorForm : BaseChildForm, IKeyedSet, IWidget
{
    private IColumnView iBarApply;
    private IColumnView iBarCancel;
    /// <summary>
    /// Assigned only in the binder constructor, so it stays null when the form is built with the
    /// parameterless constructor.
    /// </summary>
    private readonly IColumnView iBarShowCommand;
    private ITextBinding _Name;
    private ITextBinding iEditPassword;
    private ITextBinding iEditConfirmPassword;
    private IScriptEditorBinding _CustomData;
    /// <summary>
    /// Multicast delegate built by AddRolesChanged; it is null while no handler is attached, which
    /// is why every call site checks it first.
    /// </summary>
    private RolesChangedHandler _OnRolesChanged;
    /// <summary>
    /// Invoked with no null check in Form_GetDatabaseNames, so a handler must be registered before
    /// a child role form asks for names.
    /// </summary>
    private DbLookupHandler _GetDatabaseNames;
    private readonly IControlBinder _Editor;
    /// <summary>
    /// Null until SetDbNames is called; passed unchanged to the child form on both add and edit.
    /// </summary>
    private string[] _Databases;
    /// <summary>
    /// Set by SetUserName and passed only to AddRole, together with _Databases.
    /// </summary>
    private string _Database;

    public UserEditorForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Chains to this() so the designer controls exist before their bar items and editors are
    /// handed to the binder.
    /// </summary>
    public UserEditorForm(IControlBinder editor): this()
    {
        _Editor = editor;
        this.iBarApply = editor.GetBarItem(this.bbApply);
        this.iBarCancel = editor.GetBarItem(this.bbCancel);
        this.iBarShowCommand = editor.GetBarItem(this.bbShowCommand);

        _Name = editor.RegisterEdit(this.edName, this.laName);
        this.iEditPassword = editor.RegisterEdit(this.edPassword, this.laPassword);
        this.iEditConfirmPassword = editor.RegisterEdit(this.edConfirmPassword, this.laConfirmPassword);

        // Custom data is a script editor, bound through the binder's script editor binding with no
        // label.
        _CustomData = editor.CreateScriptEditorBinding(this.edCustomData, null);
    }

    protected override int GetHelpTopicId()
    {
        return 790;
    }

    /// <summary>
    /// With no node given, appends a new top-level row; with a node, rewrites that row's two cells
    /// in place. Storing the DbRole in Tag is what lets Roles and the edit handler get the object
    /// back.
    /// </summary>
    private TreeListNode CreateRolesRow(DbRole role, TreeListNode node = null)
    {
        if (node == null)
            node = tlRoles.AppendNode(null, null);

        node.SetValue(this.tlRolesDb, role.GetDatabase());
        node.SetValue(this.tlRolesRole, role.GetDbRole());
        node.Tag = role;
        return node;
    }

    /// <summary>
    /// Add stays enabled at all times; edit and remove need a focused row, because both read
    /// tlRoles.FocusedNode without checking it.
    /// </summary>
    private void RefreshButtons()
    {
        bool hasFocus = tlRoles.FocusedNode != null;
        this.bEditRole.Enabled = hasFocus;
        this.bRemoveRole.Enabled = hasFocus;
    }

    /// <summary>
    /// A null result from AddRole means nothing was added, so the tree and listeners are left
    /// untouched. Otherwise the new row is focused, which enables edit and remove.
    /// </summary>
    private void bAddRole_Click(object sender, EventArgs e)
    {
        var childForm = new EditDbRoleForm(_Editor, Form.ActiveForm);
        childForm.RolesLookup += new RoleLookupCallback(this.Form_GetDatabaseNames);
        var role = childForm.AddRole(_Databases, _Database);
        if (role != null)
        {
            var node = this.CreateRolesRow(role);
            this.tlRoles.SetFocusedNode(node);
            this.RefreshButtons();
            if (_OnRolesChanged != null)
                _OnRolesChanged();
        }
    }

    /// <summary>
    /// Reads the DbRole from the focused row's Tag. After EditRole returns true, the same row is
    /// refreshed from that DbRole instance, so the row count does not change.
    /// </summary>
    private void bEditRole_Click(object sender, EventArgs e)
    {
        var childForm = new EditDbRoleForm(_Editor, Form.ActiveForm);
        childForm.RolesLookup += new RoleLookupCallback(this.Form_GetDatabaseNames);
        var node = this.tlRoles.FocusedNode;
        var role = (DbRole)node.Tag;
        if (childForm.EditRole(_Databases, role))
        {
            this.CreateRolesRow(role, node);
            this.tlRoles.SetFocusedNode(node);
            this.RefreshButtons();
            if (_OnRolesChanged != null)
                _OnRolesChanged();
        }
    }

    /// <summary>
    /// Checks the enabled flag instead of the focus, so a double-click with no focused row does
    /// nothing.
    /// </summary>
    private void tlRoles_DoubleClick(object sender, EventArgs e)
    {
        if (this.bEditRole.Enabled)
            this.bEditRole_Click(null, null);
    }

    /// <summary>
    /// Removing the focused node moves focus, so RefreshButtons runs afterwards to match the
    /// buttons to the new state.
    /// </summary>
    private void bRemoveRole_Click(object sender, EventArgs e)
    {
        this.tlRoles.Nodes.Remove(this.tlRoles.FocusedNode);
        this.RefreshButtons();
        if (_OnRolesChanged != null)
            _OnRolesChanged();
    }

    protected override Image GetIconImage()
    {
        return ImageResources2.GetUserEditorIcon();
    }

    public void SetDbNames(string[] databases)
    {
        _Databases = databases;
    }

    public void SetUserName(string database)
    {
        _Database = database;
    }

    public IColumnView ApplyItem
    {
        get { return this.iBarApply; }
        private set { this.iBarApply = value; }
    }

    public IColumnView CancelItem
    {
        get { return this.iBarCancel; }
        private set { this.iBarCancel = value; }
    }

    public IColumnView ShowCommandItem
    {
        get { return this.iBarShowCommand; }
    }

    public ITextBinding NameBinding
    {
        get { return _Name; }
        private set { _Name = value; }
    }

    public ITextBinding PasswordBinding
    {
        get { return this.iEditPassword; }
        private set { this.iEditPassword = value; }
    }

    public ITextBinding ConfirmPasswordBinding
    {
        get { return this.iEditConfirmPassword; }
        private set { this.iEditConfirmPassword = value; }
    }

    public IScriptEditorBinding CustomDataBinding
    {
        get { return _CustomData; }
        private set { _CustomData = value; }
    }

    /// <summary>
    /// Explicit interface members return the same objects as the public properties, shaped as
    /// methods.
    /// </summary>
    IColumnView IKeyedSet.ApplyItem() => ApplyItem;
    IColumnView IKeyedSet.CancelItem() => CancelItem;
    IColumnView IKeyedSet.ShowCommandItem() => ShowCommandItem;
    ITextBinding IKeyedSet.NameBinding() => NameBinding;
    ITextBinding IKeyedSet.PasswordBinding() => PasswordBinding;
    ITextBinding IKeyedSet.ConfirmPasswordBinding() => ConfirmPasswordBinding;
    IScriptEditorBinding IKeyedSet.CustomDataBinding() => CustomDataBinding;
    List<DbRole> IKeyedSet.Roles() => Roles;

    /// <summary>
    /// Builds a new list on each get from the top-level nodes in display order. Changing the
    /// returned list does not change the tree.
    /// </summary>
    public List<DbRole> Roles
    {
        get
        {
            var roles = new List<DbRole>();
            foreach (TreeListNode node in this.tlRoles.Nodes)
            {
                roles.Add((DbRole)node.Tag);
            }
            return roles;
        }
    }

    /// <summary>
    /// BeginUpdate and EndUpdate in try/finally hold off redrawing for each row and let updates
    /// resume even if a role throws. Focusing the first row enables edit and remove. An empty list
    /// leaves them disabled. Unlike the button handlers, it does not raise the roles-changed
    /// handlers.
    /// </summary>
    public void LoadRoles(List<DbRole> value)
    {
        this.tlRoles.BeginUpdate();
        try
        {
            this.tlRoles.ClearNodes();
            foreach (var role in value)
            {
                this.CreateRolesRow(role);
            }
            if (this.tlRoles.Nodes.Count > 0)
                this.tlRoles.SetFocusedNode(this.tlRoles.Nodes[0]);
        }
        finally
        {
            this.tlRoles.EndUpdate();
        }
        this.RefreshButtons();
    }

    protected override BarManager[] GetBarManagers()
    {
        return new BarManager[]{barManager};
    }

    /// <summary>
    /// Handlers accumulate, so every registered handler runs on each add, successful edit or
    /// remove.
    /// </summary>
    public void AddRolesChanged(RolesChangedHandler value)
    {
        _OnRolesChanged += value;
    }

    public void RemoveRolesChanged(RolesChangedHandler value)
    {
        _OnRolesChanged -= value;
    }

    public void AddDbLookup(DbLookupHandler value)
    {
        _GetDatabaseNames += value;
    }

    public void RemoveDbLookup(DbLookupHandler value)
    {
        _GetDatabaseNames -= value;
    }

    /// <summary>
    /// Adapts the child form's RoleLookupCallback to the stored DbLookupHandler, passing the
    /// database argument and the out array straight through.
    /// </summary>
    private void Form_GetDatabaseNames(string database, out string[] databases)
    {
        _GetDatabaseNames(database, out databases);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserEditorForm));
            paProps = new PanelControl();
            edPassword = new TextEdit();
            edConfirmPassword = new TextEdit();
            laPassword = new LabelControl();
            laConfirmPassword = new LabelControl();
            edName = new TextEdit();
            barManager = new BarManager();
            bar1 = new Bar();
            bbApply = new BarButtonItem();
            bbCancel = new BarButtonItem();
            bbShowCommand = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ilMain = new DevExpress.Utils.ImageCollection();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            laName = new LabelControl();
            paWriteConcern = new PanelControl();
            edWTimeout = new SpinEdit();
            edJOption = new CheckEdit();
            laWTimeout = new LabelControl();
            edWOption = new TextEdit();
            laW = new LabelControl();
            laWriteConcern = new LabelControl();
            spPrivileges = new SplitterControl();
            paPrivileges = new PanelControl();
            edCustomData = new ScriptEditorControl();
            laCustomData = new LabelControl();
            spRoles = new SplitterControl();
            paRoles = new PanelControl();
            bRemoveRole = new DevExpress.XtraEditors.SimpleButton();
            bEditRole = new DevExpress.XtraEditors.SimpleButton();
            bAddRole = new DevExpress.XtraEditors.SimpleButton();
            tlRoles = new DevExpress.XtraTreeList.TreeList();
            tlRolesRole = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlRolesDb = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            laRoles = new LabelControl();
            paRole = new PanelControl();
            ((System.ComponentModel.ISupportInitialize)(paProps)).BeginInit();
            paProps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(edPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edConfirmPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ilMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(paWriteConcern)).BeginInit();
            paWriteConcern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(edWTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edJOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edWOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(paPrivileges)).BeginInit();
            paPrivileges.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(paRoles)).BeginInit();
            paRoles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tlRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(paRole)).BeginInit();
            paRole.SuspendLayout();
            SuspendLayout();
            // 
            // paProps
            // 
            paProps.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            paProps.Controls.Add(edPassword);
            paProps.Controls.Add(edConfirmPassword);
            paProps.Controls.Add(laPassword);
            paProps.Controls.Add(laConfirmPassword);
            paProps.Controls.Add(edName);
            paProps.Controls.Add(laName);
            paProps.Dock = System.Windows.Forms.DockStyle.Top;
            paProps.Location = new System.Drawing.Point(0, 0);
            paProps.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            paProps.LookAndFeel.UseDefaultLookAndFeel = false;
            paProps.Margin = new System.Windows.Forms.Padding(4);
            paProps.Name = "paProps";
            paProps.Size = new System.Drawing.Size(821, 101);
            paProps.TabIndex = 1;
            // 
            // edPassword
            // 
            edPassword.Location = new System.Drawing.Point(135, 41);
            edPassword.Name = "edPassword";
            edPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            edPassword.Properties.Appearance.Options.UseFont = true;
            edPassword.Properties.PasswordChar = '*';
            edPassword.Size = new System.Drawing.Size(320, 25);
            edPassword.TabIndex = 1;
            // 
            // edConfirmPassword
            // 
            edConfirmPassword.Location = new System.Drawing.Point(135, 70);
            edConfirmPassword.Name = "edConfirmPassword";
            edConfirmPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            edConfirmPassword.Properties.Appearance.Options.UseFont = true;
            edConfirmPassword.Properties.PasswordChar = '*';
            edConfirmPassword.Size = new System.Drawing.Size(320, 25);
            edConfirmPassword.TabIndex = 2;
            // 
            // laPassword
            // 
            laPassword.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            laPassword.Location = new System.Drawing.Point(12, 44);
            laPassword.Name = "laPassword";
            laPassword.Size = new System.Drawing.Size(55, 16);
            laPassword.TabIndex = 6;
            laPassword.Text = "Password";
            // 
            // laConfirmPassword
            // 
            laConfirmPassword.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            laConfirmPassword.Location = new System.Drawing.Point(12, 73);
            laConfirmPassword.Name = "laConfirmPassword";
            laConfirmPassword.Size = new System.Drawing.Size(104, 16);
            laConfirmPassword.TabIndex = 8;
            laConfirmPassword.Text = "Confirm password";
            // 
            // edName
            // 
            edName.Location = new System.Drawing.Point(135, 12);
            edName.MenuManager = barManager;
            edName.Name = "edName";
            edName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            edName.Properties.Appearance.Options.UseFont = true;
            edName.Size = new System.Drawing.Size(320, 25);
            edName.TabIndex = 0;
            // 
            // barManager
            // 
            barManager.AllowCustomization = false;
            barManager.AllowQuickCustomization = false;
            barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            bar1});
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Images = ilMain;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            bbApply,
            bbCancel,
            bbShowCommand});
            barManager.MaxItemId = 10;
            barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemCheckEdit1,
            repositoryItemComboBox1});
            // 
            // bar1
            // 
            bar1.BarName = "Toolbar";
            bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.FloatLocation = new System.Drawing.Point(49, 167);
            bar1.FloatSize = new System.Drawing.Size(46, 24);
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbApply, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbShowCommand, true)});
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DisableClose = true;
            bar1.OptionsBar.DisableCustomization = true;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.Text = "Toolbar";
            // 
            // bbApply
            // 
            bbApply.Caption = "Apply";
            bbApply.Hint = "Apply Changes";
            bbApply.Id = 7;
            bbApply.ImageIndex = 2;
            bbApply.Name = "bbApply";
            bbApply.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // bbCancel
            // 
            bbCancel.Caption = "Cancel";
            bbCancel.Id = 8;
            bbCancel.ImageIndex = 1;
            bbCancel.Name = "bbCancel";
            bbCancel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // bbShowCommand
            // 
            bbShowCommand.Caption = "Show Command";
            bbShowCommand.Id = 9;
            bbShowCommand.ImageIndex = 6;
            bbShowCommand.Name = "bbShowCommand";
            bbShowCommand.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
            barDockControlTop.Size = new System.Drawing.Size(821, 26);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 491);
            barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
            barDockControlBottom.Size = new System.Drawing.Size(821, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 26);
            barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
            barDockControlLeft.Size = new System.Drawing.Size(0, 465);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(821, 26);
            barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
            barDockControlRight.Size = new System.Drawing.Size(0, 465);
            // 
            // ilMain
            // 
            ilMain.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream")));
            ilMain.Images.SetKeyName(0, "refresh.png");
            ilMain.Images.SetKeyName(1, "Symbol Cancel.png");
            ilMain.Images.SetKeyName(2, "Symbol OK.png");
            ilMain.Images.SetKeyName(3, "add.png");
            ilMain.Images.SetKeyName(4, "delete.png");
            ilMain.Images.SetKeyName(5, "edit.png");
            ilMain.Images.SetKeyName(6, "ShowCommand.png");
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
            laName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            laName.Location = new System.Drawing.Point(12, 15);
            laName.Name = "laName";
            laName.Size = new System.Drawing.Size(62, 16);
            laName.TabIndex = 0;
            laName.Text = "User name";
            // 
            // paWriteConcern
            // 
            paWriteConcern.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            paWriteConcern.Controls.Add(edWTimeout);
            paWriteConcern.Controls.Add(edJOption);
            paWriteConcern.Controls.Add(laWTimeout);
            paWriteConcern.Controls.Add(edWOption);
            paWriteConcern.Controls.Add(laW);
            paWriteConcern.Controls.Add(laWriteConcern);
            paWriteConcern.Dock = System.Windows.Forms.DockStyle.Top;
            paWriteConcern.Location = new System.Drawing.Point(0, 454);
            paWriteConcern.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            paWriteConcern.LookAndFeel.UseDefaultLookAndFeel = false;
            paWriteConcern.Margin = new System.Windows.Forms.Padding(4);
            paWriteConcern.Name = "paWriteConcern";
            paWriteConcern.Size = new System.Drawing.Size(821, 117);
            paWriteConcern.TabIndex = 8;
            paWriteConcern.Visible = false;
            // 
            // edWTimeout
            // 
            edWTimeout.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            edWTimeout.Location = new System.Drawing.Point(122, 82);
            edWTimeout.MenuManager = barManager;
            edWTimeout.Name = "edWTimeout";
            edWTimeout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            edWTimeout.Properties.Appearance.Options.UseFont = true;
            edWTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            edWTimeout.Properties.IsFloatValue = false;
            edWTimeout.Properties.Mask.EditMask = "N00";
            edWTimeout.Size = new System.Drawing.Size(118, 25);
            edWTimeout.TabIndex = 2;
            // 
            // edJOption
            // 
            edJOption.Location = new System.Drawing.Point(26, 55);
            edJOption.MenuManager = barManager;
            edJOption.Name = "edJOption";
            edJOption.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            edJOption.Properties.Appearance.Options.UseFont = true;
            edJOption.Properties.Caption = "j option";
            edJOption.Size = new System.Drawing.Size(75, 21);
            edJOption.TabIndex = 1;
            // 
            // laWTimeout
            // 
            laWTimeout.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            laWTimeout.Location = new System.Drawing.Point(28, 85);
            laWTimeout.Name = "laWTimeout";
            laWTimeout.Size = new System.Drawing.Size(53, 16);
            laWTimeout.TabIndex = 8;
            laWTimeout.Text = "wtimeout";
            // 
            // edWOption
            // 
            edWOption.Location = new System.Drawing.Point(122, 26);
            edWOption.MenuManager = barManager;
            edWOption.Name = "edWOption";
            edWOption.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            edWOption.Properties.Appearance.Options.UseFont = true;
            edWOption.Size = new System.Drawing.Size(118, 25);
            edWOption.TabIndex = 0;
            // 
            // laW
            // 
            laW.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            laW.Location = new System.Drawing.Point(28, 29);
            laW.Name = "laW";
            laW.Size = new System.Drawing.Size(49, 16);
            laW.TabIndex = 4;
            laW.Text = "w option";
            // 
            // laWriteConcern
            // 
            laWriteConcern.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            laWriteConcern.Location = new System.Drawing.Point(12, 4);
            laWriteConcern.Name = "laWriteConcern";
            laWriteConcern.Size = new System.Drawing.Size(80, 16);
            laWriteConcern.TabIndex = 3;
            laWriteConcern.Text = "Write concern";
            // 
            // spPrivileges
            // 
            spPrivileges.Dock = System.Windows.Forms.DockStyle.Top;
            spPrivileges.Location = new System.Drawing.Point(0, 450);
            spPrivileges.Name = "spPrivileges";
            spPrivileges.Size = new System.Drawing.Size(821, 4);
            spPrivileges.TabIndex = 7;
            spPrivileges.TabStop = false;
            // 
            // paPrivileges
            // 
            paPrivileges.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            paPrivileges.Controls.Add(edCustomData);
            paPrivileges.Controls.Add(laCustomData);
            paPrivileges.Dock = System.Windows.Forms.DockStyle.Top;
            paPrivileges.Location = new System.Drawing.Point(0, 300);
            paPrivileges.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            paPrivileges.LookAndFeel.UseDefaultLookAndFeel = false;
            paPrivileges.Margin = new System.Windows.Forms.Padding(4);
            paPrivileges.MinimumSize = new System.Drawing.Size(0, 40);
            paPrivileges.Name = "paPrivileges";
            paPrivileges.Size = new System.Drawing.Size(821, 150);
            paPrivileges.TabIndex = 5;
            // 
            // edCustomData
            // 
            edCustomData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            edCustomData.SetAutocompleteEnabled(true);
            edCustomData.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            edCustomData.SetAutoRefresh(false);
            edCustomData.Location = new System.Drawing.Point(135, 7);
            edCustomData.Margin = new System.Windows.Forms.Padding(4);
            edCustomData.Name = "edCustomData";
            edCustomData.SetReadOnly(false);
            edCustomData.SetEditorText("");
            edCustomData.Size = new System.Drawing.Size(678, 136);
            edCustomData.TabIndex = 3;
            // 
            // laCustomData
            // 
            laCustomData.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            laCustomData.Location = new System.Drawing.Point(12, 4);
            laCustomData.Name = "laCustomData";
            laCustomData.Size = new System.Drawing.Size(72, 16);
            laCustomData.TabIndex = 2;
            laCustomData.Text = "Custom data";
            // 
            // spRoles
            // 
            spRoles.Dock = System.Windows.Forms.DockStyle.Top;
            spRoles.Location = new System.Drawing.Point(0, 296);
            spRoles.Name = "spRoles";
            spRoles.Size = new System.Drawing.Size(821, 4);
            spRoles.TabIndex = 4;
            spRoles.TabStop = false;
            // 
            // paRoles
            // 
            paRoles.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            paRoles.Controls.Add(bRemoveRole);
            paRoles.Controls.Add(bEditRole);
            paRoles.Controls.Add(bAddRole);
            paRoles.Controls.Add(tlRoles);
            paRoles.Controls.Add(laRoles);
            paRoles.Dock = System.Windows.Forms.DockStyle.Top;
            paRoles.Location = new System.Drawing.Point(0, 101);
            paRoles.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            paRoles.LookAndFeel.UseDefaultLookAndFeel = false;
            paRoles.Margin = new System.Windows.Forms.Padding(4);
            paRoles.MinimumSize = new System.Drawing.Size(0, 40);
            paRoles.Name = "paRoles";
            paRoles.Size = new System.Drawing.Size(821, 195);
            paRoles.TabIndex = 3;
            // 
            // bRemoveRole
            // 
            bRemoveRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            bRemoveRole.ImageIndex = 4;
            bRemoveRole.ImageList = ilMain;
            bRemoveRole.Location = new System.Drawing.Point(789, 65);
            bRemoveRole.Name = "bRemoveRole";
            bRemoveRole.Size = new System.Drawing.Size(24, 23);
            bRemoveRole.TabIndex = 3;
            bRemoveRole.ToolTip = "Remove role";
            bRemoveRole.Click += new System.EventHandler(this.bRemoveRole_Click);
            // 
            // bEditRole
            // 
            bEditRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            bEditRole.ImageIndex = 5;
            bEditRole.ImageList = ilMain;
            bEditRole.Location = new System.Drawing.Point(789, 36);
            bEditRole.Name = "bEditRole";
            bEditRole.Size = new System.Drawing.Size(24, 23);
            bEditRole.TabIndex = 2;
            bEditRole.ToolTip = "Edit role";
            bEditRole.Click += new System.EventHandler(this.bEditRole_Click);
            // 
            // bAddRole
            // 
            bAddRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            bAddRole.ImageIndex = 3;
            bAddRole.ImageList = ilMain;
            bAddRole.Location = new System.Drawing.Point(789, 7);
            bAddRole.Name = "bAddRole";
            bAddRole.Size = new System.Drawing.Size(24, 23);
            bAddRole.TabIndex = 1;
            bAddRole.ToolTip = "Add role";
            bAddRole.Click += new System.EventHandler(this.bAddRole_Click);
            // 
            // tlRoles
            // 
            tlRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tlRoles.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
            tlRoles.Appearance.HeaderPanel.Options.UseFont = true;
            tlRoles.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
            tlRoles.Appearance.Row.Options.UseFont = true;
            tlRoles.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            tlRolesRole,
            tlRolesDb});
            tlRoles.Location = new System.Drawing.Point(135, 7);
            tlRoles.Name = "tlRoles";
            tlRoles.OptionsBehavior.Editable = false;
            tlRoles.OptionsLayout.AddNewColumns = false;
            tlRoles.OptionsMenu.EnableColumnMenu = false;
            tlRoles.OptionsMenu.EnableFooterMenu = false;
            tlRoles.OptionsSelection.EnableAppearanceFocusedCell = false;
            tlRoles.OptionsView.ShowIndicator = false;
            tlRoles.OptionsView.ShowRoot = false;
            tlRoles.Size = new System.Drawing.Size(648, 181);
            tlRoles.TabIndex = 0;
            tlRoles.DoubleClick += new System.EventHandler(this.tlRoles_DoubleClick);
            // 
            // tlRolesRole
            // 
            tlRolesRole.Caption = "Role";
            tlRolesRole.FieldName = "Role";
            tlRolesRole.Name = "tlRolesRole";
            tlRolesRole.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            tlRolesRole.Visible = true;
            tlRolesRole.VisibleIndex = 0;
            // 
            // tlRolesDb
            // 
            tlRolesDb.Caption = "DB";
            tlRolesDb.FieldName = "DB";
            tlRolesDb.Name = "tlRolesDb";
            tlRolesDb.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            tlRolesDb.Visible = true;
            tlRolesDb.VisibleIndex = 1;
            // 
            // laRoles
            // 
            laRoles.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            laRoles.Location = new System.Drawing.Point(12, 4);
            laRoles.Name = "laRoles";
            laRoles.Size = new System.Drawing.Size(31, 16);
            laRoles.TabIndex = 1;
            laRoles.Text = "Roles";
            // 
            // paRole
            // 
            paRole.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            paRole.Controls.Add(paWriteConcern);
            paRole.Controls.Add(spPrivileges);
            paRole.Controls.Add(paPrivileges);
            paRole.Controls.Add(spRoles);
            paRole.Controls.Add(paRoles);
            paRole.Controls.Add(paProps);
            paRole.Dock = System.Windows.Forms.DockStyle.Fill;
            paRole.Location = new System.Drawing.Point(0, 26);
            paRole.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            paRole.LookAndFeel.UseDefaultLookAndFeel = false;
            paRole.Margin = new System.Windows.Forms.Padding(4);
            paRole.Name = "paRole";
            paRole.Size = new System.Drawing.Size(821, 465);
            paRole.TabIndex = 2;
            // 
            // UserEditorForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(paRole);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "UserEditorForm";
            Size = new System.Drawing.Size(821, 491);
            ((System.ComponentModel.ISupportInitialize)(paProps)).EndInit();
            paProps.ResumeLayout(false);
            paProps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(edPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edConfirmPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ilMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(paWriteConcern)).EndInit();
            paWriteConcern.ResumeLayout(false);
            paWriteConcern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(edWTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edJOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edWOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(paPrivileges)).EndInit();
            paPrivileges.ResumeLayout(false);
            paPrivileges.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(paRoles)).EndInit();
            paRoles.ResumeLayout(false);
            paRoles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tlRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(paRole)).EndInit();
            paRole.ResumeLayout(false);
            ResumeLayout(false);
    }
    #endregion

    private System.ComponentModel.IContainer components;
    private BarManager barManager;
    private Bar bar1;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private DevExpress.Utils.ImageCollection ilMain;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private PanelControl paProps;
    private TextEdit edName;
    private LabelControl laName;
    private BarButtonItem bbApply;
    private BarButtonItem bbCancel;
    private PanelControl paPrivileges;
    private LabelControl laCustomData;
    private SplitterControl spRoles;
    private PanelControl paRoles;
    private DevExpress.XtraEditors.SimpleButton bRemoveRole;
    private DevExpress.XtraEditors.SimpleButton bEditRole;
    private DevExpress.XtraEditors.SimpleButton bAddRole;
    /// <summary>
    /// The node Tags hold the DbRole objects that Roles returns.
    /// </summary>
    private DevExpress.XtraTreeList.TreeList tlRoles;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlRolesRole;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlRolesDb;
    private LabelControl laRoles;
    /// <summary>
    /// Hidden in the designer (Visible is false), and none of its editors are registered with the
    /// binder.
    /// </summary>
    private PanelControl paWriteConcern;
    private LabelControl laWTimeout;
    private TextEdit edWOption;
    private LabelControl laW;
    private LabelControl laWriteConcern;
    private SplitterControl spPrivileges;
    private CheckEdit edJOption;
    private SpinEdit edWTimeout;
    private PanelControl paRole;
    private TextEdit edPassword;
    private TextEdit edConfirmPassword;
    private LabelControl laPassword;
    private LabelControl laConfirmPassword;
    /// <summary>
    /// Bound through CreateScriptEditorBinding with no label, unlike the text edits, which are
    /// registered with their labels.
    /// </summary>
    private ScriptEditorControl edCustomData;
    private BarButtonItem bbShowCommand;
}
