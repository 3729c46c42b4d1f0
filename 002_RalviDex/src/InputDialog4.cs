/*
 * A confirmation dialog with one text box under a label. The constructor builds the controls
 * first, then wraps the text box in a text binding from the dialog context, and GetPrimaryList
 * hands that binding back. Open gives the text box focus before the base dialog opens.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

internal sealed class InputDialog4 : ConfirmationDialog2, IBeginSource, IFormLayout
{
	private TextBinding textBinding;

	private System.ComponentModel.IContainer components;

	private TextEdit searchTextEdit;

	private LabelControl titleLabel;

	public InputDialog4(DialogContext componentFactory, Form parentForm)
		: base(componentFactory, parentForm)
	{
		InitializeComponent();
		// The binding can only be made here, because InitializeComponent must create the text box
		// first.
		this.SetTextBinding(componentFactory.CreateTextAdapter(searchTextEdit, null));
	}

	public override void Open()
	{
		((Control)searchTextEdit).Focus();
		((Control)searchTextEdit).Select();
		base.Open();
	}

	protected override int GetPreferredHeight()
	{
		// Fixed height that the base dialog uses for this form.
		return 220;
	}

	public TextBinding GetPrimaryList()
	{
		return textBinding;
	}

	private void SetTextBinding(TextBinding value)
	{
		textBinding = value;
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
		titleLabel = new DevExpress.XtraEditors.LabelControl();
		searchTextEdit = new DevExpress.XtraEditors.TextEdit();
		((ISupportInitialize)buttonPanel).BeginInit();
		((Control)buttonPanel).SuspendLayout();
		((ISupportInitialize)contentPanel).BeginInit();
		((Control)contentPanel).SuspendLayout();
		((ISupportInitialize)searchTextEdit.Properties).BeginInit();
		((Form)this).SuspendLayout();
		((Control)buttonPanel).Location = new Point(0, 85);
		((Control)buttonPanel).Size = new Size(422, 50);
		((Control)buttonPanel).TabIndex = 1;
		((Control)contentPanel).Controls.Add(searchTextEdit);
		((Control)contentPanel).Controls.Add(titleLabel);
		((Control)contentPanel).Size = new Size(422, 85);
		((Control)contentPanel).TabIndex = 0;
		((BaseStyleControl)okButton).Appearance.Font = new Font("Segoe UI", 10f);
		((BaseStyleControl)okButton).Appearance.Options.UseFont = true;
		((Control)okButton).Location = new Point(254, 13);
		((BaseStyleControl)cancelButton).Appearance.Font = new Font("Segoe UI", 10f);
		((BaseStyleControl)cancelButton).Appearance.Options.UseFont = true;
		((BaseButton)cancelButton).DialogResult = DialogResult.Cancel;
		((Control)cancelButton).Location = new Point(335, 13);
		((DevExpress.Utils.AppearanceObject)titleLabel.Appearance).Font = new Font("Segoe UI", 10f);
		((Control)titleLabel).Location = new Point(12, 18);
		((Control)titleLabel).Name = "queryNamesLabelControl";
		((Control)titleLabel).Size = new Size(244, 16);
		((Control)titleLabel).TabIndex = 0;
		((Control)titleLabel).Text = "Node Search";
		((Control)searchTextEdit).Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
		((Control)searchTextEdit).Location = new Point(12, 40);
		((Control)searchTextEdit).Name = "childTextEdit";
		((DevExpress.XtraEditors.Repository.RepositoryItem)searchTextEdit.Properties).Appearance.Font = new Font("Segoe UI", 10f);
		((DevExpress.XtraEditors.Repository.RepositoryItem)searchTextEdit.Properties).Appearance.Options.UseFont = true;
		((Control)searchTextEdit).Size = new Size(398, 25);
		((Control)searchTextEdit).TabIndex = 0;
		((Form)this).AcceptButton = (IButtonControl)(object)okButton;
		((Form)this).CancelButton = (IButtonControl)(object)cancelButton;
		((Form)this).ClientSize = new Size(422, 135);
		((Form)this).Font = new Font("Segoe UI", 10f);
		((Form)this).HelpButton = true;
		((Control)this).Name = "ChildSearchForm";
		((Form)this).Text = "Find In Query";
		((ISupportInitialize)buttonPanel).EndInit();
		((Control)buttonPanel).ResumeLayout(false);
		((ISupportInitialize)contentPanel).EndInit();
		((Control)contentPanel).ResumeLayout(false);
		((Control)contentPanel).PerformLayout();
		((ISupportInitialize)searchTextEdit.Properties).EndInit();
		((Form)this).ResumeLayout(false);
	}
}
