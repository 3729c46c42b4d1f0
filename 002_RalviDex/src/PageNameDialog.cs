/*
 * Shows a dialog with a selection combo, a text field and a check box. The constructor builds the
 * controls, then wraps each editor in an adapter from the DialogContext, and the public getters
 * hand out those adapters so callers work through them instead of the controls. Open focuses the
 * text field before the base class shows the dialog.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

internal sealed class PageNameDialog : ConfirmationDialog2, IPageRecordSet, IFormLayout
{
    private IFieldList __binder;
    private TextBinding __edit;
    private CheckBinding __skin_check;
    private string __field;
    private IContainer components = null;
    private TextEdit __editTitle;
    private LabelControl __labelTitle;
    private LabelControl __labelCaption;
    private ComboBoxEdit __editPreview;
    private CheckEdit __editCouple;

    /// <summary>
    /// InitializeComponent must run first, because the adapters wrap editors it creates.
    /// </summary>
    public PageNameDialog(DialogContext workbench, Form parent) : base(workbench, parent)
    {
        InitializeComponent();
        SetBinder(workbench.CreateComboAdapter(__editPreview, null));
        SetEdit(workbench.CreateTextAdapter(__editTitle, null));
        SetCheck(workbench.CreateCheckAdapter(__editCouple, null));
    }

    public override void Open()
    {
        Text = string.Format(@"MONGODB | UPDATE_INPUT_TITLE?", __field);

        // Runs before base.Open so the text field has focus when the dialog appears.
        __editTitle.Focus();
        __editTitle.Select();

        base.Open();
    }

    public void SetName(string k)
    {
        __field = k;
    }

    protected override int GetPreferredHeight()
    {
        return 180;
    }

    public IFieldList GetPath()
    {
        return __binder;
    }

    private void SetBinder(IFieldList a)
    {
        __binder = a;
    }

    public TextBinding GetKey()
    {
        return __edit;
    }

    private void SetEdit(TextBinding a)
    {
        __edit = a;
    }

    public CheckBinding IsVisible()
    {
        return __skin_check;
    }

    private void SetCheck(CheckBinding a)
    {
        __skin_check = a;
    }

    protected override void Dispose(bool disposing)
    {
        // Releases the component container only on explicit disposal.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout stays suspended and editor properties stay in BeginInit until every setting is
    /// applied, so the panels lay out once at the end.
    /// </summary>
    private void InitializeComponent()
    {
        this.__editTitle = new DevExpress.XtraEditors.TextEdit();
        this.__labelTitle = new DevExpress.XtraEditors.LabelControl();
        this.__labelCaption = new DevExpress.XtraEditors.LabelControl();
        this.__editCouple = new DevExpress.XtraEditors.CheckEdit();
        this.__editPreview = new DevExpress.XtraEditors.ComboBoxEdit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
        this.contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.__editTitle.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.__editCouple.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.__editPreview.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // buttonPanel
        // 
        this.buttonPanel.Location = new System.Drawing.Point(0, 132);
        this.buttonPanel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.buttonPanel.Size = new System.Drawing.Size(579, 50);
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.__editPreview);
        this.contentPanel.Controls.Add(this.__editCouple);
        this.contentPanel.Controls.Add(this.__labelCaption);
        this.contentPanel.Controls.Add(this.__editTitle);
        this.contentPanel.Controls.Add(this.__labelTitle);
        this.contentPanel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.contentPanel.Size = new System.Drawing.Size(579, 132);
        // 
        // okButton
        // 
        this.okButton.Appearance.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F);
        this.okButton.Appearance.Options.UseFont = true;
        this.okButton.Location = new System.Drawing.Point(409, 13);
        this.okButton.Margin = new System.Windows.Forms.Padding(5);
        // 
        // cancelButton
        // 
        this.cancelButton.Appearance.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F);
        this.cancelButton.Appearance.Options.UseFont = true;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(492, 13);
        // 
        // __editTitle
        // 
        this.__editTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.__editTitle.Location = new System.Drawing.Point(164, 60);
        this.__editTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.__editTitle.Name = @"__editTitle";
        this.__editTitle.Properties.Appearance.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F);
        this.__editTitle.Properties.Appearance.Options.UseFont = true;
        this.__editTitle.Size = new System.Drawing.Size(403, 25);
        this.__editTitle.TabIndex = 3;
        // 
        // __labelTitle
        // 
        this.__labelTitle.Appearance.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F);
        this.__labelTitle.Location = new System.Drawing.Point(17, 64);
        this.__labelTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.__labelTitle.Name = @"__labelTitle";
        this.__labelTitle.Size = new System.Drawing.Size(130, 16);
        this.__labelTitle.TabIndex = 2;
        this.__labelTitle.Text = @"MONGODB | LABEL | VALUE?";
        // 
        // __labelCaption
        // 
        this.__labelCaption.Appearance.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F);
        this.__labelCaption.Location = new System.Drawing.Point(17, 25);
        this.__labelCaption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.__labelCaption.Name = @"__labelCaption";
        this.__labelCaption.Size = new System.Drawing.Size(114, 16);
        this.__labelCaption.TabIndex = 0;
        this.__labelCaption.Text = @"MONGODB | LABEL | SELECT?";
        // 
        // __editCouple
        // 
        this.__editCouple.Location = new System.Drawing.Point(162, 93);
        this.__editCouple.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.__editCouple.Name = @"__editCouple";
        this.__editCouple.Properties.Appearance.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F);
        this.__editCouple.Properties.Appearance.Options.UseFont = true;
        this.__editCouple.Properties.Caption = @"MONGODB | EDIT_COUPLE / 搜寻多笔";
        this.__editCouple.Size = new System.Drawing.Size(87, 21);
        this.__editCouple.TabIndex = 4;
        // 
        // __editPreview
        // 
        this.__editPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.__editPreview.Location = new System.Drawing.Point(164, 21);
        this.__editPreview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.__editPreview.Name = @"__editPreview";
        this.__editPreview.Properties.Appearance.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F);
        this.__editPreview.Properties.Appearance.Options.UseFont = true;
        this.__editPreview.Properties.AppearanceDropDown.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F);
        this.__editPreview.Properties.AppearanceDropDown.Options.UseFont = true;
        this.__editPreview.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.__editPreview.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.__editPreview.Size = new System.Drawing.Size(403, 25);
        this.__editPreview.TabIndex = 1;
        // 
        // PageNameDialog
        // 
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(579, 182);
        this.HelpButton = true;
        this.Margin = new System.Windows.Forms.Padding(5);
        this.Name = @"InputForm";
        this.Text = @"MONGODB | UPDATE_INPUT_TITLE?";
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
        this.contentPanel.ResumeLayout(false);
        this.contentPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.__editTitle.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.__editCouple.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.__editPreview.Properties)).EndInit();
        this.ResumeLayout(false);

    }
}
