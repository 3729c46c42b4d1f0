using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;

using SolbeDex.MongoDB.Common;

internal sealed class RoleEditorView : ManagedUserControl, IListView, IWidget
{
    private readonly IColumnView dfk;
    private readonly IColumnView dfl;
    private readonly IColumnView dfm;
    private readonly IColumnView dfn;
    private readonly TextBinding dfo;
    private TryGetValuesHandler onDatabasesFunc;
    private StringHandler onClearRolesFunc;
    private TryGetHandler onOtherCreateFunc;
    private IDeletable onOtherUpFunc;
    private MatchHandler onOtherDeleteFunc;
    private string imageName;

    private IContainer components;
    private BarManager barManager_Toolbar;
    private Bar bar_Toolbar;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private ImageCollection imageCollection;
    private RepositoryItemComboBox repositoryItemComboBox1;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private PanelControl panelControl_Top;
    private TextEdit textEdit1;
    private LabelControl labelControl1;
    private BarButtonItem barButton_Up;
    private BarButtonItem barButton_Down;
    private PanelControl panelControl_Main;
    private BarButtonItem barButton_Delete;
    private PanelControl panelControl_Tabs;
    private XtraTabControl xtraTabControl;
    private XtraTabPage xtraTabPage_DBRoles;
    private XtraTabPage xtraTabPage_OtherRoles;
    private PanelControl panelControl_OtherButtons;
    private SimpleButton simpleButton_OtherDelete;
    private SimpleButton simpleButton_OtherUp;
    private SimpleButton simpleButton_OtherAdd;
    private BarButtonItem barButton_Create;
    private TreeList treeList_DB2Role;
    private TreeListColumn treeListColumn_DB;
    private TreeListColumn treeListColumn_Role;
    private PanelControl panelControl_DBRoleButtons;
    private SimpleButton simpleButton_CancelRole;
    private SimpleButton simpleButton_ModifyRole;
    private TreeList optionalTreeList;
    private TreeListColumn treeListColumn_DataBase;
    private TreeListColumn treeListColumn_OtherRole;

    #region Public methods
    public RoleEditorView()
    {
        InitializeComponent();
    }

    public RoleEditorView(DialogContext context)
    {
        InitializeComponent();

        dfk = context.CreateBarItemAdapter(barButton_Create);
        dfl = context.CreateBarItemAdapter(barButton_Up);
        dfm = context.CreateBarItemAdapter(barButton_Down);
        dfn = context.CreateBarItemAdapter(barButton_Delete);
        dfo = context.CreateTextAdapter(textEdit1, null);
    }

    public void SetItems(IReadOnlyList<string> databases)
    {
        treeList_DB2Role.BeginUpdate();

        try
        {
            treeList_DB2Role.Nodes.Clear();
            foreach (var db in databases)
            {
                var item = treeList_DB2Role.AppendNode((object)null, (TreeListNode)null);
                item.SetValue(treeListColumn_DB, db);
                item.SetValue(treeListColumn_Role, string.Empty);
            }
        }
        finally
        {
            treeList_DB2Role.EndUpdate();
        }
    }

    public void SetRoles(IReadOnlyList<RoleEditorDBRole> dbroles)
    {
        treeList_DB2Role.BeginUpdate();

        try
        {
            foreach (RoleEditorDBRole dbrole in dbroles)
            {
                UpdateDBRole(dbrole);
            }

            if (treeList_DB2Role.Nodes.Count > 0)
            {
                treeList_DB2Role.SetFocusedNode(treeList_DB2Role.Nodes[0]);
            }
        }
        finally
        {
            treeList_DB2Role.EndUpdate();
        }

        CheckAvailability();
    }

    public void SetEntries(IReadOnlyList<TextPair> otherRoles)
    {
        optionalTreeList.BeginUpdate();

        try
        {
            optionalTreeList.ClearNodes();
            foreach (var otherrole in otherRoles)
            {
                CreateOtherRoleNode(otherrole.GetFirst(), otherrole.GetSecond(), null);
            }

            if (optionalTreeList.Nodes.Count > 0)
            {
                optionalTreeList.SetFocusedNode(optionalTreeList.Nodes[0]);
            }
        }
        finally
        {
            optionalTreeList.EndUpdate();
        }

        CheckAvailability();
    }

    public void SetFilter(string image)
    {
        if (image == null)
            throw new ArgumentNullException("image");
        imageName = image;
    }

    public IColumnView GetFirstButton()
    {
        return dfk;
    }

    public IColumnView GetSecondButton()
    {
        return dfl;
    }

    public IColumnView GetThirdButton()
    {
        return dfm;
    }

    public IColumnView GetFourthButton()
    {
        return dfn;
    }

    public TextBinding GetTree()
    {
        return dfo;
    }
    #endregion

    #region Overrides
    protected override int HelpTopicId()
    {
        return 620;
    }

    protected override Image GetIcon()
    {
        return ImageResources7.LoadBitmap32();
    }

    protected override BarManager[] GetBarManagers() { return new BarManager[] { barManager_Toolbar }; }
    #endregion

    #region Private methods
    private void UpdateDBRole(RoleEditorDBRole dbrole)
    {
        foreach (TreeListNode item in treeList_DB2Role.Nodes)
        {
            if ((string)item.GetValue(treeListColumn_DB) != dbrole.Database)
            {
                continue;
            }

            item.SetValue(treeListColumn_Role, dbrole.RolesAsString);
            return;
        }
    }

    private TreeListNode CreateOtherRoleNode(string database, string role, TreeListNode node)
    {
        if (node == null)
        {
            node = optionalTreeList.AppendNode((object)null, (TreeListNode)null);
        }

        node.SetValue(treeListColumn_DataBase, database);
        node.SetValue(treeListColumn_OtherRole, role);
        return node;
    }

    private void CheckAvailability()
    {
        var hasOtherDBRoleFocused = optionalTreeList.FocusedNode != null;
        simpleButton_OtherUp.Enabled = hasOtherDBRoleFocused;
        simpleButton_OtherDelete.Enabled = hasOtherDBRoleFocused;

        var hasDBRoleFocused = treeList_DB2Role.FocusedNode != null;
        simpleButton_ModifyRole.Enabled = hasDBRoleFocused;
        simpleButton_CancelRole.Enabled = hasDBRoleFocused;
    }

    private void simpleButton_Add_Click(object sender, EventArgs e)
    {
        OnCreateClick();
    }

    private void OnCreateClick()
    {
        if (onOtherCreateFunc == null)
        {
            return;
        }

        if (onOtherCreateFunc.Invoke(out var database, out var role))
        {
            var node = CreateOtherRoleNode(database, role, null);
            optionalTreeList.SetFocusedNode(node);
            CheckAvailability();
        }
    }

    private void OnUpClick()
    {
        var node = optionalTreeList.FocusedNode;
        if (node == null || onOtherUpFunc == null)
        {
            return;
        }

        var database = (string)optionalTreeList.FocusedNode.GetValue(treeListColumn_DataBase);
        var role = (string)optionalTreeList.FocusedNode.GetValue(treeListColumn_OtherRole);
        if (onOtherUpFunc.Invoke(ref database, ref role))
        {
            var createdNode = CreateOtherRoleNode(database, role, node);
            optionalTreeList.SetFocusedNode(createdNode);
            CheckAvailability();
        }
    }

    private void simpleButton_Up_Click(object sender, EventArgs e)
    {
        OnUpClick();
    }

    private void OnDeleteClick(object sender, EventArgs e)
    {
        var database = (string)optionalTreeList.FocusedNode.GetValue(treeListColumn_DataBase);
        var role = (string)optionalTreeList.FocusedNode.GetValue(treeListColumn_OtherRole);
        if (onOtherDeleteFunc.Invoke(database, role))
        {
            optionalTreeList.Nodes.Remove(optionalTreeList.FocusedNode);
            CheckAvailability();
        }
    }

    private void ModifyRole()
    {
        var node = treeList_DB2Role.FocusedNode;
        if (node == null || onDatabasesFunc == null)
        {
            return;
        }

        var database = (string)treeList_DB2Role.FocusedNode.GetValue(treeListColumn_DB);
        if (onDatabasesFunc.Invoke(database, out IReadOnlyList<string> systemRoles))
        {
            var roles = RoleEditorDBRole.GetRolesAsString(systemRoles);
            treeList_DB2Role.FocusedNode.SetValue(treeListColumn_Role, roles);
        }
    }

    private void simpleButton_ModifyRole_Click(object sender, EventArgs e)
    {
        ModifyRole();
    }

    private void simpleButton_CancelRole_Click(object sender, EventArgs e)
    {
        var node = treeList_DB2Role.FocusedNode;
        if (node == null || onClearRolesFunc == null)
        {
            return;
        }

        var database = (string)treeList_DB2Role.FocusedNode.GetValue(treeListColumn_DB);
        onClearRolesFunc.Invoke(database);
        treeList_DB2Role.FocusedNode.SetValue(treeListColumn_Role, string.Empty);
    }

    private void treeList_DB2Role_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        CheckAvailability();
    }

    private void treeList_DB2Role_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        var hitInfo = treeList_DB2Role.CalcHitInfo(e.Location);
        if (hitInfo.HitInfoType != HitInfoType.Cell)
            return;
        ModifyRole();
    }

    private void treeList_OtherDBRole_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        var hitInfo = optionalTreeList.CalcHitInfo(e.Location);
        if (hitInfo.HitInfoType != HitInfoType.Cell)
            return;
        OnUpClick();
    }
    #endregion

    #region Members from interfaces
    public void AddSelectHandler(TryGetValuesHandler another)
    {
        onDatabasesFunc = (TryGetValuesHandler)Delegate.Combine(onDatabasesFunc, another);
    }

    public void RemoveSelectHandler(TryGetValuesHandler another)
    {
        onDatabasesFunc = (TryGetValuesHandler)Delegate.Remove(onDatabasesFunc, another);
    }

    public void AddOpenHandler(StringHandler another)
    {
        onClearRolesFunc = (StringHandler)Delegate.Combine(onClearRolesFunc, another);
    }

    public void RemoveOpenHandler(StringHandler another)
    {
        onClearRolesFunc = (StringHandler)Delegate.Remove(onClearRolesFunc, another);
    }

    public void AddTryGetHandler(TryGetHandler another)
    {
        onOtherCreateFunc = (TryGetHandler)Delegate.Combine(onOtherCreateFunc, another);
    }

    public void RemoveTryGetHandler(TryGetHandler another)
    {
        onOtherCreateFunc = (TryGetHandler)Delegate.Remove(onOtherCreateFunc, another);
    }

    public void AddDeleteHandler(IDeletable another)
    {
        onOtherUpFunc = (IDeletable)Delegate.Combine(onOtherUpFunc, another);
    }

    public void RemoveDeleteHandler(IDeletable another)
    {
        onOtherUpFunc = (IDeletable)Delegate.Remove(onOtherUpFunc, another);
    }

    public void AddMatchHandler(MatchHandler another)
    {
        onOtherDeleteFunc = (MatchHandler)Delegate.Combine(onOtherDeleteFunc, another);
    }

    public void RemoveMatchHandler(MatchHandler another)
    {
        onOtherDeleteFunc = (MatchHandler)Delegate.Remove(onOtherDeleteFunc, another);
    }
    #endregion

    #region Disposable
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(RoleEditorView));
        panelControl_Top = new PanelControl();
        textEdit1 = new TextEdit();
        barManager_Toolbar = new BarManager();
        bar_Toolbar = new Bar();
        barButton_Create = new BarButtonItem();
        barButton_Up = new BarButtonItem();
        barButton_Down = new BarButtonItem();
        barButton_Delete = new BarButtonItem();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        imageCollection = new ImageCollection();
        repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
        repositoryItemComboBox1 = new RepositoryItemComboBox();
        labelControl1 = new LabelControl();
        panelControl_Main = new PanelControl();
        panelControl_Tabs = new PanelControl();
        xtraTabControl = new XtraTabControl();
        xtraTabPage_DBRoles = new XtraTabPage();
        treeList_DB2Role = new TreeList();
        treeListColumn_DB = new TreeListColumn();
        treeListColumn_Role = new TreeListColumn();
        panelControl_DBRoleButtons = new PanelControl();
        simpleButton_CancelRole = new SimpleButton();
        simpleButton_ModifyRole = new SimpleButton();
        xtraTabPage_OtherRoles = new XtraTabPage();
        optionalTreeList = new TreeList();
        treeListColumn_DataBase = new TreeListColumn();
        treeListColumn_OtherRole = new TreeListColumn();
        panelControl_OtherButtons = new PanelControl();
        simpleButton_OtherDelete = new SimpleButton();
        simpleButton_OtherUp = new SimpleButton();
        simpleButton_OtherAdd = new SimpleButton();
        ((ISupportInitialize)panelControl_Top).BeginInit();
        panelControl_Top.SuspendLayout();
        ((ISupportInitialize)textEdit1.Properties).BeginInit();
        ((ISupportInitialize)barManager_Toolbar).BeginInit();
        ((ISupportInitialize)imageCollection).BeginInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        ((ISupportInitialize)repositoryItemComboBox1).BeginInit();
        ((ISupportInitialize)panelControl_Main).BeginInit();
        panelControl_Main.SuspendLayout();
        ((ISupportInitialize)panelControl_Tabs).BeginInit();
        panelControl_Tabs.SuspendLayout();
        ((ISupportInitialize)xtraTabControl).BeginInit();
        xtraTabControl.SuspendLayout();
        xtraTabPage_DBRoles.SuspendLayout();
        ((ISupportInitialize)treeList_DB2Role).BeginInit();
        ((ISupportInitialize)panelControl_DBRoleButtons).BeginInit();
        panelControl_DBRoleButtons.SuspendLayout();
        xtraTabPage_OtherRoles.SuspendLayout();
        ((ISupportInitialize)optionalTreeList).BeginInit();
        ((ISupportInitialize)panelControl_OtherButtons).BeginInit();
        panelControl_OtherButtons.SuspendLayout();
        SuspendLayout();
        //
        // panelControl_Top
        //
        panelControl_Top.BorderStyle = BorderStyles.NoBorder;
        panelControl_Top.Controls.Add(textEdit1);
        panelControl_Top.Controls.Add(labelControl1);
        panelControl_Top.Dock = DockStyle.Top;
        panelControl_Top.Location = new Point(0, 0);
        panelControl_Top.Margin = new Padding(4);
        panelControl_Top.Name = StringLookup.GetString(-1399741915);
        panelControl_Top.Size = new Size(821, 48);
        panelControl_Top.TabIndex = 1;
        //
        // textEdit1
        //
        textEdit1.Location = new Point(122, 12);
        textEdit1.MenuManager = barManager_Toolbar;
        textEdit1.Name = StringLookup.GetString(-1399739584);
        textEdit1.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        textEdit1.Properties.Appearance.Options.UseFont = true;
        textEdit1.Size = new Size(333, 25);
        textEdit1.TabIndex = 1;
        //
        // barManager_Toolbar
        //
        barManager_Toolbar.AllowCustomization = false;
        barManager_Toolbar.AllowQuickCustomization = false;
        barManager_Toolbar.Bars.AddRange(new Bar[] { bar_Toolbar });
        barManager_Toolbar.DockControls.Add(barDockControlTop);
        barManager_Toolbar.DockControls.Add(barDockControlBottom);
        barManager_Toolbar.DockControls.Add(barDockControlLeft);
        barManager_Toolbar.DockControls.Add(barDockControlRight);
        barManager_Toolbar.Form = this;
        barManager_Toolbar.Images = imageCollection;
        barManager_Toolbar.Items.AddRange(new BarItem[] { barButton_Up, barButton_Down, barButton_Delete, barButton_Create });
        barManager_Toolbar.MaxItemId = 11;
        barManager_Toolbar.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit1, repositoryItemComboBox1 });
        //
        // bar_Toolbar
        //
        bar_Toolbar.BarName = StringLookup.GetString(-1399664020);
        bar_Toolbar.CanDockStyle = BarCanDockStyle.Top;
        bar_Toolbar.DockCol = 0;
        bar_Toolbar.DockRow = 0;
        bar_Toolbar.DockStyle = BarDockStyle.Top;
        bar_Toolbar.FloatLocation = new Point(49, 167);
        bar_Toolbar.FloatSize = new Size(46, 24);
        bar_Toolbar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
        {
            new LinkPersistInfo(barButton_Create, true),
            new LinkPersistInfo(barButton_Up, true),
            new LinkPersistInfo(barButton_Down),
            new LinkPersistInfo(barButton_Delete, true)
        });
        bar_Toolbar.OptionsBar.AllowQuickCustomization = false;
        bar_Toolbar.OptionsBar.DisableClose = true;
        bar_Toolbar.OptionsBar.DisableCustomization = true;
        bar_Toolbar.OptionsBar.DrawDragBorder = false;
        bar_Toolbar.OptionsBar.UseWholeRow = true;
        bar_Toolbar.Text = StringLookup.GetString(-1399664020);
        //
        // barButton_Create
        //
        barButton_Create.Caption = StringLookup.GetString(-1399655044);
        barButton_Create.Id = 10;
        barButton_Create.ImageIndex = 0;
        barButton_Create.Name = StringLookup.GetString(-1399741053);
        barButton_Create.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        //
        // barButton_Up
        //
        barButton_Up.Caption = StringLookup.GetString(-1399743322);
        barButton_Up.Hint = StringLookup.GetString(-1399743318);
        barButton_Up.Id = 7;
        barButton_Up.ImageIndex = 2;
        barButton_Up.Name = StringLookup.GetString(-1399743290);
        barButton_Up.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        //
        // barButton_Down
        //
        barButton_Down.Caption = StringLookup.GetString(-1399672795);
        barButton_Down.Id = 8;
        barButton_Down.ImageIndex = 1;
        barButton_Down.Name = StringLookup.GetString(-1399743276);
        barButton_Down.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        //
        // barButton_Delete
        //
        barButton_Delete.Caption = StringLookup.GetString(-1399730613);
        barButton_Delete.Id = 9;
        barButton_Delete.ImageIndex = 6;
        barButton_Delete.Name = StringLookup.GetString(-1399730586);
        barButton_Delete.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        //
        // barDockControlTop
        //
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = DockStyle.Top;
        barDockControlTop.Location = new Point(0, 0);
        barDockControlTop.Margin = new Padding(4);
        barDockControlTop.Size = new Size(821, 26);
        //
        // barDockControlBottom
        //
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = DockStyle.Bottom;
        barDockControlBottom.Location = new Point(0, 400);
        barDockControlBottom.Margin = new Padding(4);
        barDockControlBottom.Size = new Size(821, 0);
        //
        // barDockControlLeft
        //
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = DockStyle.Left;
        barDockControlLeft.Location = new Point(0, 26);
        barDockControlLeft.Margin = new Padding(4);
        barDockControlLeft.Size = new Size(0, 374);
        //
        // barDockControlRight
        //
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = DockStyle.Right;
        barDockControlRight.Location = new Point(821, 26);
        barDockControlRight.Margin = new Padding(4);
        barDockControlRight.Size = new Size(0, 374);
        //
        // imageCollection
        //
        imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399663868));
        imageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399701949));
        imageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399701923));
        imageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399701899));
        imageCollection.Images.SetKeyName(3, StringLookup.GetString(-1399660494));
        imageCollection.Images.SetKeyName(4, StringLookup.GetString(-1399664663));
        imageCollection.Images.SetKeyName(5, StringLookup.GetString(-1399730574));
        imageCollection.Images.SetKeyName(6, StringLookup.GetString(-1399730303));
        //
        // repositoryItemCheckEdit1
        //
        repositoryItemCheckEdit1.AutoHeight = false;
        repositoryItemCheckEdit1.Name = StringLookup.GetString(-1399663795);
        //
        // repositoryItemComboBox1
        //
        repositoryItemComboBox1.AutoHeight = false;
        repositoryItemComboBox1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemComboBox1.ImmediatePopup = true;
        repositoryItemComboBox1.Name = StringLookup.GetString(-1399663764);
        repositoryItemComboBox1.TextEditStyle = TextEditStyles.DisableTextEditor;
        //
        // labelControl1
        //
        labelControl1.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        labelControl1.Location = new Point(12, 15);
        labelControl1.Name = StringLookup.GetString(-1399659770);
        labelControl1.Size = new Size(61, 16);
        labelControl1.TabIndex = 0;
        labelControl1.Text = StringLookup.GetString(-1399730273);
        //
        // panelControl_Main
        //
        panelControl_Main.BorderStyle = BorderStyles.NoBorder;
        panelControl_Main.Controls.Add(panelControl_Tabs);
        panelControl_Main.Controls.Add(panelControl_Top);
        panelControl_Main.Dock = DockStyle.Fill;
        panelControl_Main.Location = new Point(0, 26);
        panelControl_Main.Margin = new Padding(4);
        panelControl_Main.Name = StringLookup.GetString(-1399741179);
        panelControl_Main.Size = new Size(821, 374);
        panelControl_Main.TabIndex = 2;
        //
        // panelControl_Tabs
        //
        panelControl_Tabs.BorderStyle = BorderStyles.NoBorder;
        panelControl_Tabs.Controls.Add(xtraTabControl);
        panelControl_Tabs.Dock = DockStyle.Fill;
        panelControl_Tabs.Location = new Point(0, 48);
        panelControl_Tabs.Margin = new Padding(4);
        panelControl_Tabs.Name = StringLookup.GetString(-1399671170);
        panelControl_Tabs.Size = new Size(821, 326);
        panelControl_Tabs.TabIndex = 8;
        //
        // xtraTabControl
        //
        xtraTabControl.AppearancePage.Header.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        xtraTabControl.AppearancePage.Header.Options.UseFont = true;
        xtraTabControl.Dock = DockStyle.Fill;
        xtraTabControl.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        xtraTabControl.Location = new Point(0, 0);
        xtraTabControl.Name = StringLookup.GetString(-1399730257);
        xtraTabControl.PaintStyleName = StringLookup.GetString(-1399667583);
        xtraTabControl.SelectedTabPage = xtraTabPage_DBRoles;
        xtraTabControl.ShowHeaderFocus = DefaultBoolean.False;
        xtraTabControl.Size = new Size(821, 326);
        xtraTabControl.TabIndex = 23;
        xtraTabControl.TabPages.AddRange(new XtraTabPage[] { xtraTabPage_DBRoles, xtraTabPage_OtherRoles });
        //
        // xtraTabPage_DBRoles
        //
        xtraTabPage_DBRoles.Controls.Add(treeList_DB2Role);
        xtraTabPage_DBRoles.Controls.Add(panelControl_DBRoleButtons);
        xtraTabPage_DBRoles.Name = StringLookup.GetString(-1399730246);
        xtraTabPage_DBRoles.Size = new Size(813, 295);
        xtraTabPage_DBRoles.Text = StringLookup.GetString(-1399730232);
        //
        // treeList_DB2Role
        //
        treeList_DB2Role.Appearance.HeaderPanel.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        treeList_DB2Role.Appearance.HeaderPanel.Options.UseFont = true;
        treeList_DB2Role.Appearance.Row.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        treeList_DB2Role.Appearance.Row.Options.UseFont = true;
        treeList_DB2Role.Columns.AddRange(new TreeListColumn[] { treeListColumn_DB, treeListColumn_Role });
        treeList_DB2Role.Dock = DockStyle.Fill;
        treeList_DB2Role.Location = new Point(0, 25);
        treeList_DB2Role.Name = StringLookup.GetString(-1399730212);
        treeList_DB2Role.OptionsBehavior.Editable = false;
        treeList_DB2Role.OptionsBehavior.ShowEditorOnMouseUp = true;
        treeList_DB2Role.OptionsLayout.AddNewColumns = false;
        treeList_DB2Role.OptionsSelection.EnableAppearanceFocusedCell = false;
        treeList_DB2Role.OptionsView.ShowRoot = false;
        treeList_DB2Role.OptionsMenu.EnableColumnMenu = false;
        treeList_DB2Role.OptionsMenu.EnableFooterMenu = false;
        treeList_DB2Role.Size = new Size(813, 270);
        treeList_DB2Role.TabIndex = 2;
        treeList_DB2Role.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeList_DB2Role_FocusedNodeChanged);
        treeList_DB2Role.MouseDoubleClick += new MouseEventHandler(treeList_DB2Role_MouseDoubleClick);
        //
        // treeListColumn_DB
        //
        treeListColumn_DB.Caption = StringLookup.GetString(-1399730206);
        treeListColumn_DB.FieldName = StringLookup.GetString(-1399730178);
        treeListColumn_DB.Name = StringLookup.GetString(-1399730423);
        treeListColumn_DB.OptionsColumn.AllowEdit = false;
        treeListColumn_DB.UnboundType = UnboundColumnType.String;
        treeListColumn_DB.Visible = true;
        treeListColumn_DB.VisibleIndex = 0;
        treeListColumn_DB.Width = 173;
        //
        // treeListColumn_Role
        //
        treeListColumn_Role.Caption = StringLookup.GetString(-1399730393);
        treeListColumn_Role.FieldName = StringLookup.GetString(-1399730393);
        treeListColumn_Role.Name = StringLookup.GetString(-1399730372);
        treeListColumn_Role.UnboundType = UnboundColumnType.String;
        treeListColumn_Role.Visible = true;
        treeListColumn_Role.VisibleIndex = 1;
        treeListColumn_Role.Width = 622;
        //
        // panelControl_DBRoleButtons
        //
        panelControl_DBRoleButtons.BorderStyle = BorderStyles.NoBorder;
        panelControl_DBRoleButtons.Controls.Add(simpleButton_CancelRole);
        panelControl_DBRoleButtons.Controls.Add(simpleButton_ModifyRole);
        panelControl_DBRoleButtons.Dock = DockStyle.Top;
        panelControl_DBRoleButtons.Location = new Point(0, 0);
        panelControl_DBRoleButtons.Margin = new Padding(4);
        panelControl_DBRoleButtons.Name = StringLookup.GetString(-1399730357);
        panelControl_DBRoleButtons.Size = new Size(813, 25);
        panelControl_DBRoleButtons.TabIndex = 0;
        //
        // simpleButton_CancelRole
        //
        simpleButton_CancelRole.ImageIndex = 4;
        simpleButton_CancelRole.ImageList = imageCollection;
        simpleButton_CancelRole.Location = new Point(26, 1);
        simpleButton_CancelRole.Name = StringLookup.GetString(-1399730329);
        simpleButton_CancelRole.Size = new Size(24, 23);
        simpleButton_CancelRole.TabIndex = 1;
        simpleButton_CancelRole.ToolTip = StringLookup.GetString(-1399730310);
        simpleButton_CancelRole.Click += new EventHandler(simpleButton_CancelRole_Click);
        //
        // simpleButton_ModifyRole
        //
        simpleButton_ModifyRole.ImageIndex = 5;
        simpleButton_ModifyRole.ImageList = imageCollection;
        simpleButton_ModifyRole.Location = new Point(1, 1);
        simpleButton_ModifyRole.Name = StringLookup.GetString(-1399731043);
        simpleButton_ModifyRole.Size = new Size(24, 23);
        simpleButton_ModifyRole.TabIndex = 0;
        simpleButton_ModifyRole.ToolTip = StringLookup.GetString(-1399731017);
        simpleButton_ModifyRole.Click += new EventHandler(simpleButton_ModifyRole_Click);
        //
        // xtraTabPage_OtherRoles
        //
        xtraTabPage_OtherRoles.Controls.Add(optionalTreeList);
        xtraTabPage_OtherRoles.Controls.Add(panelControl_OtherButtons);
        xtraTabPage_OtherRoles.Name = StringLookup.GetString(-1399730999);
        xtraTabPage_OtherRoles.Size = new Size(813, 295);
        xtraTabPage_OtherRoles.Text = StringLookup.GetString(-1399730972);
        //
        // optionalTreeList
        //
        optionalTreeList.Appearance.HeaderPanel.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        optionalTreeList.Appearance.HeaderPanel.Options.UseFont = true;
        optionalTreeList.Appearance.Row.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        optionalTreeList.Appearance.Row.Options.UseFont = true;
        optionalTreeList.Columns.AddRange(new TreeListColumn[] { treeListColumn_DataBase, treeListColumn_OtherRole });
        optionalTreeList.Dock = DockStyle.Fill;
        optionalTreeList.Location = new Point(0, 25);
        optionalTreeList.Name = StringLookup.GetString(-1399730955);
        optionalTreeList.OptionsBehavior.Editable = false;
        optionalTreeList.OptionsLayout.AddNewColumns = false;
        optionalTreeList.OptionsMenu.EnableColumnMenu = false;
        optionalTreeList.OptionsMenu.EnableFooterMenu = false;
        optionalTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
        optionalTreeList.OptionsView.ShowRoot = false;
        optionalTreeList.OptionsMenu.EnableColumnMenu = false;
        optionalTreeList.OptionsMenu.EnableFooterMenu = false;
        optionalTreeList.Size = new Size(813, 270);
        optionalTreeList.TabIndex = 13;
        optionalTreeList.MouseDoubleClick += new MouseEventHandler(treeList_OtherDBRole_MouseDoubleClick);
        //
        // treeListColumn_DataBase
        //
        treeListColumn_DataBase.Caption = StringLookup.GetString(-1399731200);
        treeListColumn_DataBase.FieldName = StringLookup.GetString(-1399731177);
        treeListColumn_DataBase.Name = StringLookup.GetString(-1399731174);
        treeListColumn_DataBase.UnboundType = UnboundColumnType.String;
        treeListColumn_DataBase.Visible = true;
        treeListColumn_DataBase.VisibleIndex = 0;
        //
        // treeListColumn_OtherRole
        //
        treeListColumn_OtherRole.Caption = StringLookup.GetString(-1399726482);
        treeListColumn_OtherRole.FieldName = StringLookup.GetString(-1399731139);
        treeListColumn_OtherRole.Name = StringLookup.GetString(-1399731130);
        treeListColumn_OtherRole.UnboundType = UnboundColumnType.String;
        treeListColumn_OtherRole.Visible = true;
        treeListColumn_OtherRole.VisibleIndex = 1;
        //
        // panelControl_OtherButtons
        //
        panelControl_OtherButtons.BorderStyle = BorderStyles.NoBorder;
        panelControl_OtherButtons.Controls.Add(simpleButton_OtherDelete);
        panelControl_OtherButtons.Controls.Add(simpleButton_OtherUp);
        panelControl_OtherButtons.Controls.Add(simpleButton_OtherAdd);
        panelControl_OtherButtons.Dock = DockStyle.Top;
        panelControl_OtherButtons.Location = new Point(0, 0);
        panelControl_OtherButtons.Margin = new Padding(4);
        panelControl_OtherButtons.Name = StringLookup.GetString(-1399731112);
        panelControl_OtherButtons.Size = new Size(813, 25);
        panelControl_OtherButtons.TabIndex = 12;
        //
        // simpleButton_OtherDelete
        //
        simpleButton_OtherDelete.ImageIndex = 4;
        simpleButton_OtherDelete.ImageList = imageCollection;
        simpleButton_OtherDelete.Location = new Point(51, 1);
        simpleButton_OtherDelete.Name = StringLookup.GetString(-1399731086);
        simpleButton_OtherDelete.Size = new Size(24, 23);
        simpleButton_OtherDelete.TabIndex = 14;
        simpleButton_OtherDelete.ToolTip = StringLookup.GetString(-1399730807);
        simpleButton_OtherDelete.Click += new EventHandler(OnDeleteClick);
        //
        // simpleButton_OtherUp
        //
        simpleButton_OtherUp.ImageIndex = 5;
        simpleButton_OtherUp.ImageList = imageCollection;
        simpleButton_OtherUp.Location = new Point(26, 1);
        simpleButton_OtherUp.Name = StringLookup.GetString(-1399730784);
        simpleButton_OtherUp.Size = new Size(24, 23);
        simpleButton_OtherUp.TabIndex = 13;
        simpleButton_OtherUp.ToolTip = StringLookup.GetString(-1399730755);
        simpleButton_OtherUp.Click += new EventHandler(simpleButton_Up_Click);
        //
        // simpleButton_OtherAdd
        //
        simpleButton_OtherAdd.ImageIndex = 3;
        simpleButton_OtherAdd.ImageList = imageCollection;
        simpleButton_OtherAdd.Location = new Point(1, 1);
        simpleButton_OtherAdd.Name = StringLookup.GetString(-1399730742);
        simpleButton_OtherAdd.Size = new Size(24, 23);
        simpleButton_OtherAdd.TabIndex = 12;
        simpleButton_OtherAdd.ToolTip = StringLookup.GetString(-1399730714);
        simpleButton_OtherAdd.Click += new EventHandler(simpleButton_Add_Click);
        //
        // RoleEditorView
        //
        Controls.Add(panelControl_Main);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Font = new Font(StringLookup.GetString(-1399670926), 10f);
        Margin = new Padding(4);
        Name = StringLookup.GetString(-1399730702);
        Size = new Size(821, 400);
        ((ISupportInitialize)panelControl_Top).EndInit();
        panelControl_Top.ResumeLayout(false);
        panelControl_Top.PerformLayout();
        ((ISupportInitialize)textEdit1.Properties).EndInit();
        ((ISupportInitialize)barManager_Toolbar).EndInit();
        ((ISupportInitialize)imageCollection).EndInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ((ISupportInitialize)repositoryItemComboBox1).EndInit();
        ((ISupportInitialize)panelControl_Main).EndInit();
        panelControl_Main.ResumeLayout(false);
        ((ISupportInitialize)panelControl_Tabs).EndInit();
        panelControl_Tabs.ResumeLayout(false);
        ((ISupportInitialize)xtraTabControl).EndInit();
        xtraTabControl.ResumeLayout(false);
        xtraTabPage_DBRoles.ResumeLayout(false);
        ((ISupportInitialize)treeList_DB2Role).EndInit();
        ((ISupportInitialize)panelControl_DBRoleButtons).EndInit();
        panelControl_DBRoleButtons.ResumeLayout(false);
        xtraTabPage_OtherRoles.ResumeLayout(false);
        ((ISupportInitialize)optionalTreeList).EndInit();
        ((ISupportInitialize)panelControl_OtherButtons).EndInit();
        panelControl_OtherButtons.ResumeLayout(false);
        ResumeLayout(false);
    }
    #endregion
}
