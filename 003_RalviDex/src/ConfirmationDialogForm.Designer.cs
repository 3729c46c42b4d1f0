partial class ConfirmationDialogForm
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	#region Windows Form Designer generated code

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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmationDialogForm));
		this.bCancel2 = new DevExpress.XtraEditors.SimpleButton();
		this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
		this.laText = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
		this.paButtons.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
		this.paMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// paButtons
		// 
		this.paButtons.Controls.Add(this.bCancel2);
		this.paButtons.Location = new System.Drawing.Point(0, 71);
		this.paButtons.Margin = new System.Windows.Forms.Padding(4);
		this.paButtons.Size = new System.Drawing.Size(454, 50);
		this.paButtons.Controls.SetChildIndex(this.bCancel, 0);
		this.paButtons.Controls.SetChildIndex(this.bOk, 0);
		this.paButtons.Controls.SetChildIndex(this.bCancel2, 0);
		// 
		// paMain
		// 
		this.paMain.Controls.Add(this.laText);
		this.paMain.Controls.Add(this.pictureEdit1);
		this.paMain.Margin = new System.Windows.Forms.Padding(4);
		this.paMain.Size = new System.Drawing.Size(454, 71);
		// 
		// bOk
		// 
		this.bOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.DialogResult = System.Windows.Forms.DialogResult.Yes;
		this.bOk.Location = new System.Drawing.Point(218, 12);
		this.bOk.Margin = new System.Windows.Forms.Padding(4);
		this.bOk.Text = "Yes";
		// 
		// bCancel
		// 
		this.bCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = System.Windows.Forms.DialogResult.No;
		this.bCancel.Location = new System.Drawing.Point(301, 12);
		this.bCancel.Margin = new System.Windows.Forms.Padding(4);
		this.bCancel.Text = "No";
		// 
		// bCancel2
		// 
		this.bCancel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.bCancel2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bCancel2.Appearance.Options.UseFont = true;
		this.bCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.bCancel2.Location = new System.Drawing.Point(366, 12);
		this.bCancel2.Margin = new System.Windows.Forms.Padding(4);
		this.bCancel2.Name = "bCancel2";
		this.bCancel2.Size = new System.Drawing.Size(75, 25);
		this.bCancel2.TabIndex = 2;
		this.bCancel2.Text = "Cancel";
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
		this.pictureEdit1.Size = new System.Drawing.Size(66, 71);
		this.pictureEdit1.TabIndex = 0;
		// 
		// laText
		// 
		this.laText.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.laText.Dock = System.Windows.Forms.DockStyle.Fill;
		this.laText.Location = new System.Drawing.Point(66, 0);
		this.laText.Margin = new System.Windows.Forms.Padding(4);
		this.laText.Name = "laText";
		this.laText.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
		this.laText.Size = new System.Drawing.Size(388, 71);
		this.laText.TabIndex = 1;
		this.laText.Text = "Text";
		// 
		// ConfirmationDialogForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.bCancel;
		this.ClientSize = new System.Drawing.Size(454, 121);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.Margin = new System.Windows.Forms.Padding(4);
		this.Name = "ConfirmationDialogForm";
		this.Text = "Confirmation";
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
		this.paButtons.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
		this.paMain.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
		this.ResumeLayout(false);

	}

	#endregion
	private DevExpress.XtraEditors.SimpleButton bCancel2;
	private DevExpress.XtraEditors.PictureEdit pictureEdit1;
	private DevExpress.XtraEditors.LabelControl laText;
}
