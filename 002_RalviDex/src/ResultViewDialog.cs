/*
 * Shows three read-only text edits with labels, plus a description label, inside a confirmation
 * dialog. The constructor first builds and lays out the controls, then binds each edit through the
 * dialog context; LoadFirst, LoadNext and LoadPrevious hand those bindings to callers.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;


internal sealed class ResultViewDialog : ConfirmationDialog2, IBindableView, IFormLayout /* dialog that shows three read-only values with a description */
{
	// binding of the first edit
	private readonly TextBinding
		firstBinding;
	// binding of the second edit
	private readonly TextBinding
		secondBinding;
	// binding of the third edit
	private readonly TextBinding
		thirdBinding;

	// create an IContainer object
	private System.ComponentModel.IContainer
		components;

	// labels of the dialog
	private LabelControl
		firstLabel;

	private LabelControl
		thirdLabel;

	private LabelControl
		secondLabel;

	// third value
	public TextEdit
		ThirdEdit;

	// second value
	public TextEdit
		SecondEdit;

	// first value
	public TextEdit
		FirstEdit;


	private LabelControl
		descriptionLabel;

	// builds the dialog and binds the three edits
	public ResultViewDialog(
		DialogContext
			context,
		Form
			owner) : base(context,
		owner)
	{
		// build the controls
		InitializeComponent();
		// bind the edits
		firstBinding = context.
			CreateTextAdapter(
				FirstEdit, null);
		// Binding must follow InitializeComponent, because the edits are only created there; each
		// binding is made once and kept in a readonly field.
		secondBinding = context.
			CreateTextAdapter(
				SecondEdit, null);
		thirdBinding = context.
			CreateTextAdapter(
				ThirdEdit, null);
	}

	// binding of the first edit
	public TextBinding
		LoadFirst()
	{
		return firstBinding;
	}

	// binding of the second edit
	public TextBinding
		LoadNext()
	{
		return secondBinding;
	}

	// binding of the third edit
	public TextBinding
		LoadPrevious()
	{
		return thirdBinding;
	}

	// releases the components
	protected override void Dispose(

		bool
			disposing)
	{
		if (disposing &&
			components !=
			null)
		{
			components.Dispose();
		}

		// Base disposal runs on every call, whatever the components field holds.
		base.
			Dispose(
				disposing);
	}

	// builds the controls of the dialog
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager
			resources = new(typeof(ResultViewDialog));
		firstLabel = new LabelControl();
		secondLabel = new LabelControl();
		thirdLabel = new LabelControl();
		FirstEdit = new TextEdit();
		SecondEdit = new TextEdit();
		ThirdEdit = new TextEdit();
		descriptionLabel = new LabelControl();
		((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
		((System.Windows.Forms.Control)buttonPanel).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
		((System.Windows.Forms.Control)contentPanel).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)FirstEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)SecondEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)ThirdEdit.Properties)
			.BeginInit();
		base.SuspendLayout();

		// panels
		((System.Windows.Forms.Control)buttonPanel).Location =
			new System.Drawing.Point(0,
				296);
		((System.Windows.Forms.Control)buttonPanel).Size =
			new System.Drawing.Size(555,
				50);
		((System.Windows.Forms.Control)contentPanel).Controls.Add(
			(System.Windows.Forms.Control)descriptionLabel);
		((System.Windows.Forms.Control)contentPanel).Controls.Add(
			(System.Windows.Forms.Control)ThirdEdit);
		((System.Windows.Forms.Control)contentPanel).Controls.Add(
			(System.Windows.Forms.Control)SecondEdit);
		((System.Windows.Forms.Control)contentPanel).Controls.Add(
			(System.Windows.Forms.Control)FirstEdit);
		((System.Windows.Forms.Control)contentPanel).Controls.Add(
			(System.Windows.Forms.Control)thirdLabel);
		((System.Windows.Forms.Control)contentPanel).Controls.Add(
			(System.Windows.Forms.Control)secondLabel);
		((System.Windows.Forms.Control)contentPanel).Controls.Add(
			(System.Windows.Forms.Control)firstLabel);
		((System.Windows.Forms.Control)contentPanel).Size =
			new System.Drawing.Size(555,
				296);

		// buttons and labels
		((DevExpress.XtraEditors.BaseStyleControl)okButton)
			.Appearance.Font =
				new System.Drawing.Font(StringLookup.GetString(
						-1399672646),
					10f);
		((DevExpress.XtraEditors.BaseStyleControl)okButton)
			.Appearance.Options.UseFont =
				true;
		((System.Windows.Forms.Control)okButton).Location =
			new System.Drawing.Point(317,
				13);
		((System.Windows.Forms.Control)okButton).Size =
			new System.Drawing.Size(110,
				25);
		((System.Windows.Forms.Control)okButton)
			.Text = StringLookup.GetString(-1399733848);
		((DevExpress.XtraEditors.BaseStyleControl)cancelButton)
			.Appearance.Font =
				new System.Drawing.Font(StringLookup.GetString(
						-1399672646),
					10f);
		((DevExpress.XtraEditors.BaseStyleControl)cancelButton)
			.Appearance.Options.UseFont =
				true;
		((DevExpress.XtraEditors.BaseButton)cancelButton)
			.DialogResult =
				System.Windows.Forms.DialogResult.Cancel;
		((System.Windows.Forms.Control)cancelButton).Location =
			new System.Drawing.Point(433,
				13);
		((System.Windows.Forms.Control)cancelButton).Size =
			new System.Drawing.Size(110,
				25);
		((DevExpress.Utils.AppearanceObject)firstLabel.Appearance).Font =
			new System.Drawing.Font(StringLookup.GetString(-1399672646),
				10f);
		((System.Windows.Forms.Control)firstLabel).Location =
			new System.Drawing.Point(15,
				23);
		((System.Windows.Forms.Control)firstLabel).Margin =
			new System.Windows.Forms.Padding(4);
		((System.Windows.Forms.Control)firstLabel).Name =
			StringLookup.GetString(-1399733830);
		((System.Windows.Forms.Control)firstLabel).Size =
			new System.Drawing.Size(114,
				16);
		((System.Windows.Forms.Control)firstLabel)
			.TabIndex = 0;
		((System.Windows.Forms.Control)firstLabel).Text =
			StringLookup.GetString(-1399733805);
		((DevExpress.Utils.AppearanceObject)secondLabel.Appearance).Font =
			new System.Drawing.Font(StringLookup.GetString(-1399672646),
				10f);
		((System.Windows.Forms.Control)secondLabel).Location =
			new System.Drawing.Point(15,
				56);
		((System.Windows.Forms.Control)secondLabel).Margin =
			new System.Windows.Forms.Padding(4);
		((System.Windows.Forms.Control)secondLabel).Name =
			StringLookup.GetString(-1399733772);
		((System.Windows.Forms.Control)secondLabel).Size =
			new System.Drawing.Size(87,
				16);
		((System.Windows.Forms.Control)secondLabel)
			.TabIndex = 1;
		((System.Windows.Forms.Control)secondLabel).Text =
			StringLookup.GetString(-1399734004);
		((DevExpress.Utils.AppearanceObject)thirdLabel.Appearance).Font =
			new System.Drawing.Font(StringLookup.GetString(-1399672646),
				10f);
		((System.Windows.Forms.Control)thirdLabel).Location =
			new System.Drawing.Point(15,
				89);
		((System.Windows.Forms.Control)thirdLabel).Margin =
			new System.Windows.Forms.Padding(4);
		((System.Windows.Forms.Control)thirdLabel).Name =
			StringLookup.GetString(-1399733989);
		((System.Windows.Forms.Control)thirdLabel).Size =
			new System.Drawing.Size(69,
				16);
		((System.Windows.Forms.Control)thirdLabel)
			.TabIndex = 2;
		((System.Windows.Forms.Control)thirdLabel).Text =
			StringLookup.GetString(-1399733961);
		((System.Windows.Forms.Control)FirstEdit).Location =
			new System.Drawing.Point(174,
				19);
		((System.Windows.Forms.Control)FirstEdit).Margin =
			new System.Windows.Forms.Padding(4);
		((System.Windows.Forms.Control)FirstEdit).Name =
			StringLookup.GetString(-1399733950);
		((DevExpress.XtraEditors.Repository.RepositoryItem)FirstEdit.Properties)
			.Appearance.Font =
				new System.Drawing.Font(StringLookup.GetString(
						-1399672646),
					10f);
		((DevExpress.XtraEditors.Repository.RepositoryItem)FirstEdit.Properties)
			.Appearance.Options.UseFont =
				true;
		((DevExpress.XtraEditors.Repository.RepositoryItem)FirstEdit.Properties)
			.ReadOnly = true;
		((System.Windows.Forms.Control)FirstEdit).Size =
			new System.Drawing.Size(271,
				25);
		((System.Windows.Forms.Control)FirstEdit)
			.TabIndex = 9;
		((System.Windows.Forms.Control)SecondEdit).Location =
			new System.Drawing.Point(174,
				52);
		((System.Windows.Forms.Control)SecondEdit).Margin =
			new System.Windows.Forms.Padding(4);
		((System.Windows.Forms.Control)SecondEdit).Name =
			StringLookup.GetString(-1399733925);
		((DevExpress.XtraEditors.Repository.RepositoryItem)SecondEdit.Properties)
			.Appearance.Font =
				new System.Drawing.Font(StringLookup.GetString(
						-1399672646),
					10f);
		((DevExpress.XtraEditors.Repository.RepositoryItem)SecondEdit.Properties)
			.Appearance.Options.UseFont =
				true;
		((DevExpress.XtraEditors.Repository.RepositoryItem)SecondEdit.Properties)
			.Appearance.Options.UseTextOptions =
				true;
		((DevExpress.XtraEditors.Repository.RepositoryItem)SecondEdit.Properties)
			.Appearance.TextOptions.HAlignment =
				DevExpress.Utils.HorzAlignment.Far;
		((DevExpress.XtraEditors.Repository.RepositoryItem)SecondEdit.Properties)
			.ReadOnly = true;
		((System.Windows.Forms.Control)SecondEdit).Size =
			new System.Drawing.Size(71,
				25);
		((System.Windows.Forms.Control)SecondEdit)
			.TabIndex = 10;
		((System.Windows.Forms.Control)ThirdEdit).Location =
			new System.Drawing.Point(174,
				85);
		((System.Windows.Forms.Control)ThirdEdit).Margin =
			new System.Windows.Forms.Padding(4);
		((System.Windows.Forms.Control)ThirdEdit).Name =
			StringLookup.GetString(-1399733901);
		((DevExpress.XtraEditors.Repository.RepositoryItem)ThirdEdit.Properties)
			.Appearance.Font =
				new System.Drawing.Font(StringLookup.GetString(
						-1399672646),
					10f);
		((DevExpress.XtraEditors.Repository.RepositoryItem)ThirdEdit.Properties)
			.Appearance.Options.UseFont =
				true;
		((DevExpress.XtraEditors.Repository.RepositoryItem)ThirdEdit.Properties)
			.Appearance.Options.UseTextOptions =
				true;
		((DevExpress.XtraEditors.Repository.RepositoryItem)ThirdEdit.Properties)
			.Appearance.TextOptions.HAlignment =
				DevExpress.Utils.HorzAlignment.Far;
		((DevExpress.XtraEditors.Repository.RepositoryItem)ThirdEdit.Properties)
			.ReadOnly = true;
		((System.Windows.Forms.Control)ThirdEdit).Size =
			new System.Drawing.Size(71,
				25);
		((System.Windows.Forms.Control)ThirdEdit)
			.TabIndex = 11;
		((DevExpress.Utils.AppearanceObject)descriptionLabel.Appearance).Font =
			new System.Drawing.Font(StringLookup.GetString(-1399672646),
				10f);
		descriptionLabel.AutoSizeMode =
			DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		((System.Windows.Forms.Control)descriptionLabel).Location =
			new System.Drawing.Point(15,
				128);
		((System.Windows.Forms.Control)descriptionLabel).Margin =
			new System.Windows.Forms.Padding(4);
		((System.Windows.Forms.Control)descriptionLabel).Name =
			StringLookup.GetString(-1399732593);
		((System.Windows.Forms.Control)descriptionLabel).Size =
			new System.Drawing.Size(527,
				144);
		((System.Windows.Forms.Control)descriptionLabel)
			.TabIndex = 12;
		((System.Windows.Forms.Control)descriptionLabel).Text =
			resources.GetString(StringLookup.GetString(-1399732580));
		// form settings
		base.AutoScaleMode =
			System.Windows.Forms.AutoScaleMode.Inherit;
		base.CancelButton =
			(System.Windows.Forms.IButtonControl)cancelButton;
		base.ClientSize =
			new System.Drawing.Size(555,
				346);
		this.Font =
			new System.Drawing.Font(StringLookup.GetString(-1399670926),
				10f,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point,
				(byte)204);
		base.Name =
			StringLookup.GetString(-1399732562);
		this.Text =
			StringLookup.GetString(-1399732533);
		// finish the initialization and resume the layout
		((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
		((System.Windows.Forms.Control)buttonPanel).ResumeLayout(
			false);
		((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
		((System.Windows.Forms.Control)contentPanel)
			.ResumeLayout(false);
		((System.Windows.Forms.Control)contentPanel)
			.PerformLayout();
		((System.ComponentModel.ISupportInitialize)FirstEdit.Properties)
			.EndInit();
		((System.ComponentModel.ISupportInitialize)SecondEdit.Properties)
			.EndInit();
		((System.ComponentModel.ISupportInitialize)ThirdEdit.Properties)
			.EndInit();
		base.ResumeLayout(false);
	}
}
