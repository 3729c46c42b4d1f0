/*
 * A dialog that shows read-only message text beside a picture, for plain notices and for
 * two-button questions. ShowMessage and both ShowError overloads set the text and then wait on
 * ShowDialogResult. ShowQuestion also relabels OK, reveals the cancel button, which starts hidden,
 * and returns true only for an OK result. LayoutButtons right-aligns OK on its own while cancel is
 * hidden and uses the base layout once cancel is visible.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Rappresenta un controllo che segnala un messaggio all'utente.
/// </summary>
internal sealed class MessageDialog : ConfirmationDialog3
{
    /// <summary>
    /// Componenti del form.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Immagine.
    /// </summary>
    private PictureEdit pictureEdit;

    /// <summary>
    /// Messaggio.
    /// </summary>
    private MemoEdit messageEdit;

    /// <summary>
    /// Inizializza il controllo.
    /// </summary>
    /// <param name="owner">Padre del controllo.</param>
    public MessageDialog(Form owner)
        : base(owner)
    {
        // The designer setup makes okButton the form's CancelButton, so Escape on a plain message
        // closes it with an OK result.
        InitializeComponent();
    }

    /// <summary>
    /// Visualizza un messaggio nel controllo.
    /// </summary>
    /// <param name="message">Messaggio visualizzato.</param>
    public void ShowMessage(string message)
    {
        SetMessageText(message);
        ShowDialogResult();
    }

    /// <summary>
    /// Visualizza un messaggio nel controllo.
    /// </summary>
    /// <param name="message">Messaggio visualizzato.</param>
    /// <param name="okText">Testo del pulsante "OK".</param>
    /// <param name="cancelText">Testo del pulsante "Annulla".</param>
    /// <returns>True se il popup accetta l'operazione, false altrimenti.</returns>
    public bool ShowQuestion(string message, string okText, string cancelText)
    {
        SetMessageText(message);
        okButton.Text = okText;
        cancelButton.Text = cancelText;
        // Making cancel visible also switches LayoutButtons from the single-button path to the
        // base layout.
        cancelButton.Visible = true;
        // For a question, the Escape key triggers cancelButton, and only OK accepts the operation.
        CancelButton = cancelButton;
        // cancelButton's DialogResult is Abort, so both clicking cancel and pressing Escape make
        // this return false, as does any other result that is not OK.
        return ShowDialogResult() == DialogResult.OK;
    }

    /// <summary>
    /// Dispone i pulsanti del controllo.
    /// </summary>
    protected override void LayoutButtons()
    {
        if (!cancelButton.Visible)
        {
            // Keeps a 12-pixel right margin. For example, a 524-wide panel with a 75-wide OK
            // button puts the button at 524 - 75 - 12 = 437.
            okButton.Left = buttonPanel.Width - okButton.Width - 12;
            return;
        }
        base.LayoutButtons();
    }

    /// <summary>
    /// Restituisce il messaggio visualizzato.
    /// </summary>
    /// <returns>Visualizzazione del messaggio.</returns>
    public string GetMessageText()
    {
        return messageEdit.Text;
    }

    /// <summary>
    /// Imposta il messaggio visualizzato.
    /// </summary>
    /// <param name="message">Messaggio visualizzato.</param>
    public void SetMessageText(string message)
    {
        messageEdit.Text = message;
    }

    /// <summary>
    /// Aspetta che l'utente confermi di aver letto l'errore.
    /// </summary>
    /// <param name="exception">Eccezione da gestire.</param>
    public void ShowError(Exception exception)
    {
        // Only the exception's Message is shown. Inner exceptions and the stack trace are not
        // shown.
        SetMessageText(exception.Message);
        ShowDialogResult();
    }

    /// <summary>
    /// Aspetta che l'utente confermi di aver letto l'errore.
    /// </summary>
    /// <param name="message">Informazione da gestire.</param>
    public void ShowError(string message)
    {
        SetMessageText(message);
        ShowDialogResult();
    }

    /// <summary>
    /// Rilascia tutte le risorse utilizzate dal controllo.
    /// </summary>
    /// <param name="disposing">true se le risorse gestite vanno eliminate; false altrimenti.</param>
    protected override void Dispose(bool disposing)
    {
        // Designer components are released only on an explicit dispose and only if any were
        // created.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Inizializza e carica i componenti del controllo.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialog));
        this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
        this.messageEdit = new DevExpress.XtraEditors.MemoEdit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
        this.contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.messageEdit.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // buttonPanel
        // 
        this.buttonPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
        this.buttonPanel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
        this.buttonPanel.Appearance.Options.UseBackColor = true;
        this.buttonPanel.Appearance.Options.UseForeColor = true;
        this.buttonPanel.Location = new System.Drawing.Point(0, 111);
        this.buttonPanel.Margin = new System.Windows.Forms.Padding(4);
        // 
        // contentPanel
        // 
        this.contentPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
        this.contentPanel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
        this.contentPanel.Appearance.Options.UseBackColor = true;
        this.contentPanel.Appearance.Options.UseForeColor = true;
        this.contentPanel.Controls.Add(this.messageEdit);
        this.contentPanel.Controls.Add(this.pictureEdit);
        this.contentPanel.Margin = new System.Windows.Forms.Padding(4);
        this.contentPanel.Size = new System.Drawing.Size(524, 111);
        // 
        // okButton
        // 
        this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.okButton.Appearance.Options.UseFont = true;
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(223, 14);
        this.okButton.LookAndFeel.UseDefaultLookAndFeel = false;
        this.okButton.Margin = new System.Windows.Forms.Padding(4);
        this.okButton.Text = StringLookup.GetString(-1399671800);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.cancelButton.Appearance.Options.UseFont = true;
        this.cancelButton.DialogResult = DialogResult.Abort;
        this.cancelButton.Location = new System.Drawing.Point(306, 14);
        this.cancelButton.LookAndFeel.UseDefaultLookAndFeel = false;
        this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
        this.cancelButton.Text = StringLookup.GetString(-1399667245);
        this.cancelButton.Visible = false;
        // 
        // pictureEdit
        // 
        this.pictureEdit.Dock = System.Windows.Forms.DockStyle.Left;
        this.pictureEdit.EditValue = ((object)(resources.GetObject(StringLookup.GetString(-1399657411))));
        this.pictureEdit.Location = new System.Drawing.Point(0, 0);
        this.pictureEdit.Margin = new System.Windows.Forms.Padding(4);
        this.pictureEdit.Name = StringLookup.GetString(-1399657390);
        this.pictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.pictureEdit.Properties.Appearance.Options.UseBackColor = true;
        this.pictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pictureEdit.Properties.ReadOnly = true;
        this.pictureEdit.Size = new System.Drawing.Size(66, 111);
        this.pictureEdit.TabIndex = 0;
        // 
        // messageEdit
        // 
        this.messageEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.messageEdit.Location = new System.Drawing.Point(66, 6);
        this.messageEdit.Name = StringLookup.GetString(-1399704303);
        this.messageEdit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.messageEdit.Properties.Appearance.Options.UseFont = true;
        this.messageEdit.Properties.ReadOnly = true;
        this.messageEdit.Size = new System.Drawing.Size(452, 99);
        this.messageEdit.TabIndex = 1;
        // 
        // MessageDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.CancelButton = this.okButton;
        this.ClientSize = new System.Drawing.Size(524, 161);
        this.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = StringLookup.GetString(-1399704281);
        this.Text = StringLookup.GetString(-1399704259);
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
        this.contentPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.messageEdit.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
