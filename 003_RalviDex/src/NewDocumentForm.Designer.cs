using DevExpress.LookAndFeel;

partial class NewDocumentForm
{
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	private DevExpress.XtraEditors.SimpleButton bAddAndContinue;
	private DevExpress.XtraTab.XtraTabControl tcDocument;
	private DevExpress.XtraTab.XtraTabPage tpDocumentId;
	private DevExpress.XtraEditors.LabelControl laEmptyHint;
	private DevExpress.XtraTab.XtraTabPage tpJson;
	private ElementEditorControl elementEditorControl;
	private ScriptEditorControl edJson;
	private DevExpress.XtraEditors.SimpleButton bValidate;

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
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
		bAddAndContinue = new DevExpress.XtraEditors.SimpleButton();
		tcDocument = new DevExpress.XtraTab.XtraTabControl();
		tpDocumentId = new DevExpress.XtraTab.XtraTabPage();
		elementEditorControl = new ElementEditorControl();
		laEmptyHint = new DevExpress.XtraEditors.LabelControl();
		tpJson = new DevExpress.XtraTab.XtraTabPage();
		edJson = new ScriptEditorControl();
		bValidate = new DevExpress.XtraEditors.SimpleButton();
		((System.ComponentModel.ISupportInitialize)(paButtons)).BeginInit();
		paButtons.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(paMain)).BeginInit();
		paMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(tcDocument)).BeginInit();
		tcDocument.SuspendLayout();
		tpDocumentId.SuspendLayout();
		tpJson.SuspendLayout();
		SuspendLayout();
		// 
		// paButtons
		// 
		paButtons.Controls.Add(bValidate);
		paButtons.Controls.Add(bAddAndContinue);
		paButtons.Location = new System.Drawing.Point(0, 411);
		paButtons.Size = new System.Drawing.Size(564, 50);
		paButtons.TabIndex = 1;
		paButtons.Controls.SetChildIndex(bCancel, 0);
		paButtons.Controls.SetChildIndex(bOk, 0);
		paButtons.Controls.SetChildIndex(bAddAndContinue, 0);
		paButtons.Controls.SetChildIndex(bValidate, 0);
		// 
		// paMain
		// 
		paMain.Controls.Add(tcDocument);
		paMain.Size = new System.Drawing.Size(564, 411);
		paMain.TabIndex = 0;
		// 
		// bOk
		// 
		bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		bOk.Appearance.Options.UseFont = true;
		bOk.Location = new System.Drawing.Point(306, 15);
		bOk.Size = new System.Drawing.Size(120, 25);
		bOk.TabIndex = 2;
		bOk.Text = "Add and Close";
		bOk.Click += new System.EventHandler(OkClick);
		// 
		// bCancel
		// 
		bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		bCancel.Appearance.Options.UseFont = true;
		bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		bCancel.Location = new System.Drawing.Point(432, 15);
		bCancel.Size = new System.Drawing.Size(120, 25);
		bCancel.TabIndex = 3;
		bCancel.Text = "Close";
		// 
		// bAddAndContinue
		// 
		bAddAndContinue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		bAddAndContinue.Appearance.Options.UseFont = true;
		bAddAndContinue.Location = new System.Drawing.Point(180, 15);
		bAddAndContinue.Name = "bAddAndContinue";
		bAddAndContinue.Size = new System.Drawing.Size(120, 25);
		bAddAndContinue.TabIndex = 1;
		bAddAndContinue.Text = "&Add and Continue";
		bAddAndContinue.Click += new System.EventHandler(bAddAndContinue_Click);
		// 
		// tcDocument
		// 
		tcDocument.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
		tcDocument.Appearance.BackColor = System.Drawing.SystemColors.Control;
		tcDocument.Appearance.Options.UseBackColor = true;
		tcDocument.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
		tcDocument.AppearancePage.Header.Options.UseFont = true;
		tcDocument.AppearancePage.PageClient.BackColor = System.Drawing.SystemColors.Control;
		tcDocument.AppearancePage.PageClient.Options.UseBackColor = true;
		tcDocument.Location = new System.Drawing.Point(12, 12);
		tcDocument.Name = "tcDocument";
		tcDocument.PaintStyleName = "WindowsXP";
		tcDocument.SelectedTabPage = tpDocumentId;
		tcDocument.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
		tcDocument.Size = new System.Drawing.Size(541, 387);
		tcDocument.TabIndex = 0;
		tcDocument.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tpDocumentId, tpJson });
		tcDocument.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tcDocument_SelectedPageChanged);
		tcDocument.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(tcDocument_SelectedPageChanging);
		// 
		// tpDocumentId
		// 
		tpDocumentId.Controls.Add(elementEditorControl);
		tpDocumentId.Controls.Add(laEmptyHint);
		tpDocumentId.Name = "tpDocumentId";
		tpDocumentId.Size = new System.Drawing.Size(533, 356);
		tpDocumentId.Text = "Empty Document";
		// 
		// elementEditorControl
		// 
		elementEditorControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		elementEditorControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
		elementEditorControl.Location = new System.Drawing.Point(12, 35);
		elementEditorControl.Margin = new System.Windows.Forms.Padding(4);
		elementEditorControl.Name = "elementEditorControl";
		elementEditorControl.Size = new System.Drawing.Size(507, 310);
		elementEditorControl.TabIndex = 0;
		// 
		// laEmptyHint
		// 
		laEmptyHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		laEmptyHint.Location = new System.Drawing.Point(12, 12);
		laEmptyHint.Name = "laEmptyHint";
		laEmptyHint.Size = new System.Drawing.Size(197, 16);
		laEmptyHint.TabIndex = 2;
		laEmptyHint.Text = @"Specify type and value for _id field";
		// 
		// tpJson
		// 
		tpJson.Controls.Add(edJson);
		tpJson.Name = "tpJson";
		tpJson.Size = new System.Drawing.Size(533, 356);
		tpJson.Text = "JSON";
		// 
		// edJson
		// 
		edJson.SetAutocompleteEnabled(true);
		edJson.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
		edJson.SetAutoRefresh(false);
		edJson.Location = new System.Drawing.Point(12, 12);
		edJson.Margin = new System.Windows.Forms.Padding(4);
		edJson.Name = "edJson";
		edJson.SetReadOnly(false);
		edJson.SetEditorText("");
		edJson.Size = new System.Drawing.Size(507, 332);
		edJson.TabIndex = 0;
		edJson.AddEditorActionHandler(new EditorActionHandler(edJson_OnTextChanged));
		// 
		// bValidate
		// 
		bValidate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		bValidate.Appearance.Options.UseFont = true;
		bValidate.Location = new System.Drawing.Point(12, 15);
		bValidate.Name = "bValidate";
		bValidate.Size = new System.Drawing.Size(120, 25);
		bValidate.TabIndex = 0;
		bValidate.Text = "&Validate JSON";
		bValidate.Click += new System.EventHandler(bValidate_Click);
		// 
		// NewDocumentForm
		// 
		AcceptButton = bOk;
		AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		CancelButton = bCancel;
		ClientSize = new System.Drawing.Size(564, 461);
		Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
		HelpButton = true;
		MinimumSize = new System.Drawing.Size(580, 500);
		Name = "NewDocumentForm";
		Text = "New Document";
		((System.ComponentModel.ISupportInitialize)(paButtons)).EndInit();
		paButtons.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(paMain)).EndInit();
		paMain.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(tcDocument)).EndInit();
		tcDocument.ResumeLayout(false);
		tpDocumentId.ResumeLayout(false);
		tpDocumentId.PerformLayout();
		tpJson.ResumeLayout(false);
		ResumeLayout(false);
	}

	#endregion
}
