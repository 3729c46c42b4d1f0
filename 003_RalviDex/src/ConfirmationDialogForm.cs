/*
 * Shows a message in a modal dialog and returns the user's choice, with Yes/No buttons and an
 * optional third Cancel button. Each ask method sets the label text and switches the extra button
 * on or off. Switching it re-runs the button layout, and then the dialog opens modally over
 * ownerForm. The designer gives the buttons the Yes, No and Cancel results.
 */
using System.Windows.Forms;

public partial class ConfirmationDialogForm : DialogForm
{
	bool showCancelButton;

	public ConfirmationDialogForm()
	{
		InitializeComponent();
	}

	public ConfirmationDialogForm(IControlBinder application, Form owner) : base(application, owner)
	{
		InitializeComponent();
	}

	public bool AskYesNo(string message)
	{
		SetMessageText(message);
		SetSecondCancelShown(false);
		// Only Yes gives true. No, the extra Cancel and Escape (mapped to bCancel, whose result is
		// No) all give false.
		return ShowDialog(ownerForm) == DialogResult.Yes;
	}

	public DialogResult ShowResultDialog(string message)
	{
		SetMessageText(message);
		SetSecondCancelShown(true);
		return ShowDialog(ownerForm);
	}

	internal bool IsSecondCancelShown()
	{
		return showCancelButton;
	}

	internal void SetSecondCancelShown(bool value)
	{
		showCancelButton = value;
		LayoutButtons();
	}

	protected override void LayoutButtons()
	{
		bCancel2.Visible = showCancelButton;

		if (showCancelButton)
		{
			// Buttons are right-aligned with a 12px edge margin and 6px gaps. For example, a 454px
			// panel and the 75px bCancel2 put it at x = 367.
			bCancel2.Left = paButtons.Width - bCancel2.Width - 12;
			bCancel.Left = bCancel2.Left - bCancel.Width - 6;
			bOk.Left = bCancel.Left - bOk.Width - 6;
			bOk.Top = bCancel.Top = bCancel2.Top = 15;
		}
		else
		{
			bCancel.Left = paButtons.Width - bCancel.Width - 12;
			bOk.Left = bCancel.Left - bOk.Width - 6;
		}
	}

	public string GetMessageText()
	{
		return laText.Text;
	}

	public void SetMessageText(string value)
	{
		laText.Text = value;
	}
}
