using System;
using System.Windows.Forms;

/// <summary>
/// Every dialog is owned by Form.ActiveForm, which is null when no form of the application has
/// focus.
/// </summary>
internal sealed class MessageDisplay : IErrorLogger2
{
    /// <summary>
    /// Visualizza un errore in una finestra dedicata.
    /// </summary>
    /// <param name="exception">Eccezione da visualizzare.</param>
    public void ShowError(Exception exception)
    {
        MessageDialog dialog = new MessageDialog(Form.ActiveForm);
        dialog.ShowError(exception);
    }

    /// <summary>
    /// Visualizza un messaggio in una finestra dedicata.
    /// </summary>
    /// <param name="message">Messaggio visualizzato.</param>
    public void ShowError(string message)
    {
        MessageDialog dialog = new MessageDialog(Form.ActiveForm);
        dialog.ShowError(message);
    }

    /// <summary>
    /// Visualizza un messaggio in una finestra dedicata.
    /// </summary>
    /// <param name="message">Messaggio visualizzato.</param>
    /// <param name="details">Dettagli del messaggio.</param>
    public void ShowError(string message, string details)
    {
        MessageDialog dialog = new MessageDialog(Form.ActiveForm);
        // The message and details are joined by a fixed separator into a single text.
        dialog.ShowError(message + StringLookup.GetString(-1399413879) + details);
    }

    /// <summary>
    /// Visualizza un messaggio in una finestra dedicata.
    /// </summary>
    /// <param name="message">Messaggio visualizzato.</param>
    /// <param name="okText">Testo del pulsante di conferma.</param>
    /// <param name="cancelText">Testo del pulsante di annullamento.</param>
    /// <returns>True se l'utente conferma, false altrimenti.</returns>
    public bool Confirm(string message, string okText, string cancelText)
    {
        MessageDialog dialog = new MessageDialog(Form.ActiveForm);
        // True when the user presses the confirm button; the dialog treats only Abort as refusal.
        return dialog.ShowQuestion(message, okText, cancelText);
    }
}
