/*
 * A dialog that shows text in a read-only code editor, created on the first ShowContent call and
 * reused after that. An extra button sits at the left of the button row and is handed to a
 * presenter built from the dialog context. CreateContent returns null here, so ShowContent needs a
 * subclass that overrides it.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable disable

internal class InputDialog3 : ConfirmationDialog2, IPageCatalog, IFormLayout
{
    private readonly IColumnView presenter;
    private CodeEditor contentEditor;
    private IContainer components;
    public SimpleButton CloseButton;

    public InputDialog3()
    {
        InitializeComponent();
    }

    public InputDialog3(DialogContext formPositionController, Form parentForm)
        : base(formPositionController, parentForm)
    {
        InitializeComponent();
        // Only this constructor creates the presenter, so after the parameterless one GetPresenter
        // returns null.
        presenter = formPositionController.CreateSimpleButtonAdapter(CloseButton);
    }

    public void ShowContent(string content)
    {
        if (contentEditor == null)
        {
            contentEditor = CreateContent();
            contentEditor.Parent = contentPanel;
            contentEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            contentEditor.Location = new Point(12, 12);
            // With a client area of 539 by 216, the editor sits at (12, 12) with a size of 515 by
            // 192, and the four anchors keep that 12-pixel margin when the panel resizes.
            contentEditor.Size = new Size(contentPanel.ClientSize.Width - 24, contentPanel.ClientSize.Height - 24);
            contentEditor.SetReadOnly(true);
        }
        contentEditor.SetText(content);
    }

    protected override void LayoutButtons()
    {
        okButton.Left = buttonPanel.Width - okButton.Width - 12;
    }

    protected virtual CodeEditor CreateContent()
    {
        return null;
    }

    public IColumnView GetPresenter()
    {
        return presenter;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components is not null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The OK button returns Cancel and serves as the form's CancelButton, while the base cancel
    /// button is hidden and moved far to the right, so a single button closes the dialog.
    /// </summary>
    private void InitializeComponent()
    {
        CloseButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
        ((System.Windows.Forms.Control)buttonPanel).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
        SuspendLayout();
        // 
        // buttonPanel
        // 
        ((System.Windows.Forms.Control)buttonPanel).Controls.Add(CloseButton);
        ((System.Windows.Forms.Control)buttonPanel).Location = new Point(0, 216);
        ((System.Windows.Forms.Control)buttonPanel).Size = new Size(539, 50);
        ((Control)buttonPanel).Controls.SetChildIndex(cancelButton, 0);
        ((Control)buttonPanel).Controls.SetChildIndex(okButton, 0);
        ((Control)buttonPanel).Controls.SetChildIndex(CloseButton, 0);
        // 
        // contentPanel
        // 
        ((System.Windows.Forms.Control)contentPanel).Size = new Size(539, 216);
        // 
        // okButton
        // 
        ((System.Windows.Forms.Control)okButton).Anchor = AnchorStyles.Top | AnchorStyles.Right;
        okButton.Appearance.Font = new Font("Noto Sans KR", 10F);
        okButton.Appearance.Options.UseFont = true;
        okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        ((System.Windows.Forms.Control)okButton).Location = new Point(452, 14);
        // 
        // cancelButton
        // 
        cancelButton.Appearance.Font = new Font("Noto Sans KR", 10F);
        cancelButton.Appearance.Options.UseFont = true;
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        ((System.Windows.Forms.Control)cancelButton).Location = new System.Drawing.Point(2336, 0);
        ((System.Windows.Forms.Control)cancelButton).Visible = false;
        // 
        // CloseButton
        // 
        CloseButton.Appearance.Font = new Font("Noto Sans KR", 10F);
        CloseButton.Appearance.Options.UseFont = true;
        CloseButton.Location = new System.Drawing.Point(12, 14);
        CloseButton.Name = "AskChatGptButton";
        CloseButton.Size = new System.Drawing.Size(125, 25);
        CloseButton.TabIndex = 3;
        CloseButton.Text = "문의하기(ChatGPT)";
        // 
        // InputDialog3
        // 
        CancelButton = okButton;
        ClientSize = new Size(539, 266);
        Font = new Font("Noto Sans KR", 10F);
        FormBorderStyle = FormBorderStyle.Sizable;
        Name = "InputDialog3";
        Text = "자연어 쿼리 도구";
        ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
        ((System.Windows.Forms.Control)buttonPanel).ResumeLayout(performLayout: false);
        ((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
        ResumeLayout(false);
    }
}
