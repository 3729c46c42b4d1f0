/// <summary>
/// Extension that ties an IDocument to a text edit. It copies the open, dirty and name state up
/// front, leaving the text untouched if the name is empty, then follows later document events, and
/// validating the edit activates the document.
/// </summary>
public static class ControlBinder
{
    public static void BindView(this IDocument document, ITextEdit textEdit)
    {
        textEdit.Enabled = document.GetIsOpen();
        textEdit.Visible = document.GetIsDirty();
        if (document.GetName() != string.Empty)
        {
            textEdit.Text = document.GetName();
        }
        document.AddSavedHandler(isOpen => textEdit.Enabled = isOpen);
        document.AddClosingHandler(isDirty => textEdit.Visible = isDirty);
        document.AddLoadedHandler(name => textEdit.Text = name);
        textEdit.AddEditValidatedHandler(sender => document.Activate());
    }
}
