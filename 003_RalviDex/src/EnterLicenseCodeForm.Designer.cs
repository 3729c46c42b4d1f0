using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal partial class EnterLicenseCodeForm
{
	private IContainer icontainer_3;

	private LabelControl laRegister;

	private MemoEdit edKey;

	private LabelControl laRegKey;

	private SimpleButton bPurchase;

	protected override void Dispose(bool disposing)
	{
		bool flag = disposing && this.icontainer_3 != null;
		if (flag)
		{
			this.icontainer_3.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.laRegister = new LabelControl();
		this.laRegKey = new LabelControl();
		this.edKey = new MemoEdit();
		this.bPurchase = new SimpleButton();
		((ISupportInitialize)this.paButtons).BeginInit();
		this.paButtons.SuspendLayout();
		((ISupportInitialize)this.paMain).BeginInit();
		this.paMain.SuspendLayout();
		this.edKey.Properties.BeginInit();
		base.SuspendLayout();
		this.paButtons.Controls.Add(this.bPurchase);
		this.paButtons.Location = new Point(0, 211);
		this.paButtons.Size = new Size(540, 50);
		this.paButtons.Controls.SetChildIndex(base.bCancel, 0);
		this.paButtons.Controls.SetChildIndex(base.bOk, 0);
		this.paButtons.Controls.SetChildIndex(this.bPurchase, 0);
		this.paMain.Controls.Add(this.edKey);
		this.paMain.Controls.Add(this.laRegKey);
		this.paMain.Controls.Add(this.laRegister);
		this.paMain.Size = new Size(540, 211);
		base.bOk.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
		base.bOk.Appearance.Font = new Font("Tahoma", 10f);
		base.bOk.Appearance.Options.UseFont = true;
		base.bOk.Location = new Point(289, 14);
		base.bOk.Text = "Register";
		base.bCancel.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
		base.bCancel.Appearance.Font = new Font("Tahoma", 10f);
		base.bCancel.Appearance.Options.UseFont = true;
		base.bCancel.DialogResult = DialogResult.Cancel;
		base.bCancel.Location = new Point(451, 14);
		base.bCancel.TabIndex = 2;
		this.laRegister.Appearance.Font = new Font("Tahoma", 10f);
		this.laRegister.Location = new Point(15, 20);
		this.laRegister.Name = "laRegister";
		this.laRegister.Size = new Size(406, 16);
		this.laRegister.TabIndex = 3;
		this.laRegister.Text = "Please enter the license code you received on purchasing the program.";
		this.laRegKey.Appearance.Font = new Font("Tahoma", 10f);
		this.laRegKey.Location = new Point(15, 49);
		this.laRegKey.Name = "laRegKey";
		this.laRegKey.Size = new Size(78, 16);
		this.laRegKey.TabIndex = 4;
		this.laRegKey.Text = "License code:";
		this.edKey.Location = new Point(15, 71);
		this.edKey.Name = "edKey";
		this.edKey.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edKey.Properties.Appearance.Options.UseFont = true;
		this.edKey.Size = new Size(511, 132);
		this.edKey.TabIndex = 0;
		this.bPurchase.Appearance.Font = new Font("Tahoma", 10f);
		this.bPurchase.Appearance.Options.UseFont = true;
		this.bPurchase.Location = new Point(370, 14);
		this.bPurchase.Name = "bPurchase";
		this.bPurchase.Size = new Size(75, 24);
		this.bPurchase.TabIndex = 1;
		this.bPurchase.Text = "Purchase";
		base.AutoScaleDimensions = new SizeF(8f, 16f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = base.bCancel;
		base.ClientSize = new Size(540, 261);
		base.Font = new Font("Microsoft Sans Serif", 10f);
		base.Name = "EnterLicenseCodeForm";
		this.Text = "Register";
		base.Shown += new EventHandler(this.EnterLicenseCodeForm_Shown);
		((ISupportInitialize)this.paButtons).EndInit();
		this.paButtons.ResumeLayout(false);
		((ISupportInitialize)this.paMain).EndInit();
		this.paMain.ResumeLayout(false);
		this.paMain.PerformLayout();
		this.edKey.Properties.EndInit();
		base.ResumeLayout(false);
	}
}
