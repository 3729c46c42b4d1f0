using System.Drawing;
using System.Windows.Forms;

partial class RemoveElementForm
{
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	public DevExpress.XtraEditors.ComboBoxEdit edMode;
	private DevExpress.XtraEditors.LabelControl laMode;
	private DevExpress.XtraEditors.PanelControl paText;
	private DevExpress.XtraEditors.LabelControl laText;
	private DevExpress.XtraEditors.PictureEdit pictureEdit1;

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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoveElementForm));
		this.edMode = new DevExpress.XtraEditors.ComboBoxEdit();
		this.laMode = new DevExpress.XtraEditors.LabelControl();
		this.paText = new DevExpress.XtraEditors.PanelControl();
		this.laText = new DevExpress.XtraEditors.LabelControl();
		this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
		this.paButtons.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
		this.paMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.edMode.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.paText)).BeginInit();
		this.paText.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// paButtons
		// 
		this.paButtons.Location = new System.Drawing.Point(0, 119);
		this.paButtons.Size = new System.Drawing.Size(545, 50);
		// 
		// paMain
		// 
		this.paMain.Controls.Add(this.paText);
		this.paMain.Controls.Add(this.edMode);
		this.paMain.Controls.Add(this.laMode);
		this.paMain.Size = new System.Drawing.Size(545, 119);
		this.paMain.TabIndex = 0;
		// 
		// bOk
		// 
		this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.bOk.Location = new System.Drawing.Point(377, 13);
		this.bOk.TabIndex = 1;
		this.bOk.Text = "Yes";
		// 
		// bCancel
		// 
		this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.bCancel.Location = new System.Drawing.Point(458, 13);
		this.bCancel.TabIndex = 2;
		this.bCancel.Text = "No";
		// 
		// edMode
		// 
		this.edMode.EditValue = "";
		this.edMode.Location = new System.Drawing.Point(108, 82);
		this.edMode.Margin = new System.Windows.Forms.Padding(4);
		this.edMode.Name = "edMode";
		this.edMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.edMode.Properties.Appearance.Options.UseFont = true;
		this.edMode.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
		this.edMode.Properties.AppearanceDropDown.Options.UseFont = true;
		this.edMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.edMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.edMode.Size = new System.Drawing.Size(425, 25);
		this.edMode.TabIndex = 14;
		// 
		// laMode
		// 
		this.laMode.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laMode.Location = new System.Drawing.Point(12, 86);
		this.laMode.Name = "laMode";
		this.laMode.Size = new System.Drawing.Size(67, 16);
		this.laMode.TabIndex = 13;
		this.laMode.Text = "Delete from";
		// 
		// paText
		// 
		this.paText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.paText.Controls.Add(this.laText);
		this.paText.Controls.Add(this.pictureEdit1);
		this.paText.Dock = System.Windows.Forms.DockStyle.Top;
		this.paText.Location = new System.Drawing.Point(0, 0);
		this.paText.Name = "paText";
		this.paText.Size = new System.Drawing.Size(545, 75);
		this.paText.TabIndex = 15;
		// 
		// laText
		// 
		this.laText.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.laText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.laText.Dock = System.Windows.Forms.DockStyle.Fill;
		this.laText.Location = new System.Drawing.Point(66, 0);
		this.laText.Margin = new System.Windows.Forms.Padding(4);
		this.laText.Name = "laText";
		this.laText.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
		this.laText.Size = new System.Drawing.Size(479, 75);
		this.laText.TabIndex = 3;
		this.laText.Text = "Text";
		// 
		// pictureEdit1
		// 
		this.pictureEdit1.Dock = System.Windows.Forms.DockStyle.Left;
		this.pictureEdit1.EditValue = ((object)(resources.GetObject("pictureEdit1.EditValue")));
		this.pictureEdit1.Location = new System.Drawing.Point(0, 0);
		this.pictureEdit1.Margin = new System.Windows.Forms.Padding(4);
		this.pictureEdit1.Name = "pictureEdit1";
		this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
		this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.pictureEdit1.Properties.ReadOnly = true;
		this.pictureEdit1.Size = new System.Drawing.Size(66, 75);
		this.pictureEdit1.TabIndex = 2;
		// 
		// RemoveElementForm
		// 
		this.AcceptButton = this.bOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.bCancel;
		this.ClientSize = new System.Drawing.Size(545, 169);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.HelpButton = true;
		this.Name = "RemoveElementForm";
		this.Text = "Confirmation";
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
		this.paButtons.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
		this.paMain.ResumeLayout(false);
		this.paMain.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.edMode.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.paText)).EndInit();
		this.paText.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
		this.ResumeLayout(false);

	}

	#endregion
}
