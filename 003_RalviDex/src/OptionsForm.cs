/*
 * Backs an options dialog. The constructor builds the WinForms/DevExpress controls and wraps each
 * editable control in a binding from the supplied IControlBinder. The Get methods and the explicit
 * IOptionsDialogView properties then hand those bindings to whatever drives the dialog. The
 * all-users versus current-user choice is not a binding; it is read and written directly through
 * the two radio editors. InitializeComponent must run before any binding is created, because it
 * creates the controls being wrapped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

public class OptionsForm : BaseEditorForm, IOptionsDialogView
{
	public OptionsForm()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// Binds the checkboxes, combo boxes and OK/Cancel buttons through the binder. The
	/// parameterless constructor skips this, so every Get...Binding method then returns null.
	/// </summary>
	public OptionsForm(IControlBinder viewControlFactory)
	{
		if (viewControlFactory == null)
		{
			throw new ArgumentNullException("viewControlFactory");
		}
		this.InitializeComponent();
		this.SetConfirmExitBinding(viewControlFactory.CreateCheckBinding(this.edConfirmExit, null));
		this.SetShowStartPageBinding(viewControlFactory.CreateCheckBinding(this.edShowStartPage, null));
		this.showPasswordsBinding = viewControlFactory.CreateCheckBinding(this.edShowPasswordsOnInput, null);
		this.skinBinding = viewControlFactory.CreateComboEditBinding(this.edVisualSkin, null);
		this.fontSizeBinding = viewControlFactory.CreateComboEditBinding(this.edFontSize, null);
		this.SetOkButtonBinding(viewControlFactory.CreateSimpleButtonBinding(this.bOk));
		this.SetCancelButtonBinding(viewControlFactory.CreateSimpleButtonBinding(this.bCancel));
		// Replaces the caption set in InitializeComponent with one that appends
		// Environment.UserName in parentheses.
		this.edConfigCurrentUser.Text = string.Format("只能当前用户 ({0})", Environment.UserName);
	}

	public void ShowForm()
	{
		base.ShowDialog();
	}

	public void CancelForm()
	{
		base.Close();
	}

    public IColumnView GetOkBinding()
    {
        return this.okButtonBinding;
    }

    private void SetOkButtonBinding(IColumnView binding)
    {
        this.okButtonBinding = binding;
    }

    public IColumnView GetCancelBinding()
    {
        return this.cancelButtonBinding;
    }

    private void SetCancelButtonBinding(IColumnView binding)
    {
        this.cancelButtonBinding = binding;
    }

    public ICheckBinding GetConfirmExitBinding()
    {
        return this.confirmExitBinding;
    }

    private void SetConfirmExitBinding(ICheckBinding binding)
    {
        this.confirmExitBinding = binding;
    }

    public ICheckBinding GetShowStartPageBinding()
    {
        return this.showStartPageBinding;
    }

    private void SetShowStartPageBinding(ICheckBinding binding)
    {
        this.showStartPageBinding = binding;
    }

    public ITaggable GetExtraChoiceBinding()
    {
        return this.extraChoiceBinding;
    }


    protected void SetExtraChoiceBinding(ITaggable binding)
    {
        this.extraChoiceBinding = binding;
    }

    public ICheckBinding GetShowPasswordsBinding()
    {
        return this.showPasswordsBinding;
    }

    public ITaggable GetSkinBinding()
    {
        return this.skinBinding;
    }

    public ITaggable GetFontSizeBinding()
    {
        return this.fontSizeBinding;
    }

    /// <summary>
    /// Reads only the all-users radio; the current-user choice is taken as its opposite.
    /// </summary>
    public bool IsAllUsersSelected()
    {
        return this.edConfigAllUsers.Checked;
    }

    /// <summary>
    /// Sets both radios so exactly one is checked; for example, false leaves current-user checked
    /// and all-users clear.
    /// </summary>
    public void SetAllUsersSelected(bool allUsers)
    {
        this.edConfigAllUsers.Checked = allUsers;
        this.edConfigCurrentUser.Checked = !allUsers;
    }

    // IOptionsDialogView, by the names ControlBinderBase uses (in the order the other naming's
    // ExtendedPresenter binds the same settings).
    ITaggable IOptionsDialogView.LanguageEditor => this.GetExtraChoiceBinding();

    ICheckBinding IOptionsDialogView.RememberLayoutEditor => this.GetShowPasswordsBinding();

    ITaggable IOptionsDialogView.EncodingEditor => this.GetSkinBinding();

    ITaggable IOptionsDialogView.ThemeEditor => this.GetFontSizeBinding();

    ICheckBinding IOptionsDialogView.ConnectTimeoutEditor => this.GetConfirmExitBinding();

    ICheckBinding IOptionsDialogView.QueryTimeoutEditor => this.GetShowStartPageBinding();

    /// <summary>
    /// True means the all-users radio is checked.
    /// </summary>
    bool IOptionsDialogView.Selection
    {
        get { return this.IsAllUsersSelected(); }
        set { this.SetAllUsersSelected(value); }
    }

    /// <summary>
    /// Disposes the components container, when one exists, before the base form releases its own
    /// resources.
    /// </summary>
    protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates this form's own editors and also configures controls it does not create, such as
	/// paBottom, tcPages, xtraTabPage1 and bOk, so those must already exist when it runs. Each
	/// BeginInit/SuspendLayout here is paired with an EndInit/ResumeLayout at the end.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(OptionsForm));
		this.tpConfirmations = new XtraTabPage();
		this.edConfirmExit = new CheckEdit();
		this.edShowStartPage = new CheckEdit();
		this.gbConfigurationFor = new GroupBox();
		this.edConfigCurrentUser = new CheckEdit();
		this.edConfigAllUsers = new CheckEdit();
		this.edShowPasswordsOnInput = new CheckEdit();
		this.tpVisualOptions = new XtraTabPage();
		this.edFontSize = new ComboBoxEdit();
		this.laFontSize = new LabelControl();
		this.edVisualSkin = new ComboBoxEdit();
		this.laSkin = new LabelControl();
		((ISupportInitialize)this.paBottom).BeginInit();
		this.paBottom.SuspendLayout();
		((ISupportInitialize)this.pcTop).BeginInit();
		this.pcTop.SuspendLayout();
		((ISupportInitialize)this.pcPages).BeginInit();
		this.pcPages.SuspendLayout();
		((ISupportInitialize)this.pcLeft).BeginInit();
		((ISupportInitialize)this.imageCollection).BeginInit();
		((ISupportInitialize)this.tcPages).BeginInit();
		this.tcPages.SuspendLayout();
		this.xtraTabPage1.SuspendLayout();
		((ISupportInitialize)this.paAntiMove).BeginInit();
		this.paAntiMove.SuspendLayout();
		this.tpConfirmations.SuspendLayout();
		((ISupportInitialize)this.edConfirmExit.Properties).BeginInit();
		((ISupportInitialize)this.edShowStartPage.Properties).BeginInit();
		this.gbConfigurationFor.SuspendLayout();
		((ISupportInitialize)this.edConfigCurrentUser.Properties).BeginInit();
		((ISupportInitialize)this.edConfigAllUsers.Properties).BeginInit();
		((ISupportInitialize)this.edShowPasswordsOnInput.Properties).BeginInit();
		this.tpVisualOptions.SuspendLayout();
		((ISupportInitialize)this.edFontSize.Properties).BeginInit();
		((ISupportInitialize)this.edVisualSkin.Properties).BeginInit();
		base.SuspendLayout();
		this.paBottom.Location = new Point(0, 343);
		this.paBottom.Size = new Size(623, 50);
		this.pcTop.Size = new Size(623, 343);
		this.pcPages.Location = new Point(170, 0);
		this.pcPages.Size = new Size(453, 343);
		this.pcLeft.Size = new Size(170, 343);
		this.imageCollection.ImageStream = (ImageCollectionStreamer)componentResourceManager.GetObject("icMain.ImageStream");
		this.imageCollection.Images.SetKeyName(1, "options.png");
		this.imageCollection.Images.SetKeyName(2, "options2.png");
		this.imageCollection.Images.SetKeyName(3, "visual_options.png");
		this.tcPages.Appearance.Font = new Font("Tahoma", 10f);
		this.tcPages.Appearance.Options.UseFont = true;
		this.tcPages.AppearancePage.Header.Font = new Font("Tahoma", 10f);
		this.tcPages.AppearancePage.Header.Options.UseFont = true;
		this.tcPages.Size = new Size(453, 343);
		this.tcPages.TabPages.AddRange(new XtraTabPage[]
		{
			this.tpConfirmations,
			this.tpVisualOptions
		});
		this.tcPages.Controls.SetChildIndex(this.tpVisualOptions, 0);
		this.tcPages.Controls.SetChildIndex(this.tpConfirmations, 0);
		this.tcPages.Controls.SetChildIndex(this.xtraTabPage1, 0);
		this.xtraTabPage1.Controls.Add(this.edShowPasswordsOnInput);
		this.xtraTabPage1.Controls.Add(this.gbConfigurationFor);
		this.xtraTabPage1.Controls.Add(this.edShowStartPage);
		this.xtraTabPage1.ImageIndex = 2;
		this.xtraTabPage1.Size = new Size(453, 318);
		this.xtraTabPage1.Text = "首选项";
		this.paAntiMove.Appearance.BackColor = Color.Transparent;
		this.paAntiMove.Appearance.Options.UseBackColor = true;
		this.paAntiMove.Location = new Point(317, 4);
		this.paAntiMove.Size = new Size(306, 46);
		this.bOk.Appearance.Font = new Font("Tahoma", 10f);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.DialogResult = DialogResult.None;
		this.bOk.Location = new Point(57, 11);
		this.bOk.LookAndFeel.SkinName = "Black";
		this.bCancel.Appearance.Font = new Font("Tahoma", 10f);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.Location = new Point(138, 11);
		this.bHelp.Appearance.Font = new Font("Tahoma", 10f);
		this.bHelp.Appearance.Options.UseFont = true;
		this.bHelp.Location = new Point(219, 11);
		this.tpConfirmations.Controls.Add(this.edConfirmExit);
		this.tpConfirmations.ImageIndex = 2;
		this.tpConfirmations.Name = "tpConfirmations";
		this.tpConfirmations.Size = new Size(312, 243);
		this.tpConfirmations.Text = "退出确认";
		this.edConfirmExit.Location = new Point(12, 12);
		this.edConfirmExit.Name = "edConfirmExit";
		this.edConfirmExit.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edConfirmExit.Properties.Appearance.Options.UseFont = true;
		this.edConfirmExit.Properties.Caption = "退出 NoSQL Manager 需要确认";
		this.edConfirmExit.Size = new Size(329, 21);
		this.edConfirmExit.TabIndex = 8;
		this.edShowStartPage.Location = new Point(12, 12);
		this.edShowStartPage.Name = "edShowStartPage";
		this.edShowStartPage.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edShowStartPage.Properties.Appearance.Options.UseFont = true;
		this.edShowStartPage.Properties.Caption = "在启动时显示启动页";
		this.edShowStartPage.Size = new Size(329, 21);
		this.edShowStartPage.TabIndex = 9;
		this.gbConfigurationFor.Controls.Add(this.edConfigCurrentUser);
		this.gbConfigurationFor.Controls.Add(this.edConfigAllUsers);
		this.gbConfigurationFor.Font = new Font("Tahoma", 10f);
		this.gbConfigurationFor.Location = new Point(12, 108);
		this.gbConfigurationFor.Name = "gbConfigurationFor";
		this.gbConfigurationFor.Size = new Size(429, 81);
		this.gbConfigurationFor.TabIndex = 18;
		this.gbConfigurationFor.TabStop = false;
		this.gbConfigurationFor.Text = "可供应用程序设置";
		this.edConfigCurrentUser.Location = new Point(6, 49);
		this.edConfigCurrentUser.Name = "edConfigCurrentUser";
		this.edConfigCurrentUser.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edConfigCurrentUser.Properties.Appearance.Options.UseFont = true;
		this.edConfigCurrentUser.Properties.Caption = "只能当前用户";
		this.edConfigCurrentUser.Properties.CheckStyle = CheckStyles.Radio;
		this.edConfigCurrentUser.Properties.RadioGroupIndex = 95;
		this.edConfigCurrentUser.Size = new Size(415, 21);
		this.edConfigCurrentUser.TabIndex = 17;
		this.edConfigCurrentUser.TabStop = false;
		this.edConfigAllUsers.EditValue = true;
		this.edConfigAllUsers.Location = new Point(6, 22);
		this.edConfigAllUsers.Name = "edConfigAllUsers";
		this.edConfigAllUsers.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edConfigAllUsers.Properties.Appearance.Options.UseFont = true;
		this.edConfigAllUsers.Properties.Caption = "任何使用此计算机的人(所有用户)";
		this.edConfigAllUsers.Properties.CheckStyle = CheckStyles.Radio;
		this.edConfigAllUsers.Properties.RadioGroupIndex = 95;
		this.edConfigAllUsers.Size = new Size(415, 21);
		this.edConfigAllUsers.TabIndex = 16;
		this.edShowPasswordsOnInput.Location = new Point(12, 195);
		this.edShowPasswordsOnInput.Name = "edShowPasswordsOnInput";
		this.edShowPasswordsOnInput.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edShowPasswordsOnInput.Properties.Appearance.Options.UseFont = true;
		this.edShowPasswordsOnInput.Properties.Caption = "显示密码输入";
		this.edShowPasswordsOnInput.Size = new Size(329, 21);
		this.edShowPasswordsOnInput.TabIndex = 19;
		this.tpVisualOptions.Controls.Add(this.edFontSize);
		this.tpVisualOptions.Controls.Add(this.laFontSize);
		this.tpVisualOptions.Controls.Add(this.edVisualSkin);
		this.tpVisualOptions.Controls.Add(this.laSkin);
		this.tpVisualOptions.ImageIndex = 3;
		this.tpVisualOptions.Name = "tpVisualOptions";
		this.tpVisualOptions.Size = new Size(312, 243);
		this.tpVisualOptions.Text = "视觉设置";
		this.edFontSize.Location = new Point(115, 43);
		this.edFontSize.Name = "edFontSize";
		this.edFontSize.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edFontSize.Properties.Appearance.Options.UseFont = true;
		this.edFontSize.Properties.AppearanceDropDown.Font = new Font("Tahoma", 10f);
		this.edFontSize.Properties.AppearanceDropDown.Options.UseFont = true;
		this.edFontSize.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.edFontSize.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.edFontSize.Size = new Size(57, 25);
		this.edFontSize.TabIndex = 5;
		this.edFontSize.Visible = false;
		this.laFontSize.Appearance.Font = new Font("Tahoma", 10f);
		this.laFontSize.AutoSizeMode = LabelAutoSizeMode.None;
		this.laFontSize.Location = new Point(12, 45);
		this.laFontSize.Name = "laFontSize";
		this.laFontSize.Size = new Size(88, 20);
		this.laFontSize.TabIndex = 4;
		this.laFontSize.Text = "字体大小";
		this.laFontSize.Visible = false;
		this.edVisualSkin.Location = new Point(115, 12);
		this.edVisualSkin.Name = "edVisualSkin";
		this.edVisualSkin.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edVisualSkin.Properties.Appearance.Options.UseFont = true;
		this.edVisualSkin.Properties.AppearanceDropDown.Font = new Font("Tahoma", 10f);
		this.edVisualSkin.Properties.AppearanceDropDown.Options.UseFont = true;
		this.edVisualSkin.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.edVisualSkin.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.edVisualSkin.Size = new Size(125, 25);
		this.edVisualSkin.TabIndex = 3;
		this.laSkin.Appearance.Font = new Font("Tahoma", 10f);
		this.laSkin.AutoSizeMode = LabelAutoSizeMode.None;
		this.laSkin.Location = new Point(12, 14);
		this.laSkin.Name = "laSkin";
		this.laSkin.Size = new Size(88, 20);
		this.laSkin.TabIndex = 2;
		this.laSkin.Text = "视觉主题";
		base.AutoScaleDimensions = new SizeF(8f, 16f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.bCancel;
		base.ClientSize = new Size(623, 393);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.Name = "OptionsForm";
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = "选项";
		((ISupportInitialize)this.paBottom).EndInit();
		this.paBottom.ResumeLayout(false);
		((ISupportInitialize)this.pcTop).EndInit();
		this.pcTop.ResumeLayout(false);
		((ISupportInitialize)this.pcPages).EndInit();
		this.pcPages.ResumeLayout(false);
		((ISupportInitialize)this.pcLeft).EndInit();
		((ISupportInitialize)this.imageCollection).EndInit();
		((ISupportInitialize)this.tcPages).EndInit();
		this.tcPages.ResumeLayout(false);
		this.xtraTabPage1.ResumeLayout(false);
		((ISupportInitialize)this.paAntiMove).EndInit();
		this.paAntiMove.ResumeLayout(false);
		this.tpConfirmations.ResumeLayout(false);
		((ISupportInitialize)this.edConfirmExit.Properties).EndInit();
		((ISupportInitialize)this.edShowStartPage.Properties).EndInit();
		this.gbConfigurationFor.ResumeLayout(false);
		((ISupportInitialize)this.edConfigCurrentUser.Properties).EndInit();
		((ISupportInitialize)this.edConfigAllUsers.Properties).EndInit();
		((ISupportInitialize)this.edShowPasswordsOnInput.Properties).EndInit();
		this.tpVisualOptions.ResumeLayout(false);
		((ISupportInitialize)this.edFontSize.Properties).EndInit();
		((ISupportInitialize)this.edVisualSkin.Properties).EndInit();
		base.ResumeLayout(false);
	}

	private IColumnView okButtonBinding;

	private IColumnView cancelButtonBinding;

	private ICheckBinding confirmExitBinding;

	private ICheckBinding showStartPageBinding;

	/// <summary>
	/// Assigned only through SetExtraChoiceBinding, so it stays null unless a derived class calls
	/// that.
	/// </summary>
	private ITaggable extraChoiceBinding;

	/// <summary>
	/// These readonly bindings are assigned only in the binder constructor.
	/// </summary>
	private readonly ICheckBinding showPasswordsBinding;

	private readonly ITaggable skinBinding;

	private readonly ITaggable fontSizeBinding;

	private IContainer components;

	private CheckEdit edConfirmExit;

	private CheckEdit edShowStartPage;

	public XtraTabPage tpConfirmations;

	public GroupBox gbConfigurationFor;

	private CheckEdit edConfigCurrentUser;

	private CheckEdit edConfigAllUsers;

    protected CheckEdit edShowPasswordsOnInput;
	private ComboBoxEdit edVisualSkin;
	private LabelControl laSkin;
	public XtraTabPage tpVisualOptions;
	private ComboBoxEdit edFontSize;
	private LabelControl laFontSize;
}
