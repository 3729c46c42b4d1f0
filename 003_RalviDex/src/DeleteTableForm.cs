/*
 * Asks whether to drop functions. ConfirmDrop only sets the wording, so the caller still has to
 * show the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

internal partial class DeleteTableForm : ConfirmationDialogForm, IDropConfirmation, IAccessible
{
	public DeleteTableForm(IControlBinder application, Form owner)
		: base(application, owner)
	{
		InitializeComponent();
	}

	public void ConfirmDrop(IEnumerable<string> functions)
	{
		// One name is quoted. Any other count is shown as a number, so an empty list reads "drop 0
		// functions".
		var list = functions.ToList();
		this.SetMessageText(
			list.Count == 1
			? string.Format("Are you sure you want to drop '{0}' function?", list[0])
			: string.Format("Are you sure you want to drop {0} functions?", list.Count));
	}
}
