/*
 * Presents an editor for one function: a name text box above a script editor, with Apply and
 * Cancel buttons on a top toolbar. When the form is built with a binder, it wraps each of these
 * four controls in a binding object and keeps that binding in a field. The public getters hand
 * those bindings to the code that drives the view. The layout itself is built once, in
 * InitializeComponent.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

class FunctionEditorForm : BaseChildForm, IFunctionEditView, IWidget
{
    /// <summary>
    /// These four bindings are set once, by the binder constructor, through the private setters;
    /// with the parameterless constructor they stay null and the getters return null.
    /// </summary>
    private IColumnView applyCommand;
    private IColumnView cancelCommand;
    private ITextBinding nameBinding;
    private IScriptEditorBinding codeBinding;

    private IContainer components;
    private PanelControl paMain;
    private BarManager barManager;
    private Bar toolBar;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private ImageCollection ilMain;
    private RepositoryItemComboBox repositoryItemComboBox1;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private PanelControl paCode;
    private PanelControl paProps;
    private TextEdit edName;
    private LabelControl laName;
    private ScriptEditorControl edCode;
    private BarButtonItem bbApply;
    private BarButtonItem bbCancel;

    public FunctionEditorForm()
    {
        this.InitializeComponent();
    }

    public FunctionEditorForm(IControlBinder binder)
    {
        // The controls must exist before the binder wraps them, so this call comes before any
        // binding is created.
        this.InitializeComponent();
        this.SetApplyCommand(binder.CreateBarItemBinding(this.bbApply));
        this.SetCancelCommand(binder.CreateBarItemBinding(this.bbCancel));
        this.SetNameBinding(binder.CreateTextEditBinding(this.edName, null));
        this.SetCodeBinding(binder.CreateScriptEditorBinding(this.edCode, null));
    }

    protected override int GetHelpTopicId()
    {
        return 350;
    }

    public IColumnView ApplyCommand()
    {
        return this.applyCommand;
    }

    private void SetApplyCommand(IColumnView command)
    {
        this.applyCommand = command;
    }

    public IColumnView CancelCommand()
    {
        return this.cancelCommand;
    }

    private void SetCancelCommand(IColumnView command)
    {
        this.cancelCommand = command;
    }

    public ITextBinding NameBinding()
    {
        return this.nameBinding;
    }

    private void SetNameBinding(ITextBinding binding)
    {
        this.nameBinding = binding;
    }

    public IScriptEditorBinding CodeBinding()
    {
        return this.codeBinding;
    }

    private void SetCodeBinding(IScriptEditorBinding binding)
    {
        this.codeBinding = binding;
    }

    protected override Image GetIconImage()
    {
        return ImageResources2.GetFunctionEditorIcon();
    }

    /// <summary>
    /// Returns the form's own bar manager first, then the one the script editor control supplies,
    /// so the base form gets both.
    /// </summary>
    protected override BarManager[] GetBarManagers()
    {
        return new BarManager[]
        {
            this.barManager,
            this.edCode.GetBarManager()
        };
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout between BeginInit/SuspendLayout and EndInit/ResumeLayout. bbApply's image
    /// index 2 and bbCancel's index 1 point into ilMain, whose keys name those images as the OK and
    /// Cancel symbols.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FunctionEditorForm));
        this.paMain = new PanelControl();
        this.paCode = new PanelControl();
        this.edCode = new ScriptEditorControl();
        this.paProps = new PanelControl();
        this.edName = new TextEdit();
        this.barManager = new BarManager();
        this.toolBar = new Bar();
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
        ((ISupportInitialize)this.paMain).BeginInit();
        this.paMain.SuspendLayout();
        ((ISupportInitialize)this.paCode).BeginInit();
        this.paCode.SuspendLayout();
        ((ISupportInitialize)this.paProps).BeginInit();
        this.paProps.SuspendLayout();
        ((ISupportInitialize)this.edName.Properties).BeginInit();
        ((ISupportInitialize)this.barManager).BeginInit();
        ((ISupportInitialize)this.ilMain).BeginInit();
        ((ISupportInitialize)this.repositoryItemCheckEdit1).BeginInit();
        ((ISupportInitialize)this.repositoryItemComboBox1).BeginInit();
        this.SuspendLayout();
        // 
        // paMain
        // 
        this.paMain.BorderStyle = BorderStyles.NoBorder;
        this.paMain.Controls.Add(this.paCode);
        this.paMain.Controls.Add(this.paProps);
        this.paMain.Dock = DockStyle.Fill;
        this.paMain.Location = new Point(0, 26);
        this.paMain.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
        this.paMain.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paMain.Margin = new Padding(4);
        this.paMain.Name = "paMain";
        this.paMain.Size = new Size(821, 368);
        this.paMain.TabIndex = 0;
        // 
        // paCode
        // 
        this.paCode.BorderStyle = BorderStyles.NoBorder;
        this.paCode.Controls.Add(this.edCode);
        this.paCode.Dock = DockStyle.Fill;
        this.paCode.Location = new Point(0, 47);
        this.paCode.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
        this.paCode.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paCode.Margin = new Padding(4);
        this.paCode.Name = "paCode";
        this.paCode.Size = new Size(821, 321);
        this.paCode.TabIndex = 2;
        // 
        // edCode
        // 
        this.edCode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.edCode.SetAutocompleteEnabled(true);
        this.edCode.Font = new Font("Microsoft Sans Serif", 10f);
        this.edCode.SetAutoRefresh(false);
        this.edCode.Location = new Point(12, 0);
        this.edCode.Margin = new Padding(4);
        this.edCode.Name = "edCode";
        this.edCode.SetReadOnly(false);
        this.edCode.SetEditorText("");
        this.edCode.Size = new Size(796, 308);
        this.edCode.TabIndex = 0;
        // 
        // paProps
        // 
        this.paProps.BorderStyle = BorderStyles.NoBorder;
        this.paProps.Controls.Add(this.edName);
        this.paProps.Controls.Add(this.laName);
        this.paProps.Dock = DockStyle.Top;
        this.paProps.Location = new Point(0, 0);
        this.paProps.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
        this.paProps.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paProps.Margin = new Padding(4);
        this.paProps.Name = "paProps";
        this.paProps.Size = new Size(821, 47);
        this.paProps.TabIndex = 1;
        // 
        // edName
        // 
        this.edName.Location = new Point(122, 12);
        this.edName.MenuManager = this.barManager;
        this.edName.Name = "edName";
        this.edName.Properties.Appearance.Font = new Font("Tahoma", 10f);
        this.edName.Properties.Appearance.Options.UseFont = true;
        this.edName.Size = new Size(311, 25);
        this.edName.TabIndex = 1;
        // 
        // barManager
        // 
        this.barManager.AllowCustomization = false;
        this.barManager.AllowQuickCustomization = false;
        this.barManager.Bars.AddRange(new Bar[] { this.toolBar });
        this.barManager.DockControls.Add(this.barDockControlTop);
        this.barManager.DockControls.Add(this.barDockControlBottom);
        this.barManager.DockControls.Add(this.barDockControlLeft);
        this.barManager.DockControls.Add(this.barDockControlRight);
        this.barManager.Form = this;
        this.barManager.Images = this.ilMain;
        this.barManager.Items.AddRange(new BarItem[] { this.bbApply, this.bbCancel });
        this.barManager.MaxItemId = 9;
        this.barManager.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemCheckEdit1, this.repositoryItemComboBox1 });
        // 
        // toolBar
        // 
        this.toolBar.BarName = "Toolbar";
        this.toolBar.CanDockStyle = BarCanDockStyle.Top;
        this.toolBar.DockCol = 0;
        this.toolBar.DockRow = 0;
        this.toolBar.DockStyle = BarDockStyle.Top;
        this.toolBar.FloatLocation = new Point(49, 167);
        this.toolBar.FloatSize = new Size(46, 24);
        this.toolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
        {
            new LinkPersistInfo(this.bbApply, true),
            new LinkPersistInfo(this.bbCancel)
        });
        this.toolBar.OptionsBar.AllowQuickCustomization = false;
        this.toolBar.OptionsBar.DisableClose = true;
        this.toolBar.OptionsBar.DisableCustomization = true;
        this.toolBar.OptionsBar.DrawDragBorder = false;
        this.toolBar.OptionsBar.UseWholeRow = true;
        this.toolBar.Text = "Toolbar";
        // 
        // bbApply
        // 
        this.bbApply.Caption = "Apply";
        this.bbApply.Hint = "Apply Changes";
        this.bbApply.Id = 7;
        this.bbApply.ImageIndex = 2;
        this.bbApply.Name = "bbApply";
        this.bbApply.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        // 
        // bbCancel
        // 
        this.bbCancel.Caption = "Cancel";
        this.bbCancel.Id = 8;
        this.bbCancel.ImageIndex = 1;
        this.bbCancel.Name = "bbCancel";
        this.bbCancel.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = DockStyle.Top;
        this.barDockControlTop.Location = new Point(0, 0);
        this.barDockControlTop.Margin = new Padding(4);
        this.barDockControlTop.Size = new Size(821, 26);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = DockStyle.Bottom;
        this.barDockControlBottom.Location = new Point(0, 394);
        this.barDockControlBottom.Margin = new Padding(4);
        this.barDockControlBottom.Size = new Size(821, 0);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = DockStyle.Left;
        this.barDockControlLeft.Location = new Point(0, 26);
        this.barDockControlLeft.Margin = new Padding(4);
        this.barDockControlLeft.Size = new Size(0, 368);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = DockStyle.Right;
        this.barDockControlRight.Location = new Point(821, 26);
        this.barDockControlRight.Margin = new Padding(4);
        this.barDockControlRight.Size = new Size(0, 368);
        // 
        // ilMain
        // 
        this.ilMain.ImageStream = (ImageCollectionStreamer)resources.GetObject("ilMain.ImageStream");
        this.ilMain.Images.SetKeyName(0, "refresh.png");
        this.ilMain.Images.SetKeyName(1, "Symbol Cancel.png");
        this.ilMain.Images.SetKeyName(2, "Symbol OK.png");
        // 
        // repositoryItemCheckEdit1
        // 
        this.repositoryItemCheckEdit1.AutoHeight = false;
        this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // repositoryItemComboBox1
        // 
        this.repositoryItemComboBox1.AutoHeight = false;
        this.repositoryItemComboBox1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.repositoryItemComboBox1.ImmediatePopup = true;
        this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        this.repositoryItemComboBox1.TextEditStyle = TextEditStyles.DisableTextEditor;
        // 
        // laName
        // 
        this.laName.Appearance.Font = new Font("Tahoma", 10f);
        this.laName.Location = new Point(12, 15);
        this.laName.Name = "laName";
        this.laName.Size = new Size(84, 16);
        this.laName.TabIndex = 0;
        this.laName.Text = "Function name";
        // 
        // FunctionEditorForm
        // 
        this.AutoScaleDimensions = new SizeF(8f, 16f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.paMain);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new Font("Microsoft Sans Serif", 10f);
        this.Margin = new Padding(4);
        this.Name = "FunctionEditorForm";
        this.Size = new Size(821, 394);
        ((ISupportInitialize)this.paMain).EndInit();
        this.paMain.ResumeLayout(false);
        ((ISupportInitialize)this.paCode).EndInit();
        this.paCode.ResumeLayout(false);
        ((ISupportInitialize)this.paProps).EndInit();
        this.paProps.ResumeLayout(false);
        this.paProps.PerformLayout();
        ((ISupportInitialize)this.edName.Properties).EndInit();
        ((ISupportInitialize)this.barManager).EndInit();
        ((ISupportInitialize)this.ilMain).EndInit();
        ((ISupportInitialize)this.repositoryItemCheckEdit1).EndInit();
        ((ISupportInitialize)this.repositoryItemComboBox1).EndInit();
        this.ResumeLayout(false);
    }
}
