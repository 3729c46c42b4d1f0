/*
 * Modal dialogs built on a shared form. MessageDialogForm supplies a content panel and a bottom
 * button panel with OK and Cancel, positions the buttons when the form loads, and shows itself
 * modally over the owner passed to its constructor. The error, information and input forms fill
 * the content panel, hide or keep the second button, override the layout to match, and expose
 * methods that set the text and then show the form modally.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#region MessageDialogForm

public class MessageDialogForm : BaseDialogForm
{
	#region Vars
	/// <summary>
	/// Owner that ShowModal passes to ShowDialog; it stays null when the parameterless constructor
	/// is used.
	/// </summary>
	protected readonly Form OwnerForm;
	private IContainer components;
	private BevelLine bevelLine1;
	public PanelControl paButtons;
	public PanelControl paMain;
	public SimpleButton OkButton;
	public SimpleButton bCancel;
	#endregion


	public MessageDialogForm() { InitializeComponent(); }
	public MessageDialogForm(Form owner)
	{
		OwnerForm = owner;
		InitializeComponent();
	}

	#region Form Event Handlers

	private void MessageDialogForm_Load(object sender, EventArgs e)
	{
		LayoutButtons();
	}

	/// <summary>
	/// Runs on Load, so button visibility must already be set when the form is shown. For example,
	/// a 449-pixel panel with 75-pixel buttons puts Cancel at 362 and OK at 281.
	/// </summary>
	protected virtual void LayoutButtons()
	{
		bCancel.Left = paButtons.Width - bCancel.Width - 12;
		OkButton.Left = bCancel.Left - OkButton.Width - 6;
		OkButton.Top = bCancel.Top = 15;
	}

	#endregion

	public DialogResult ShowModal()
	{
		return ShowDialog(OwnerForm);
	}
	/// <summary>
	/// Hides first, then closes, which ends a pending ShowModal call.
	/// </summary>
	public void Dismiss()
	{
		Hide();
		Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		paButtons = new PanelControl();
		bevelLine1 = new BevelLine();
		OkButton = new SimpleButton();
		bCancel = new SimpleButton();
		paMain = new PanelControl();
		((ISupportInitialize)paButtons).BeginInit();
		paButtons.SuspendLayout();
		((ISupportInitialize)paMain).BeginInit();
		SuspendLayout();
		paButtons.BorderStyle = BorderStyles.NoBorder;
		paButtons.Controls.Add(bevelLine1);
		paButtons.Controls.Add(OkButton);
		paButtons.Controls.Add(bCancel);
		paButtons.Dock = DockStyle.Bottom;
		paButtons.Location = new Point(0, 141);
		paButtons.Name = "paButtons";
		paButtons.Size = new Size(449, 50);
		paButtons.TabIndex = 0;
		bevelLine1.Dock = DockStyle.Top;
		bevelLine1.SetLineColor(SystemColors.ScrollBar);
		bevelLine1.Location = new Point(0, 0);
		bevelLine1.Name = "bevelLine1";
		bevelLine1.Size = new Size(449, 5);
		bevelLine1.TabIndex = 2;
		OkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		OkButton.Appearance.Font = new Font("Tahoma", 10f);
		OkButton.Appearance.Options.UseFont = true;
		OkButton.Location = new Point(270, 13);
		OkButton.Name = "bOk";
		OkButton.Size = new Size(75, 25);
		OkButton.TabIndex = 0;
		OkButton.Text = "OK";
		bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		bCancel.Appearance.Font = new Font("Tahoma", 10f);
		bCancel.Appearance.Options.UseFont = true;
		bCancel.Location = new Point(360, 13);
		bCancel.Name = "bCancel";
		bCancel.Size = new Size(75, 25);
		bCancel.TabIndex = 1;
		bCancel.Text = "Cancel";
		paMain.BorderStyle = BorderStyles.NoBorder;
		paMain.Dock = DockStyle.Fill;
		paMain.Location = new Point(0, 0);
		paMain.Name = "paMain";
		paMain.Size = new Size(449, 141);
		paMain.TabIndex = 1;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(449, 191);
		Controls.Add(paMain);
		Controls.Add(paButtons);
		Name = "MessageDialogForm";
		Text = "Dialog";
		Load += MessageDialogForm_Load;
		((ISupportInitialize)paButtons).EndInit();
		paButtons.ResumeLayout(false);
		((ISupportInitialize)paMain).EndInit();
		ResumeLayout(false);
	}
}

#endregion

#region ErrorDialogForm

public class ErrorDialogForm : MessageDialogForm
{
	private IContainer components;
	private PictureEdit pictureEdit1;
	private MemoEdit meError;

	public ErrorDialogForm(Form owner) : base(owner) { InitializeComponent(); }

	public void ShowError(string error)
	{
		ErrorText = error;
		ShowModal();
	}
	/// <summary>
	/// The second button's DialogResult is Abort, so it gives false. It is made visible before
	/// ShowModal so that LayoutButtons, which runs on Load, picks the two-button layout.
	/// </summary>
	public bool ShowConfirm(string error, string okText, string cancelText)
	{
		ErrorText = error;
		OkButton.Text = okText;
		bCancel.Text = cancelText;
		bCancel.Visible = true;
		// Esc maps to the second button here, and only OK confirms.
		CancelButton = bCancel;
		return ShowModal() == DialogResult.OK;
	}

	/// <summary>
	/// With only OK visible, OK takes Cancel's slot; on a 454-pixel panel, 454 - 75 - 12 = 367.
	/// </summary>
	protected override void LayoutButtons()
	{
		if (!bCancel.Visible)
		{
			OkButton.Left = paButtons.Width - OkButton.Width - 12;
			return;
		}
		base.LayoutButtons();
	}

	public string ErrorText { get { return meError.Text; } set { meError.Text = value; } }

	/// <summary>
	/// Shows only ex.Message, not the stack trace or inner exceptions.
	/// </summary>
	public void ShowException(Exception ex)
	{
		ErrorText = ex.Message;
		ShowModal();
	}
	public void ShowMessage(string err)
	{
		ErrorText = err;
		ShowModal();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorDialogForm));
		pictureEdit1 = new PictureEdit();
		meError = new MemoEdit();
		((ISupportInitialize)paButtons).BeginInit();
		paButtons.SuspendLayout();
		((ISupportInitialize)paMain).BeginInit();
		paMain.SuspendLayout();
		((ISupportInitialize)pictureEdit1.Properties).BeginInit();
		((ISupportInitialize)meError.Properties).BeginInit();
		SuspendLayout();
		paButtons.Location = new Point(0, 91);
		paButtons.Margin = new Padding(4);
		paButtons.Size = new Size(454, 50);
		paMain.Controls.Add(meError);
		paMain.Controls.Add(pictureEdit1);
		paMain.Margin = new Padding(4);
		paMain.Size = new Size(454, 91);
		OkButton.Anchor = AnchorStyles.Right;
		OkButton.Appearance.Font = new Font("Tahoma", 10f);
		OkButton.Appearance.Options.UseFont = true;
		OkButton.DialogResult = DialogResult.OK;
		OkButton.Location = new Point(293, 12);
		OkButton.Margin = new Padding(4);
		OkButton.Text = "Close";
		bCancel.Anchor = AnchorStyles.Right;
		bCancel.Appearance.Font = new Font("Tahoma", 10f);
		bCancel.Appearance.Options.UseFont = true;
		bCancel.DialogResult = DialogResult.Abort;
		bCancel.Location = new Point(376, 12);
		bCancel.Margin = new Padding(4);
		bCancel.Text = "Abort";
		bCancel.Visible = false;
		pictureEdit1.Dock = DockStyle.Left;
		pictureEdit1.EditValue = resources.GetObject("pictureEdit1.EditValue");
		pictureEdit1.Location = new Point(0, 0);
		pictureEdit1.Margin = new Padding(4);
		pictureEdit1.Name = "pictureEdit1";
		pictureEdit1.Properties.Appearance.BackColor = Color.Transparent;
		pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
		pictureEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
		pictureEdit1.Properties.ReadOnly = true;
		pictureEdit1.Size = new Size(66, 91);
		pictureEdit1.TabIndex = 0;
		meError.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		meError.Location = new Point(66, 6);
		meError.Name = "meError";
		meError.Properties.Appearance.Font = new Font("Tahoma", 10f);
		meError.Properties.Appearance.Options.UseFont = true;
		meError.Properties.ReadOnly = true;
		meError.Size = new Size(382, 79);
		meError.TabIndex = 1;
		AutoScaleDimensions = new SizeF(8f, 16f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = OkButton;
		ClientSize = new Size(454, 141);
		Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 204);
		FormBorderStyle = FormBorderStyle.Sizable;
		Margin = new Padding(4);
		Name = "ErrorDialogForm";
		Text = "Error";
		((ISupportInitialize)paButtons).EndInit();
		paButtons.ResumeLayout(false);
		((ISupportInitialize)paMain).EndInit();
		paMain.ResumeLayout(false);
		((ISupportInitialize)pictureEdit1.Properties).EndInit();
		((ISupportInitialize)meError.Properties).EndInit();
		ResumeLayout(false);
	}
}

#endregion

#region Information dialog form

public class InformationDialogForm : MessageDialogForm
{
	private IContainer components;
	private PictureEdit pictureEdit1;
	private LabelControl laText;

	#region Constructor
	public InformationDialogForm(Form owner) : base(owner) { InitializeComponent(); }
	#endregion

	#region Methods

	#region Public Methods

	public void ShowInformation(string infoString)
	{
		InformationText = infoString;
		ShowModal();
	}
	public void ShowInformationMessage(string infoString)
	{
		ShowInformation(infoString);
	}
	#endregion

	#region Protected methods

	/// <summary>
	/// InitializeComponent hides the second button, so OK alone is right-aligned with the 12-pixel
	/// margin.
	/// </summary>
	protected override void LayoutButtons()
	{
		OkButton.Left = paButtons.Width - OkButton.Width - 12;
	}
	#endregion

	public string InformationText { get { return laText.Text; } set { laText.Text = value; } }

	#endregion

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(InformationDialogForm));
		pictureEdit1 = new PictureEdit();
		laText = new LabelControl();
		((ISupportInitialize)paButtons).BeginInit();
		paButtons.SuspendLayout();
		((ISupportInitialize)paMain).BeginInit();
		paMain.SuspendLayout();
		((ISupportInitialize)pictureEdit1.Properties).BeginInit();
		SuspendLayout();
		paButtons.Location = new Point(0, 91);
		paButtons.Margin = new Padding(4);
		paButtons.Size = new Size(454, 50);
		paMain.Controls.Add(laText);
		paMain.Controls.Add(pictureEdit1);
		paMain.Margin = new Padding(4);
		paMain.Size = new Size(454, 91);
		OkButton.Anchor = AnchorStyles.Right;
		OkButton.Appearance.Font = new Font("Tahoma", 10f);
		OkButton.Appearance.Options.UseFont = true;
		OkButton.DialogResult = DialogResult.Cancel;
		OkButton.Location = new Point(386, 13);
		OkButton.Margin = new Padding(4);
		bCancel.Anchor = AnchorStyles.Right;
		bCancel.Appearance.Font = new Font("Tahoma", 10f);
		bCancel.Appearance.Options.UseFont = true;
		bCancel.DialogResult = DialogResult.Cancel;
		bCancel.Enabled = false;
		bCancel.Location = new Point(125, 12);
		bCancel.Margin = new Padding(4);
		bCancel.Text = "No";
		bCancel.Visible = false;
		pictureEdit1.Dock = DockStyle.Left;
		pictureEdit1.EditValue = resources.GetObject("pictureEdit1.EditValue");
		pictureEdit1.Location = new Point(0, 0);
		pictureEdit1.Margin = new Padding(4);
		pictureEdit1.Name = "pictureEdit1";
		pictureEdit1.Properties.Appearance.BackColor = Color.Transparent;
		pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
		pictureEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
		pictureEdit1.Properties.ReadOnly = true;
		pictureEdit1.Size = new Size(66, 91);
		pictureEdit1.TabIndex = 0;
		laText.Appearance.Font = new Font("Tahoma", 10f);
		laText.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
		laText.AutoSizeMode = LabelAutoSizeMode.None;
		laText.Dock = DockStyle.Fill;
		laText.Location = new Point(66, 0);
		laText.Margin = new Padding(4);
		laText.Name = "laText";
		laText.Padding = new Padding(0, 0, 21, 0);
		laText.Size = new Size(388, 91);
		laText.TabIndex = 1;
		laText.Text = "Text";
		AutoScaleDimensions = new SizeF(8f, 16f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = OkButton;
		ClientSize = new Size(454, 141);
		Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 204);
		Margin = new Padding(4);
		Name = "InformationDialogForm";
		Text = "Information";
		((ISupportInitialize)paButtons).EndInit();
		paButtons.ResumeLayout(false);
		((ISupportInitialize)paMain).EndInit();
		paMain.ResumeLayout(false);
		((ISupportInitialize)pictureEdit1.Properties).EndInit();
		ResumeLayout(false);
	}
}

#endregion

#region InputDialogForm

public class InputDialogForm : MessageDialogForm
{
	#region Vars
	private bool _ignoreEmptyString;
	private IContainer components;
	private LabelControl laText;
	public TextEdit edValue;
	#endregion

	#region Constructor
	public InputDialogForm(Form owner) : base(owner) 
	{
		InitializeComponent(); 
		AllowEmpty = false;
	}
	#endregion

	#region Methods

	#region Public methods

	/// <summary>
	/// Returns false and leaves value untouched unless the dialog ends with OK. EnableOkButton runs
	/// first so that OK starts in the right state, for example disabled for an empty initial value.
	/// </summary>
	public bool PromptValue(string title, string caption, ref string value)
	{
		Text = title;
		laText.Text = caption;
		edValue.Text = value;
		EnableOkButton();
		if (ShowDialog(OwnerForm) != DialogResult.OK)
		{
			return false;
		}
		value = edValue.Text;
		return true;
	}

	#endregion

	#endregion

	#region Form Events

	private void InputDialogForm_Shown(object sender, EventArgs e)
	{
		edValue.SelectAll();
		edValue.Focus();
	}
	private void edValue_EditValueChanged(object sender, EventArgs e)
	{
		EnableOkButton();
	}
	
	#endregion

	public bool AllowEmpty
	{
		get { return _ignoreEmptyString; }
		set { _ignoreEmptyString = value; }
	}
	/// <summary>
	/// Whitespace-only text counts as non-empty.
	/// </summary>
	private void EnableOkButton()
	{
		OkButton.Enabled = AllowEmpty || edValue.Text != string.Empty;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		laText = new LabelControl();
		edValue = new TextEdit();
		((ISupportInitialize)paButtons).BeginInit();
		paButtons.SuspendLayout();
		((ISupportInitialize)paMain).BeginInit();
		paMain.SuspendLayout();
		((ISupportInitialize)edValue.Properties).BeginInit();
		SuspendLayout();
		paButtons.Location = new Point(0, 91);
		paButtons.Margin = new Padding(4);
		paButtons.Size = new Size(454, 50);
		paMain.Controls.Add(edValue);
		paMain.Controls.Add(laText);
		paMain.Margin = new Padding(4);
		paMain.Size = new Size(454, 91);
		OkButton.Anchor = AnchorStyles.Right;
		OkButton.Appearance.Font = new Font("Tahoma", 10f);
		OkButton.Appearance.Options.UseFont = true;
		OkButton.DialogResult = DialogResult.OK;
		OkButton.Location = new Point(293, 13);
		OkButton.Margin = new Padding(4);
		bCancel.Anchor = AnchorStyles.Right;
		bCancel.Appearance.Font = new Font("Tahoma", 10f);
		bCancel.Appearance.Options.UseFont = true;
		bCancel.DialogResult = DialogResult.Cancel;
		bCancel.Location = new Point(376, 13);
		bCancel.Margin = new Padding(4);
		laText.Appearance.Font = new Font("Tahoma", 10f);
		laText.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
		laText.Location = new Point(15, 20);
		laText.Margin = new Padding(4);
		laText.Name = "laText";
		laText.Padding = new Padding(0, 0, 21, 0);
		laText.Size = new Size(85, 16);
		laText.TabIndex = 1;
		laText.Text = "Enter value";
		edValue.Location = new Point(15, 43);
		edValue.Name = "edValue";
		edValue.Properties.Appearance.Font = new Font("Tahoma", 10f);
		edValue.Properties.Appearance.Options.UseFont = true;
		edValue.Size = new Size(426, 25);
		edValue.TabIndex = 0;
		edValue.EditValueChanged += edValue_EditValueChanged;
		AcceptButton = OkButton;
		AutoScaleDimensions = new SizeF(8f, 16f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = bCancel;
		ClientSize = new Size(454, 141);
		Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 204);
		Margin = new Padding(4);
		Name = "InputDialogForm";
		Text = "Input Dialog";
		Shown += InputDialogForm_Shown;
		((ISupportInitialize)paButtons).EndInit();
		paButtons.ResumeLayout(false);
		((ISupportInitialize)paMain).EndInit();
		paMain.ResumeLayout(false);
		paMain.PerformLayout();
		((ISupportInitialize)edValue.Properties).EndInit();
		ResumeLayout(false);
	}
}

#endregion
