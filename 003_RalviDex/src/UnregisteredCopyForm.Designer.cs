using System.ComponentModel;
using System.Windows.Forms;

partial class UnregisteredCopyForm {
	private IContainer components = null;

	protected override void Dispose(bool disposing) {
		if(disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Component Designer generated code

	private void InitializeComponent() {
		this.bBuyNow = new DevExpress.XtraEditors.SimpleButton();
		this.bEnterCode = new DevExpress.XtraEditors.SimpleButton();
		this.edProgress = new DevExpress.XtraEditors.ProgressBarControl();
		this.edText = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
		this.paButtons.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
		this.paMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.edProgress.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// paButtons
		// 
		this.paButtons.Controls.Add(this.bEnterCode);
		this.paButtons.Controls.Add(this.bBuyNow);
		this.paButtons.Location = new System.Drawing.Point(0, 389);
		this.paButtons.Size = new System.Drawing.Size(603, 50);
		this.paButtons.Controls.SetChildIndex(this.bCancel, 0);
		this.paButtons.Controls.SetChildIndex(this.bOk, 0);
		this.paButtons.Controls.SetChildIndex(this.bBuyNow, 0);
		this.paButtons.Controls.SetChildIndex(this.bEnterCode, 0);
		// 
		// paMain
		// 
		this.paMain.Controls.Add(this.edText);
		this.paMain.Controls.Add(this.edProgress);
		this.paMain.Size = new System.Drawing.Size(603, 389);
		// 
		// bOk
		// 
		this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.bOk.Location = new System.Drawing.Point(12, 15);
		this.bOk.Size = new System.Drawing.Size(140, 25);
		this.bOk.Text = "Continue";
		// 
		// bCancel
		// 
		this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.bCancel.Location = new System.Drawing.Point(158, 15);
		this.bCancel.Size = new System.Drawing.Size(140, 25);
		this.bCancel.Text = "Quit";
		this.bCancel.Visible = false;
		// 
		// bBuyNow
		// 
		this.bBuyNow.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bBuyNow.Appearance.Options.UseFont = true;
		this.bBuyNow.Location = new System.Drawing.Point(304, 15);
		this.bBuyNow.Name = "bBuyNow";
		this.bBuyNow.Size = new System.Drawing.Size(140, 25);
		this.bBuyNow.TabIndex = 2;
		this.bBuyNow.Text = "Buy Now";
		// 
		// bEnterCode
		// 
		this.bEnterCode.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bEnterCode.Appearance.Options.UseFont = true;
		this.bEnterCode.Location = new System.Drawing.Point(450, 15);
		this.bEnterCode.Name = "bEnterCode";
		this.bEnterCode.Size = new System.Drawing.Size(140, 25);
		this.bEnterCode.TabIndex = 3;
		this.bEnterCode.Text = "Enter License Code";
		// 
		// edProgress
		// 
		this.edProgress.EditValue = "10";
		this.edProgress.Location = new System.Drawing.Point(12, 358);
		this.edProgress.Name = "edProgress";
		this.edProgress.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
		this.edProgress.Properties.ShowTitle = true;
		this.edProgress.Size = new System.Drawing.Size(579, 25);
		this.edProgress.TabIndex = 1;
		this.edProgress.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.edProgress_CustomDisplayText);
		// 
		// edText
		// 
		this.edText.AllowHtmlString = true;
		this.edText.Appearance.BackColor = System.Drawing.Color.White;
		this.edText.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.edText.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		this.edText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.edText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.edText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
		this.edText.Location = new System.Drawing.Point(12, 12);
		this.edText.Name = "edText";
		this.edText.Padding = new System.Windows.Forms.Padding(6);
		this.edText.Size = new System.Drawing.Size(579, 340);
		this.edText.TabIndex = 4;
		this.edText.Text = "<size=+3>Thank you for evaluating NoSQL Manager Professional!\r\n\r\nThis is a 30-day" +
    " trial version. <u>222</u>\r\n\r\n";
		// 
		// UnregisteredCopyForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(603, 439);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
		this.Name = "UnregisteredCopyForm";
		this.Text = "Unregistered copy";
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
		this.paButtons.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
		this.paMain.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.edProgress.Properties)).EndInit();
		this.ResumeLayout(false);

	}


	#endregion

	#region Custom Skin

	DevExpress.XtraEditors.SimpleButton bEnterCode;
	DevExpress.XtraEditors.SimpleButton bBuyNow;

	#endregion

	#region Internal Skin

	DevExpress.XtraEditors.ProgressBarControl edProgress;
	DevExpress.XtraEditors.LabelControl edText;

	#endregion        
}
