/*
 * Builds a dialog with a title label, a multi-line value editor and an Apply button next to the
 * inherited OK and Cancel buttons. It exposes adapters for the Apply button and the editor, both
 * created from the dialog context.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

#nullable disable

internal sealed class ValueEditDialog : ConfirmationDialog2, IDialogView, IFormLayout
{
    private IColumnView session;
    private TextBinding options;
    private IContainer components;
    private LabelControl titleLabel;
    private MemoEdit valueMemo;
    private LabelControl valueLabel;
    private SimpleButton applyButton;

    public ValueEditDialog() => this.InitializeComponent();

    public ValueEditDialog(DialogContext context, Form owner)
      : base(context, owner)
    {
        this.InitializeComponent();
        // Adapters are created only in this constructor; after the parameterless one, GetSession
        // and GetOptions return null.
        this.SetSession(context.CreateSimpleButtonAdapter(this.applyButton));
        this.SetOptions(context.CreateTextAdapter((TextEdit)this.valueMemo, null));
    }

    /// <summary>
    /// Places the buttons right to left: Cancel 15 px in from the panel's right edge, Apply 6 px
    /// left of Cancel, and OK 6 px left of Apply.
    /// </summary>
    protected override void LayoutButtons()
    {
        ((Control)this.cancelButton).Left = ((Control)this.buttonPanel).Width - ((Control)this.cancelButton).Width - 15;
        ((Control)this.applyButton).Left = ((Control)this.cancelButton).Left - ((Control)this.applyButton).Width - 6;
        ((Control)this.okButton).Left = ((Control)this.applyButton).Left - ((Control)this.okButton).Width - 6;
    }

    public void SetDatabase(string name) => this.Text = string.Format(StringLookup.GetString(-1399660073), (object)name);

    /// <summary>
    /// Moves focus to the editor once the form is visible, so typing goes straight into it.
    /// </summary>
    private void OnShown(object sender, EventArgs e) => ((Control)this.valueMemo).Focus();

    public IColumnView GetSession() => this.session;

    private void SetSession(IColumnView value) => this.session = value;

    public TextBinding GetOptions() => this.options;

    private void SetOptions(TextBinding value) => this.options = value;

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while controls are added and positioned, then resumed in reverse order,
    /// so the panels are arranged once after all sizes are set.
    /// </summary>
    private void InitializeComponent()
    {
        this.titleLabel = new LabelControl();
        this.valueLabel = new LabelControl();
        this.valueMemo = new MemoEdit();
        this.applyButton = new SimpleButton();
        ((ISupportInitialize)this.buttonPanel).BeginInit();
        ((Control)this.buttonPanel).SuspendLayout();
        ((ISupportInitialize)this.contentPanel).BeginInit();
        ((Control)this.contentPanel).SuspendLayout();
        ((ISupportInitialize)this.valueMemo.Properties).BeginInit();
        this.SuspendLayout();
        ((Control)this.buttonPanel).Controls.Add((Control)this.applyButton);
        ((Control)this.buttonPanel).Location = new Point(0, 216);
        ((Control)this.buttonPanel).Size = new Size(540, 50);
        ((Control)this.buttonPanel).Controls.SetChildIndex((Control)this.cancelButton, 0);
        ((Control)this.buttonPanel).Controls.SetChildIndex((Control)this.okButton, 0);
        ((Control)this.buttonPanel).Controls.SetChildIndex((Control)this.applyButton, 0);
        ((Control)this.contentPanel).Controls.Add((Control)this.valueMemo);
        ((Control)this.contentPanel).Controls.Add((Control)this.valueLabel);
        ((Control)this.contentPanel).Controls.Add((Control)this.titleLabel);
        ((Control)this.contentPanel).Size = new Size(540, 216);
        ((BaseStyleControl)this.okButton).Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        ((BaseStyleControl)this.okButton).Appearance.Options.UseFont = true;
        ((Control)this.okButton).Location = new Point(289, 14);
        ((Control)this.okButton).Text = StringLookup.GetString(-1399660062);
        ((BaseStyleControl)this.cancelButton).Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        ((BaseStyleControl)this.cancelButton).Appearance.Options.UseFont = true;
        ((BaseButton)this.cancelButton).DialogResult = DialogResult.Cancel;
        ((Control)this.cancelButton).Location = new Point(451, 14);
        ((Control)this.cancelButton).TabIndex = 2;
        ((AppearanceObject)this.titleLabel.Appearance).Font = new Font(StringLookup.GetString(-1399672646), 10f);
        ((Control)this.titleLabel).Location = new Point(15, 20);
        ((Control)this.titleLabel).Name = StringLookup.GetString(-1399660047);
        ((Control)this.titleLabel).Size = new Size(406, 16);
        ((Control)this.titleLabel).TabIndex = 3;
        ((Control)this.titleLabel).Text = StringLookup.GetString(-1399660286);
        ((AppearanceObject)this.valueLabel.Appearance).Font = new Font(StringLookup.GetString(-1399672646), 10f);
        ((Control)this.valueLabel).Location = new Point(15, 49);
        ((Control)this.valueLabel).Name = StringLookup.GetString(-1399660202);
        ((Control)this.valueLabel).Size = new Size(78, 16);
        ((Control)this.valueLabel).TabIndex = 4;
        ((Control)this.valueLabel).Text = StringLookup.GetString(-1399660187);
        ((Control)this.valueMemo).Location = new Point(15, 71);
        ((Control)this.valueMemo).Name = StringLookup.GetString(-1399660175);
        ((RepositoryItem)this.valueMemo.Properties).Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        ((RepositoryItem)this.valueMemo.Properties).Appearance.Options.UseFont = true;
        ((Control)this.valueMemo).Size = new Size(511, 132);
        ((Control)this.valueMemo).TabIndex = 0;
        ((BaseStyleControl)this.applyButton).Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        ((BaseStyleControl)this.applyButton).Appearance.Options.UseFont = true;
        ((Control)this.applyButton).Location = new Point(370, 14);
        ((Control)this.applyButton).Name = StringLookup.GetString(-1399658875);
        ((Control)this.applyButton).Size = new Size(75, 25);
        ((Control)this.applyButton).TabIndex = 1;
        ((Control)this.applyButton).Text = StringLookup.GetString(-1399655101);
        this.CancelButton = (IButtonControl)this.cancelButton;
        this.ClientSize = new Size(540, 266);
        this.Font = new Font(StringLookup.GetString(-1399670926), 10f);
        this.Name = StringLookup.GetString(-1399658859);
        this.Text = StringLookup.GetString(-1399660062);
        this.Shown += new EventHandler(this.OnShown);
        ((ISupportInitialize)this.buttonPanel).EndInit();
        ((Control)this.buttonPanel).ResumeLayout(false);
        ((ISupportInitialize)this.contentPanel).EndInit();
        ((Control)this.contentPanel).ResumeLayout(false);
        ((Control)this.contentPanel).PerformLayout();
        ((ISupportInitialize)this.valueMemo.Properties).EndInit();
        this.ResumeLayout(false);
    }
}
