/*
 * Collects a license code in a memo editor and sets the caption from the name passed to Filter;
 * the binder constructor exposes the purchase button and key editor as bindings.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

internal partial class EnterLicenseCodeForm : DialogForm, IAccessible, IFilterable
{
	public IColumnView Scope { get; private set; }

	public ITextBinding Origin { get; private set; }

	IColumnView IFilterable.Scope()
	{
		return this.Scope;
	}

	ITextBinding IFilterable.Origin()
	{
		return this.Origin;
	}

	/// <summary>
	/// Without a binder, Scope and Origin stay null.
	/// </summary>
	public EnterLicenseCodeForm()
	{
		this.InitializeComponent();
	}

	public EnterLicenseCodeForm(IControlBinder binder, Form owner) : base(binder, owner)
	{
		this.InitializeComponent();
		this.Scope = binder.BindButton(this.bPurchase);
		this.Origin = binder.BindTextEdit(this.edKey, null);
	}

	protected override void LayoutButtons()
	{
		// Buttons are placed right to left: Cancel 15 px from the panel's right edge, then
		// Purchase and OK each 6 px left of the previous one.
		base.bCancel.Left = this.paButtons.Width - base.bCancel.Width - 15;
		this.bPurchase.Left = base.bCancel.Left - this.bPurchase.Width - 6;
		base.bOk.Left = this.bPurchase.Left - base.bOk.Width - 6;
	}

	public void Filter(string name)
	{
		this.Text = string.Format("Register {0}", name);
	}

	private void EnterLicenseCodeForm_Shown(object sender, EventArgs e)
	{
		// Focusing here sends typing straight to the key field once the form appears.
		this.edKey.Focus();
	}
}
