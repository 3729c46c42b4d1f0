using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

partial class SearchableTreeForm
{
    private System.ComponentModel.IContainer components;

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
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchableTreeForm));
        this.textBoxGlobalPredicate = new DevExpress.XtraEditors.TextEdit();
        this.panelControl = new DevExpress.XtraEditors.PanelControl();
        this.labelControlDecimal = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonArrowUp = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonArrowDown = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
        this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.treeListConnection = new DevExpress.XtraTreeList.TreeList();
        this.treeListColumnText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        ((System.ComponentModel.ISupportInitialize)(this.textBoxGlobalPredicate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
        this.panelControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.treeListConnection)).BeginInit();
        this.SuspendLayout();
        //
        // textBoxGlobalPredicate
        //
        this.textBoxGlobalPredicate.Dock = System.Windows.Forms.DockStyle.Fill;
        this.textBoxGlobalPredicate.Location = new System.Drawing.Point(0, 0);
        this.textBoxGlobalPredicate.Name = "textBoxGlobalPredicate";
        this.textBoxGlobalPredicate.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.textBoxGlobalPredicate.Properties.Appearance.Options.UseFont = true;
        this.textBoxGlobalPredicate.Size = new System.Drawing.Size(123, 22);
        this.textBoxGlobalPredicate.TabIndex = 0;
        this.textBoxGlobalPredicate.EditValueChanged += delegate (object a, EventArgs @as)
        {
            globalPredicateCurrentResultIndex = 0;
            RepairGlobalPredicateCurrentResultIndex();
            if (globalPredicateResultList.Count != 0)
            {
                RaiseHightlightNodes();
            }
            treeListConnection.Invalidate();
            PostGlobalPredicateGUIUpdate();
        };
        this.textBoxGlobalPredicate.CustomDisplayText += delegate (object a, CustomDisplayTextEventArgs @as)
        {
            if (@as.Value == null || ((@as.Value is string) && ((string)@as.Value) == string.Empty))
            {
                @as.DisplayText = "Global Predicate";
            }
        };
        //
        // panelControl
        //
        this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelControl.Controls.Add(this.textBoxGlobalPredicate);
        this.panelControl.Controls.Add(this.labelControlDecimal);
        this.panelControl.Controls.Add(this.simpleButtonArrowUp);
        this.panelControl.Controls.Add(this.simpleButtonArrowDown);
        this.panelControl.Controls.Add(this.simpleButtonClear);
        this.panelControl.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelControl.Location = new System.Drawing.Point(0, 0);
        this.panelControl.Name = "panelControl";
        this.panelControl.Size = new System.Drawing.Size(252, 25);
        this.panelControl.TabIndex = 0;
        //
        // labelControlDecimal
        //
        this.labelControlDecimal.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.labelControlDecimal.Appearance.Options.UseFont = true;
        this.labelControlDecimal.CausesValidation = false;
        this.labelControlDecimal.Dock = DockStyle.Right;
        this.labelControlDecimal.Enabled = false;
        this.labelControlDecimal.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.labelControlDecimal.Location = new System.Drawing.Point(123, 0);
        this.labelControlDecimal.Name = "labelControlDecimal";
        this.labelControlDecimal.Size = new System.Drawing.Size(75, 25);
        this.labelControlDecimal.TabIndex = 1;
        //
        // simpleButtonArrowUp
        //
        this.simpleButtonArrowUp.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.simpleButtonArrowUp.Appearance.Options.UseFont = true;
        this.simpleButtonArrowUp.CausesValidation = false;
        this.simpleButtonArrowUp.Dock = System.Windows.Forms.DockStyle.Right;
        this.simpleButtonArrowUp.ImageOptions.Image = ImageResources5.GetImage13();
        this.simpleButtonArrowUp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.simpleButtonArrowUp.Location = new System.Drawing.Point(198, 0);
        this.simpleButtonArrowUp.Name = "simpleButtonArrowUp";
        this.simpleButtonArrowUp.Size = new System.Drawing.Size(18, 25);
        this.simpleButtonArrowUp.TabIndex = 2;
        this.simpleButtonArrowUp.Text = "^";
        this.simpleButtonArrowUp.ToolTip = "^";
        this.simpleButtonArrowUp.Click += new System.EventHandler(this.SimpleButtonArrowUp_Click);
        //
        // simpleButtonArrowDown
        //
        this.simpleButtonArrowDown.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.simpleButtonArrowDown.Appearance.Options.UseFont = true;
        this.simpleButtonArrowDown.CausesValidation = false;
        this.simpleButtonArrowDown.Dock = System.Windows.Forms.DockStyle.Right;
        this.simpleButtonArrowDown.ImageOptions.Image = ImageResources5.GetImage11();
        this.simpleButtonArrowDown.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.simpleButtonArrowDown.Location = new System.Drawing.Point(216, 0);
        this.simpleButtonArrowDown.Name = "simpleButtonArrowDown";
        this.simpleButtonArrowDown.Size = new System.Drawing.Size(18, 25);
        this.simpleButtonArrowDown.TabIndex = 3;
        this.simpleButtonArrowDown.Text = "v";
        this.simpleButtonArrowDown.ToolTip = "v";
        this.simpleButtonArrowDown.Click += new System.EventHandler(this.SimpleButtonArrowDown_Click);
        //
        // simpleButtonClear
        //
        this.simpleButtonClear.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.simpleButtonClear.Appearance.Options.UseFont = true;
        this.simpleButtonClear.CausesValidation = false;
        this.simpleButtonClear.Dock = System.Windows.Forms.DockStyle.Right;
        this.simpleButtonClear.ImageOptions.Image = ImageResources5.GetImage12();
        this.simpleButtonClear.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.simpleButtonClear.Location = new System.Drawing.Point(234, 0);
        this.simpleButtonClear.Name = "simpleButtonClear";
        this.simpleButtonClear.Size = new System.Drawing.Size(18, 25);
        this.simpleButtonClear.TabIndex = 4;
        this.simpleButtonClear.Text = "c";
        this.simpleButtonClear.ToolTip = "Clear";
        this.simpleButtonClear.Click += new System.EventHandler(delegate (object a, EventArgs @as)
        {
            globalPredicateResultList.Clear();
            globalPredicateCurrentResultIndex = 0;
            textBoxGlobalPredicate.Text = string.Empty;
            PostGlobalPredicateGUIUpdate();
        });
        //
        // imageCollection1
        //
        this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
        this.imageCollection1.Images.SetKeyName(0, "folder.bmp");
        this.imageCollection1.Images.SetKeyName(1, "datasource.bmp");
        //
        // toolTipController1
        //
        this.toolTipController1.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.toolTipController1.Appearance.Options.UseFont = true;
        this.toolTipController1.AppearanceTitle.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.toolTipController1.AppearanceTitle.Options.UseFont = true;
        this.toolTipController1.InitialDelay = 1000;
        this.toolTipController1.ReshowDelay = 1000;
        this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.ToolTipControllerGetActiveObjectInfo);
        //
        // popupMenu1
        //
        this.popupMenu1.Manager = this.barManager1;
        this.popupMenu1.Name = "popupMenu1";
        //
        // barManager1
        //
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.DockWindowTabFont = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.barManager1.Form = this;
        this.barManager1.MaxItemId = 16;
        this.barManager1.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager1_ShortcutItemClick);
        //
        // barDockControlTop
        //
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Manager = this.barManager1;
        this.barDockControlTop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.barDockControlTop.Size = new System.Drawing.Size(252, 0);
        //
        // barDockControlBottom
        //
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 377);
        this.barDockControlBottom.Manager = this.barManager1;
        this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.barDockControlBottom.Size = new System.Drawing.Size(252, 0);
        //
        // barDockControlLeft
        //
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        this.barDockControlLeft.Manager = this.barManager1;
        this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 377);
        //
        // barDockControlRight
        //
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(252, 0);
        this.barDockControlRight.Manager = this.barManager1;
        this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.barDockControlRight.Size = new System.Drawing.Size(0, 377);
        //
        // treeListConnection
        //
        this.treeListConnection.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.treeListConnection.Appearance.Row.Options.UseFont = true;
        this.treeListConnection.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
        this.treeListConnection.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.treeListColumnText});
        this.treeListConnection.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeListConnection.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.treeListConnection.Location = new System.Drawing.Point(0, 25);
        this.treeListConnection.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.treeListConnection.Name = "treeListConnection";
        this.treeListConnection.OptionsBehavior.Editable = false;
        this.treeListConnection.OptionsMenu.EnableColumnMenu = false;
        this.treeListConnection.OptionsMenu.EnableFooterMenu = false;
        this.treeListConnection.OptionsMenu.EnableNodeMenu = false;
        this.treeListConnection.OptionsMenu.ShowAutoFilterRowItem = false;
        this.treeListConnection.OptionsMenu.ShowExpandCollapseItems = false;
        this.treeListConnection.OptionsSelection.InvertSelection = true;
        this.treeListConnection.OptionsSelection.MultiSelect = true;
        this.treeListConnection.OptionsView.ShowColumns = false;
        this.treeListConnection.OptionsView.ShowHorzLines = false;
        this.treeListConnection.OptionsView.ShowIndicator = false;
        this.treeListConnection.OptionsView.ShowVertLines = false;
        this.treeListConnection.OptionsView.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
        this.treeListConnection.SelectImageList = this.imageCollection1;
        this.treeListConnection.Size = new System.Drawing.Size(252, 352);
        this.treeListConnection.TabIndex = 0;
        this.treeListConnection.ToolTipController = this.toolTipController1;
        this.treeListConnection.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.BeforeExpand);
        this.treeListConnection.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.FocusedNodeChanged);
        this.treeListConnection.SelectionChanged += delegate (object a, EventArgs @as)
        {
            TreeListSelectionChanged();
        };
        this.treeListConnection.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.TreeListCustomDrawNodeCell);
        this.treeListConnection.CustomDrawNodeButton += new DevExpress.XtraTreeList.CustomDrawNodeButtonEventHandler(this.treeListConnection_CustomDrawNodeButton);
        this.treeListConnection.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TreeListClick);
        this.treeListConnection.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TreeListDoubleClick);
        //
        // treeListColumnText
        //
        this.treeListColumnText.Caption = "Tree";
        this.treeListColumnText.FieldName = "TreeValue";
        this.treeListColumnText.MinWidth = 49;
        this.treeListColumnText.Name = "treeListColumnText";
        this.treeListColumnText.Visible = true;
        this.treeListColumnText.VisibleIndex = 0;
        //
        // Control
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.treeListConnection);
        this.Controls.Add(this.panelControl);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new System.Drawing.Font("Segoe UI", 10F);
        this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.Name = "CodeExplorerControl";
        this.Size = new System.Drawing.Size(252, 377);
        ((System.ComponentModel.ISupportInitialize)(this.textBoxGlobalPredicate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
        this.panelControl.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.treeListConnection)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private TextEdit textBoxGlobalPredicate;
    private PanelControl panelControl;
    private SimpleButton simpleButtonClear;
    private DevExpress.XtraTreeList.TreeList treeListConnection;
    private DevExpress.XtraBars.PopupMenu popupMenu1;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.Utils.ToolTipController toolTipController1;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private SimpleButton labelControlDecimal;
    private SimpleButton simpleButtonArrowUp;
    private SimpleButton simpleButtonArrowDown;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnText;
}
