partial class TestConnectionForm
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
		this.laHint = new DevExpress.XtraEditors.LabelControl();
		this.edLog = new LogControl();
		this.bEnquiryAboutProblem = new DevExpress.XtraEditors.SimpleButton();
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
		this.paButtons.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
		this.paMain.SuspendLayout();
		this.SuspendLayout();
		// 
		// paButtons
		// 
		this.paButtons.Controls.Add(this.bEnquiryAboutProblem);
		this.paButtons.Location = new System.Drawing.Point(0, 336);
		this.paButtons.Size = new System.Drawing.Size(630, 50);
		this.paButtons.Controls.SetChildIndex(this.bCancel, 0);
		this.paButtons.Controls.SetChildIndex(this.bOk, 0);
		this.paButtons.Controls.SetChildIndex(this.bEnquiryAboutProblem, 0);
		// 
		// paMain
		// 
		this.paMain.Controls.Add(this.laHint);
		this.paMain.Controls.Add(this.edLog);
		this.paMain.Size = new System.Drawing.Size(630, 336);
		// 
		// bOk
		// 
		this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.Location = new System.Drawing.Point(540, 12);
		this.bOk.Text = "Stop\\Close";
		// 
		// bCancel
		// 
		this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.bCancel.Location = new System.Drawing.Point(15, 12);
		this.bCancel.TabIndex = 2;
		this.bCancel.Visible = false;
		// 
		// laHint
		// 
		this.laHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laHint.Location = new System.Drawing.Point(15, 20);
		this.laHint.Name = "laHint";
		this.laHint.Size = new System.Drawing.Size(274, 16);
		this.laHint.TabIndex = 3;
		this.laHint.Text = "Diagnosing connection in process, please wait...";
		// 
		// edLog
		// 
		this.edLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
		this.edLog.Location = new System.Drawing.Point(15, 43);
		this.edLog.Margin = new System.Windows.Forms.Padding(4);
		this.edLog.Name = "edLog";
		this.edLog.SetReadOnly(true);
		this.edLog.Size = new System.Drawing.Size(600, 278);
		this.edLog.TabIndex = 8;
		// 
		// bEnquiryAboutProblem
		// 
		this.bEnquiryAboutProblem.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bEnquiryAboutProblem.Appearance.Options.UseFont = true;
		this.bEnquiryAboutProblem.Location = new System.Drawing.Point(295, 13);
		this.bEnquiryAboutProblem.Name = "bEnquiryAboutProblem";
		this.bEnquiryAboutProblem.Size = new System.Drawing.Size(239, 25);
		this.bEnquiryAboutProblem.TabIndex = 8;
		this.bEnquiryAboutProblem.Text = "Ask Support Team about this issue";
		// 
		// TestConnectionForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.bCancel;
		this.ClientSize = new System.Drawing.Size(630, 386);
		this.ControlBox = false;
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		this.MinimumSize = new System.Drawing.Size(400, 300);
		this.Name = "TestConnectionForm";
		this.Text = "Diagnosing connection problems";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestConnectionForm_FormClosing);
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
		this.paButtons.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
		this.paMain.ResumeLayout(false);
		this.paMain.PerformLayout();
		this.ResumeLayout(false);

	}

	#endregion
	private DevExpress.XtraEditors.LabelControl laHint;
	private LogControl edLog;
	private DevExpress.XtraEditors.SimpleButton bEnquiryAboutProblem;
}
