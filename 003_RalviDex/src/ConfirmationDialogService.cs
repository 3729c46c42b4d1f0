/*
 * Asks the user a yes/no/cancel question through a ConfirmationDialog owned by the currently
 * active form, and translates the dialog's answer into a ConfirmationResult.
 */
using System;
using System.Windows.Forms;

public class ConfirmationDialogService : IValueParser
{
	public ConfirmationResult Parse(string message)
	{
		return ConfirmationDialogService.ToResult(new ConfirmationDialog(Form.ActiveForm).method_9(message));
	}

	public bool IsValid(string message)
	{
		return new ConfirmationDialog(Form.ActiveForm).method_10(message);
	}

	private static ConfirmationResult ToResult(ConfirmationChoice choice)
	{
		switch (choice)
		{
		case ConfirmationChoice.Yes:
			return ConfirmationResult.Yes;
		case ConfirmationChoice.No:
			return ConfirmationResult.No;
		case ConfirmationChoice.Cancel:
			return ConfirmationResult.Cancel;
		default:
			// Any choice other than the three listed throws instead of being mapped to a default.
			throw new ArgumentOutOfRangeException();
		}
	}
}
