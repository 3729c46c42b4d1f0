/*
 * Shows an information dialog and keeps it in a field, so that the later calls can dismiss it or
 * change its texts.
 */
using System.Windows.Forms;

public class InformationDialogService : IMessageDialog
{
	private InformationDialogForm informationDialog;

	/// <summary>
	/// This must run before Close or any getter or setter, because those calls use the stored
	/// dialog.
	/// </summary>
	public void ShowMessage(string message, string okText = "OK", string caption = "Information")
	{
		this.informationDialog = new InformationDialogForm(Form.ActiveForm)
		{
			Text = caption, 
			OkButton = 
			{
				Text = okText
			}
		};
		this.informationDialog.ShowInformation(message);
	}

	public void Close()
	{
		this.informationDialog.Dismiss();
		// After this, a new ShowMessage is needed before the text accessors can be used again.
		this.informationDialog = null;
	}

	public string GetTitle()
	{
		return this.informationDialog.InformationText;
	}

	public void SetTitle(string value)
	{
		this.informationDialog.InformationText = value;
	}

	public string GetSubtitle()
	{
		// The subtitle is the form's window caption, the same text that ShowMessage sets from its
		// caption argument.
		return this.informationDialog.Text;
	}

	public void SetSubtitle(string value)
	{
		this.informationDialog.Text = value;
	}
}
