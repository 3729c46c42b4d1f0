/*
 * Displays text read-only in a script editor that the first Locate call creates, with the editor
 * type supplied by a subclass through CreateEditorControl. Target exposes the copy-to-clipboard
 * button binding created in the binder constructor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public class ShowCommandForm : DialogForm, ILocator
{
	public ShowCommandForm()
	{
		this.InitializeComponent();
	}

	public IColumnView Target()
	{
		return this.copyToClipboardBinding;
	}

	/// <summary>
	/// Builds the editor once, filling paMain with a 12-pixel margin (a 539x216 client area gives a
	/// 515x192 editor at 12,12). It is anchored on all sides so it resizes with the panel; later
	/// calls only replace the text.
	/// </summary>
	public void Locate(string text)
	{
		if (this.scriptEditor == null)
		{
			this.scriptEditor = this.CreateEditorControl();
			this.scriptEditor.Parent = this.paMain;
			this.scriptEditor.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.scriptEditor.Location = new Point(12, 12);
			this.scriptEditor.Size = new Size(this.paMain.ClientSize.Width - 24, this.paMain.ClientSize.Height - 24);
			this.scriptEditor.SetReadOnly(true);
		}
		this.scriptEditor.SetEditorText(text);
	}

	protected override void LayoutButtons()
	{
		// Right-aligns OK 12 pixels from the panel's right edge.
		this.bOk.Left = this.paButtons.Width - this.bOk.Width - 12;
	}

	/// <summary>
	/// Subclasses must return an editor, because Locate uses the result without a null check.
	/// </summary>
	protected virtual ScriptEditorControlBase CreateEditorControl()
	{
		return null;
	}

	public ShowCommandForm(IControlBinder viewControlFactory, Form owner) : base(viewControlFactory, owner)
	{
		this.InitializeComponent();
		this.copyToClipboardBinding = viewControlFactory.BindButton(this.bCopyToClipboard);
	}
    protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.bCopyToClipboard = new SimpleButton();
		((ISupportInitialize)this.paButtons).BeginInit();
		this.paButtons.SuspendLayout();
		((ISupportInitialize)this.paMain).BeginInit();
		base.SuspendLayout();
		this.paButtons.Controls.Add(this.bCopyToClipboard);
		this.paButtons.Location = new Point(0, 216);
		this.paButtons.Size = new Size(539, 50);
		this.paButtons.Controls.SetChildIndex(this.bCancel, 0);
		this.paButtons.Controls.SetChildIndex(this.bOk, 0);
		this.paButtons.Controls.SetChildIndex(this.bCopyToClipboard, 0);
		this.paMain.Size = new Size(539, 216);
		this.bOk.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.bOk.Appearance.Font = new Font("Tahoma", 10f);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.DialogResult = DialogResult.Cancel;
		this.bOk.Location = new Point(996, 14);
		this.bCancel.Appearance.Font = new Font("Tahoma", 10f);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = DialogResult.Cancel;
		this.bCancel.Location = new Point(2336, 0);
		this.bCancel.Visible = false;
		this.bCopyToClipboard.Appearance.Font = new Font("Tahoma", 10f);
		this.bCopyToClipboard.Appearance.Options.UseFont = true;
		this.bCopyToClipboard.Location = new Point(12, 14);
		this.bCopyToClipboard.Name = "bCopyToClipboard";
		this.bCopyToClipboard.Size = new Size(125, 25);
		this.bCopyToClipboard.TabIndex = 3;
		this.bCopyToClipboard.Text = "复制到剪切板";
		base.AutoScaleDimensions = new SizeF(8f, 16f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.bOk;
		base.ClientSize = new Size(539, 266);
		this.Font = new Font("Microsoft Sans Serif", 10f);
		base.FormBorderStyle = FormBorderStyle.Sizable;
		base.Name = "ShowCommandForm";
		this.Text = "命令文本(只读)";
		((ISupportInitialize)this.paButtons).EndInit();
		this.paButtons.ResumeLayout(false);
		((ISupportInitialize)this.paMain).EndInit();
		base.ResumeLayout(false);
	}

	private readonly IColumnView copyToClipboardBinding;

	private ScriptEditorControlBase scriptEditor;

	private IContainer components;

	public SimpleButton bCopyToClipboard;
}
