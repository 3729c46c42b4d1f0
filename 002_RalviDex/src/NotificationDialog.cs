using System.Windows.Forms;

/// <summary>
/// Diálogo de notificação
/// </summary>
internal sealed class NotificationDialog : ISessionCommands
{
    /// <summary>
    /// Form de mensagem
    /// </summary>
    private ImageMessageDialog m_Form;

    /// <summary>
    /// Mostra o formulário
    /// </summary>
    /// <param name="text">Text</param>
    /// <param name="info">Informação</param>
    /// <param name="caption">Título</param>
    public void Show(string text, string info = "OK", string caption = "Information")
    {
        // The dialog is owned by whatever form is active at call time; with no active form the
        // owner is null.
        ImageMessageDialog form = new ImageMessageDialog(Form.ActiveForm)
        {
            Text = caption
        };
        form.okButton.Text = info;
        // Only the latest dialog is kept, so a second Show replaces the reference to the first
        // before it is closed.
        m_Form = form;
        m_Form.ShowMessage(text);
    }

    /// <summary>
    /// Fecha o form
    /// </summary>
    public void Close()
    {
        // Close, Message and Text all require a prior Show; after Close the field is null and they
        // throw.
        m_Form.CloseHidden();
        m_Form = null;
    }

    /// <summary>
    /// Mensagem
    /// </summary>
    public string Message
    {
        get => m_Form.GetMessage();
        set => m_Form.SetMessage(value);
    }

    /// <summary>
    /// Text
    /// </summary>
    public string Text
    {
        get => m_Form.Text;
        set => m_Form.Text = value;
    }
}
