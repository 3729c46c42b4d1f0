using System;
using System.Collections.Specialized;
using System.ComponentModel;
using DevExpress.XtraEditors;

/// <summary>
/// Panel showing a title and the selected message.
/// </summary>
[ToolboxItem(true)]
internal sealed class RotatingMessagePanel : PlaceholderPanel, IRefreshable4
{
    private StringCollection _items;
    private int _selectedIndex;
    private IContainer components;
    private LabelControl _leftLabel;
    protected PanelControl panel;
    protected LabelControl messageLabel;

    /// <summary>
    /// Creates new instance of the panel.
    /// </summary>
    public RotatingMessagePanel()
    {
        InitializeComponent();
        _items = new StringCollection();
    }

    /// <summary>
    /// Shows the message at the current index, if it is in range.
    /// </summary>
    private void UpdateSelectedMessage()
    {
        // An index outside the list leaves the label showing its previous text instead of
        // throwing.
        if (_selectedIndex >= 0 && _selectedIndex < _items.Count)
        {
            // The label takes a copy of the entry, so later edits to the collection show only
            // after the next update.
            messageLabel.Text = _items[_selectedIndex];
        }
    }

    /// <summary>
    /// Called after form setup to reinitialize color schemes, etc.
    /// </summary>
    public void ApplyTheme()
    {
        // Uses theme colors in place of the fixed white set during designer setup, so call this
        // after the panel is built.
        panel.Appearance.BackColor = ThemedForm.GetEditorBackColor();
        _leftLabel.Appearance.ForeColor = ThemedForm.GetEditorForeColor();
        messageLabel.Appearance.ForeColor = ThemedForm.GetEditorForeColor();
    }

    /// <summary>
    /// Gets text of title label.
    /// </summary>
    public string GetTitle()
    {
        return _leftLabel.Text;
    }

    /// <summary>
    /// Sets text of title label.
    /// </summary>
    public void SetTitle(string value)
    {
        _leftLabel.Text = value;
    }

    /// <summary>
    /// Gets or sets collections of items that can be selected.
    /// </summary>
    [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public StringCollection Messages
    {
        get { return _items; }
        // Replacing the collection keeps the current index and redraws from it, which may leave
        // the old text if the new list is shorter.
        set { _items = value; UpdateSelectedMessage();  }
    }

    /// <summary>
    /// Gets current index of selected item.
    /// </summary>
    public int GetCurrentIndex()
    {
        return _selectedIndex;
    }

    /// <summary>
    /// Sets current index of selected item.
    /// </summary>
    public void SetCurrentIndex(int value)
    {
        // The index is stored even when out of range, so a later Messages assignment can make it
        // valid and show it.
        _selectedIndex = value;
        UpdateSelectedMessage();
    }

    /// <summary>
    /// Gets text of message label.
    /// </summary>
    public string GetMessageText()
    {
        return messageLabel.Text;
    }

    /// <summary>
    /// Sets text of message label.
    /// </summary>
    public void SetMessageText(string value)
    {
        // Direct text bypasses the list; the next index or collection change overwrites it.
        messageLabel.Text = value;
    }

    /// <summary>
    /// Gets current font for the title label control
    /// </summary>
    /// <returns>Gets the font.</returns>
    public System.Drawing.Font GetTitleFont()
    {
        return _leftLabel.Font;
    }

    /// <summary>
    /// Sets current font for the title label control
    /// </summary>
    public void SetTitleFont(System.Drawing.Font value)
    {
        _leftLabel.Font = value;
    }

    /// <summary>
    /// Gets current font for the message label control
    /// </summary>
    /// <returns>Gets the font.</returns>
    public System.Drawing.Font GetMessageFont()
    {
        return messageLabel.Font;
    }

    /// <summary>
    /// Sets current font for the message label control
    /// </summary>
    public void SetMessageFont(System.Drawing.Font value)
    {
        messageLabel.Font = value;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Child controls on the panel are disposed through the base call; components holds only
        // non-visual parts.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.panel = new DevExpress.XtraEditors.PanelControl();
        this.messageLabel = new DevExpress.XtraEditors.LabelControl();
        this._leftLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
        this.panel.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel
        // 
        this.panel.Appearance.BackColor = System.Drawing.Color.White;
        this.panel.Appearance.Options.UseBackColor = true;
        this.panel.Controls.Add(this.messageLabel);
        this.panel.Controls.Add(this._leftLabel);
        this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel.Location = new System.Drawing.Point(0, 0);
        this.panel.Name = StringLookup.GetString(-1399674631);
        this.panel.Size = new System.Drawing.Size(505, 60);
        this.panel.TabIndex = 6;
        // 
        // messageLabel
        // 
        this.messageLabel.Location = new System.Drawing.Point(40, 34);
        this.messageLabel.Name = StringLookup.GetString(-1399674869);
        this.messageLabel.Size = new System.Drawing.Size(68, 13);
        this.messageLabel.TabIndex = 1;
        this.messageLabel.Text = StringLookup.GetString(-1399674853);
        // 
        // _leftLabel
        // 
        this._leftLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 8.25F, System.Drawing.FontStyle.Bold);
        this._leftLabel.Location = new System.Drawing.Point(20, 8);
        this._leftLabel.Name = StringLookup.GetString(-1399674826);
        this._leftLabel.Size = new System.Drawing.Size(95, 13);
        this._leftLabel.TabIndex = 0;
        this._leftLabel.Text = StringLookup.GetString(-1399674804);
        // 
        // RotatingMessagePanel
        // 
        this.Controls.Add(this.panel);
        this.Name = StringLookup.GetString(-1399674789);
        this.Size = new System.Drawing.Size(505, 60);
        ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
        this.panel.ResumeLayout(false);
        this.panel.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion
}
