/*
 * Shows a one-off information dialog owned by the active form and keeps no reference to it, unlike
 * InformationDialogService.
 */
using System.Windows.Forms;

public class SimpleInformationDialog : IMessageBox
{
	public void ShowMessage(string message, string okText = "OK", string caption = "Information")
	{
		new InformationDialogForm(Form.ActiveForm)
		{
			Text = caption, 
			OkButton = 
			{
				Text = okText
			}
		}.ShowInformation(message);
	}
}
