/*
 * Asks the user to confirm dropping one or more views; ConfirmDrop builds the question, and
 * InitializeComponent only resizes and repositions the inherited panels and buttons.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

internal class DeleteTableForm2 : ConfirmationDialogForm, IValueList, IAccessible
{
	private IContainer components;

	public DeleteTableForm2(IControlBinder window, Form owner) : base(window, owner)
	{
		InitializeComponent();
	}

	public void ConfirmDrop(IEnumerable<string> names)
	{
		// Materialised once so the count and the first name read from the same snapshot.
		var list = names.ToList();
		// One name quotes it, as in "drop 'orders' view?"; any other count is pluralised, so three
		// names give "drop 3 views?" and an empty sequence gives "drop 0 views?".
		SetMessageText((list.Count == 1) ? string.Format("Are you sure you want to drop '{0}' view?", list[0]) : string.Format("Are you sure you want to drop {0} views?", list.Count));
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		((ISupportInitialize)this.paButtons).BeginInit();
		this.paButtons.SuspendLayout();
		((ISupportInitialize)this.paMain).BeginInit();
		base.SuspendLayout();
		this.paButtons.Location = new Point(0, 71);
		this.paMain.Size = new Size(454, 71);
		this.bOk.Appearance.Font = new Font("Tahoma", 10f);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.Location = new Point(273, 18);
		this.bOk.Margin = new Padding(5);
		this.bCancel.Appearance.Font = new Font("Tahoma", 10f);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.Location = new Point(381, 18);
		this.bCancel.Margin = new Padding(5);
		base.AutoScaleDimensions = new SizeF(8f, 16f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(454, 121);
		this.Margin = new Padding(5);
		this.Name = "DeleteTableForm";
		((ISupportInitialize)this.paButtons).EndInit();
		this.paButtons.ResumeLayout(false);
		((ISupportInitialize)this.paMain).EndInit();
		base.ResumeLayout(false);
	}

}
