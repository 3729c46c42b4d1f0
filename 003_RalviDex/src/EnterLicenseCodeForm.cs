/*
 * A registration dialog that collects a license code in a multi-line editor and offers Register,
 * Purchase and Cancel buttons. The factory constructor wraps the purchase button and the key
 * editor into objects returned by GetSubMenu and GetIcon, which stay null after the parameterless
 * constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public class EnterLicenseCodeForm : DialogForm, INode, IMenuNode
{
	private ITextEdit purchaseEdit;
	private IEditorBinding keyBinding;
	private IContainer components;
	private LabelControl laRegister;
	private MemoEdit edKey;
	private LabelControl laRegKey;
	private SimpleButton bPurchase;

	#region ctor

	public EnterLicenseCodeForm()
	{
		InitializeComponent();
	}

	public EnterLicenseCodeForm(IControlFactory factory, Form owner) : base(factory, owner)
	{
		InitializeComponent();

		purchaseEdit = factory.CreateSimpleButton(bPurchase);
		keyBinding = factory.CreateTextEdit(edKey, null);
	}

	#endregion

	#region Events

	/// <summary>
	/// Positions are set right to left, each from the Left just assigned: Cancel sits 15 pixels
	/// from the panel's right edge, then Purchase and OK each sit 6 pixels further left.
	/// </summary>
	protected override void LayoutButtons()
	{
		bCancel.Left = paButtons.Width - bCancel.Width - 15;
		bPurchase.Left = bCancel.Left - bPurchase.Width - 6;
		bOk.Left = bPurchase.Left - bOk.Width - 6;
	}

	public void SetCaption(string edition)
	{
		Text = string.Format("Register {0}", edition);
	}

	/// <summary>
	/// Focus goes to the key editor once the form is visible, so the code can be typed or pasted
	/// straight away.
	/// </summary>
	private void EnterLicenseCodeForm_Shown(object sender, EventArgs e)
	{
		edKey.Focus();
	}

	#endregion

	#region Properties

	public ITextEdit GetSubMenu()
	{
		return purchaseEdit;
	}

	public IEditorBinding GetIcon()
	{
		return keyBinding;
	}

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
		this.laRegister = new LabelControl();
		this.laRegKey = new LabelControl();
		this.edKey = new MemoEdit();
		this.bPurchase = new SimpleButton();
		((ISupportInitialize)(this.paButtons)).BeginInit();
		this.paButtons.SuspendLayout();
		((ISupportInitialize)(this.paMain)).BeginInit();
		this.paMain.SuspendLayout();
		((ISupportInitialize)(this.edKey.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// paButtons
		// 
		this.paButtons.Controls.Add(this.bPurchase);
		this.paButtons.Location = new Point(0, 211);
		this.paButtons.Size = new Size(540, 50);
		this.paButtons.Controls.SetChildIndex(this.bCancel, 0);
		this.paButtons.Controls.SetChildIndex(this.bOk, 0);
		this.paButtons.Controls.SetChildIndex(this.bPurchase, 0);
		// 
		// paMain
		// 
		this.paMain.Controls.Add(this.edKey);
		this.paMain.Controls.Add(this.laRegKey);
		this.paMain.Controls.Add(this.laRegister);
		this.paMain.Size = new Size(540, 211);
		// 
		// bOk
		// 
		this.bOk.Anchor = AnchorStyles.Top | AnchorStyles.Left;
		this.bOk.Appearance.Font = new Font("Tahoma", 10f);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.Location = new Point(289, 14);
		this.bOk.Text = "Register";
		// 
		// bCancel
		// 
		this.bCancel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
		this.bCancel.Appearance.Font = new Font("Tahoma", 10f);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = DialogResult.Cancel;
		this.bCancel.Location = new Point(451, 14);
		this.bCancel.TabIndex = 2;
		// 
		// laRegister
		// 
		this.laRegister.Appearance.Font = new Font("Tahoma", 10f);
		this.laRegister.Location = new Point(15, 20);
		this.laRegister.Name = "laRegister";
		this.laRegister.Size = new Size(406, 16);
		this.laRegister.TabIndex = 3;
		this.laRegister.Text = "Please enter the license code you received on purchasing the program.";
		// 
		// laRegKey
		// 
		this.laRegKey.Appearance.Font = new Font("Tahoma", 10f);
		this.laRegKey.Location = new Point(15, 49);
		this.laRegKey.Name = "laRegKey";
		this.laRegKey.Size = new Size(78, 16);
		this.laRegKey.TabIndex = 4;
		this.laRegKey.Text = "License code:";
		// 
		// edKey
		// 
		this.edKey.Location = new Point(15, 71);
		this.edKey.Name = "edKey";
		this.edKey.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edKey.Properties.Appearance.Options.UseFont = true;
		this.edKey.Size = new Size(511, 132);
		this.edKey.TabIndex = 0;
		// 
		// bPurchase
		// 
		this.bPurchase.Appearance.Font = new Font("Tahoma", 10f);
		this.bPurchase.Appearance.Options.UseFont = true;
		this.bPurchase.Location = new Point(370, 14);
		this.bPurchase.Name = "bPurchase";
		this.bPurchase.Size = new Size(75, 24);
		this.bPurchase.TabIndex = 1;
		this.bPurchase.Text = "Purchase";
		// 
		// EnterLicenseCodeForm
		// 
		this.AutoScaleDimensions = new SizeF(8f, 16f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.bCancel;
		this.ClientSize = new Size(540, 261);
		this.Font = new Font("Microsoft Sans Serif", 10f);
		this.Name = "EnterLicenseCodeForm";
		this.Text = "Register";
		this.Shown += new EventHandler(this.EnterLicenseCodeForm_Shown);
		((ISupportInitialize)(this.paButtons)).EndInit();
		this.paButtons.ResumeLayout(false);
		((ISupportInitialize)(this.paMain)).EndInit();
		this.paMain.ResumeLayout(false);
		this.paMain.PerformLayout();
		((ISupportInitialize)(this.edKey.Properties)).EndInit();
		this.ResumeLayout(false);
	}
}
