/// <summary>
/// Shows an information dialog owned by the active form and keeps it in a field, so it can be
/// dismissed later or its texts read and changed. ShowMessage must run first, because every other
/// member uses the field, which is null before that call and again after Dismiss.
/// </summary>
internal class InformationDialogService : IMessageDialog
{
    private InformationDialogForm informationDialogForm;
    public void ShowMessage(string text, string buttonText = "OK", string caption = "Information")
    {
        this.informationDialogForm = new InformationDialogForm(System.Windows.Forms.Form.ActiveForm);
        this.informationDialogForm.Text = caption;
        this.informationDialogForm.OkButton.Text = buttonText;
        this.informationDialogForm.ShowInformation(text);
    }

    public void Dismiss()
    {
        this.informationDialogForm.Dismiss();
        this.informationDialogForm = null;
    }

    public string Caption()
    {
        return this.informationDialogForm.InformationText;
    }

    public void SetCaption(string text)
    {
        this.informationDialogForm.InformationText = text;
    }

    /// <summary>
    /// Icon and SetIcon read and write the form's Text, which is the same property ShowMessage sets
    /// from caption.
    /// </summary>
    public string Icon()
    {
        return this.informationDialogForm.Text;
    }

    public void SetIcon(string text)
    {
        this.informationDialogForm.Text = text;
    }
}
