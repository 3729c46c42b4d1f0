/*
 * A preview-style confirmation dialog that asks whether queries should be redirected to the given
 * shards. SetSelection turns the shard names into the prompt text and passes it to the base
 * dialog's SetMessage. The constructor only sizes and positions the inherited buttons and panels.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

internal sealed class ResultDialog : PreviewDialog, ISelectionSink, IFormLayout
{
	private IContainer components;

	public ResultDialog(DialogContext componentFactory, Form parentForm)
		: base(componentFactory, parentForm)
	{
		InitializeComponent();
	}

	public void SetSelection(IEnumerable<string> shards)
	{
		// Listed once, so the count and the first name come from a single enumeration. One shard
		// "s0" gives: Redirect Queries To "s0"?; three give: Redirect Queries To 3 Shards?; none
		// gives "0 Shards?".
		List<string> list = Enumerable.ToList<string>(shards);
		string message;
		if (list.Count != 1)
		{
			message = "Redirect Queries To " + list.Count + " Shards?";
		}
		else
		{
			message = "Redirect Queries To \"" + list[0] + "\"?";
		}
		SetMessage(message);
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
		((ISupportInitialize)buttonPanel).BeginInit();
		((Control)buttonPanel).SuspendLayout();
		((ISupportInitialize)contentPanel).BeginInit();
		((Form)this).SuspendLayout();
		((BaseStyleControl)okButton).Appearance.Font = new Font("Segoe UI", 10f);
		((BaseStyleControl)okButton).Appearance.Options.UseFont = true;
		((Control)okButton).Location = new Point(284, 13);
		((Control)okButton).Margin = new Padding(5);
		((BaseStyleControl)cancelButton).Appearance.Font = new Font("Segoe UI", 10f);
		((BaseStyleControl)cancelButton).Appearance.Options.UseFont = true;
		((Control)cancelButton).Location = new Point(367, 13);
		((Form)this).ClientSize = new Size(524, 161);
		((Form)this).Margin = new Padding(5);
		((Control)this).Name = "RedirectShardConfirmationForm";
		((ISupportInitialize)buttonPanel).EndInit();
		((Control)buttonPanel).ResumeLayout(false);
		((ISupportInitialize)contentPanel).EndInit();
		((Form)this).ResumeLayout(false);
	}
}
