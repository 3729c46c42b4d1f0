/// <summary>
/// Shows an information dialog owned by the active form, with the given caption and button text,
/// and keeps no reference to it for later dismissal.
/// </summary>
internal class SimpleInformationService : IMessageBox
{
    public void ShowMessage(string text, string buttonText = "OK", string caption = "Information")
    {
        new InformationDialogForm(System.Windows.Forms.Form.ActiveForm)
        {
            Text = caption,
            OkButton =
            {
                Text = buttonText
            }
        }.ShowInformation(text);
    }
}
