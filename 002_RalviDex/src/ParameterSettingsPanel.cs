/*
 * Builds a DevExpress settings panel with two radio-style check editors in one group, a source
 * combo, name and value text boxes, an integer spin editor and a target combo. BindControls wraps
 * each editor in an adapter made by a DialogContext, and the public getters return those adapters,
 * so they stay null until BindControls runs. Combo items are not stored: they are rebuilt each
 * time a list opens, by invoking delegates registered through the Add and Remove methods. Any edit
 * in any editor raises ValueChanged, with that editor as the sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

internal sealed class ParameterSettingsPanel : PlaceholderPanel, IFieldSet {
    private IFieldList sourceField;
    private CheckBinding firstRadioBinding;
    private CheckBinding secondRadioBinding;
    private TextBinding nameBinding;
    private TextBinding valueBinding;
    private SpinBinding spinBinding;
    private IFieldList targetField;
    /// <summary>
    /// Invoked with an out parameter, so when several handlers are combined, the list shown comes
    /// from the last handler invoked.
    /// </summary>
    private ValuesHandler valuesHandler;
    private PageNamesProvider pageNamesProvider;
    private IContainer components;
    public LabelControl HeaderLabel;
    private OpenFileDialog fileDialog;
    protected SpinEdit AngleSpin;
    protected ComboBoxEdit SourceCombo;
    protected TextEdit NameText;
    protected TextEdit ValueText;
    protected LabelControl NameLabel;
    protected LabelControl ValueLabel;
    protected LabelControl HintLabel;
    protected CheckEdit FirstRadio;
    protected CheckEdit SecondRadio;
    protected ComboBoxEdit TargetCombo;
    protected LabelControl TargetLabel;

    public event StateCallback ValueChanged;

    public ParameterSettingsPanel() {
        InitializeComponent();
    }
    /// <summary>
    /// The name and value adapters also receive their captions. The other adapters get null for the
    /// second argument.
    /// </summary>
    public void BindControls(DialogContext context) {
        SetSourceField(context.CreateComboAdapter(SourceCombo, null));
        SetFirstRadioBinding(context.CreateCheckAdapter(FirstRadio, null));
        SetSecondRadioBinding(context.CreateCheckAdapter(SecondRadio, null));
        SetNameBinding(context.CreateTextAdapter(NameText, NameLabel));
        SetValueBinding(context.CreateTextAdapter(ValueText, ValueLabel));
        SetSpinBinding(context.CreateSpinAdapter(AngleSpin, null));
        SetTargetField(context.CreateComboAdapter(TargetCombo, null));
    }
    /// <summary>
    /// Raises ValueChanged with the editor that changed as the sender. With no subscribers, nothing
    /// happens.
    /// </summary>
    private void OnValueChanged(object sender) {
        if (ValueChanged != null) {
            ValueChanged.Invoke(sender);
        }
    }
    private void Editor_ValueChanged(object sender, EventArgs e) {
        OnValueChanged(sender);
    }
    /// <summary>
    /// Rebuilds the source items each time the list is about to open. BeginUpdate comes first, and
    /// the matching EndUpdate and cursor reset sit in finally, so they run on the early return and
    /// on failure alike. DoEvents lets the wait cursor appear before a slow handler runs.
    /// </summary>
    private void SourceCombo_QueryPopUp(object sender, CancelEventArgs e) {
        SourceCombo.Properties.Items.BeginUpdate();
        this.Cursor = Cursors.WaitCursor;
        Application.DoEvents();
        try {
            SourceCombo.Properties.Items.Clear();
            try {
                if (valuesHandler == null) {
                    // With no handler registered, the list is left empty but still opens.
                    return;
                }
                IEnumerable<string> values;
                valuesHandler.Invoke(out values);
                foreach (string value in values) {
                    SourceCombo.Properties.Items.Add(value);
                }
                return;
            } catch (Exception ex) {
                MessageDialog dialog = new MessageDialog(Form.ActiveForm);
                dialog.ShowError(StringLookup.GetString(-1399708740) + ex.Message);
                e.Cancel = true;
                return;
            }
        } finally {
            this.Cursor = Cursors.Default;
            SourceCombo.Properties.Items.EndUpdate();
        }
    }
    /// <summary>
    /// Same refresh pattern as the source combo, but items come from pageNamesProvider and the
    /// error text differs.
    /// </summary>
    private void TargetCombo_QueryPopUp(object sender, CancelEventArgs e) {
        TargetCombo.Properties.Items.BeginUpdate();
        this.Cursor = Cursors.WaitCursor;
        Application.DoEvents();
        try {
            TargetCombo.Properties.Items.Clear();
            try {
                if (pageNamesProvider == null) {
                    return;
                }
                IEnumerable<string> names;
                pageNamesProvider.Invoke(out names);
                foreach (string name in names) {
                    TargetCombo.Properties.Items.Add(name);
                }
                return;
            } catch (Exception ex) {
                MessageDialog dialog = new MessageDialog(Form.ActiveForm);
                dialog.ShowError(StringLookup.GetString(-1399707539) + ex.Message);
                e.Cancel = true;
                return;
            }
        } finally {
            this.Cursor = Cursors.Default;
            TargetCombo.Properties.Items.EndUpdate();
        }
    }
    /// <summary>
    /// Shows one asterisk per character, so "abc" displays as "***". A null or non-string value
    /// displays as empty.
    /// </summary>
    private void ValueText_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
        int length = e.Value is string ? ((string)e.Value).Length : 0;
        e.DisplayText = new string('*', length);
    }
    /// <summary>
    /// Returns the source combo adapter. The next getters return, in order, the first radio, second
    /// radio, name, value, spin and target adapters.
    /// </summary>
    public IFieldList GetFieldName() {
        return sourceField;
    }
    private void SetSourceField(IFieldList value) {
        sourceField = value;
    }
    public CheckBinding GetFieldSpan() {
        return firstRadioBinding;
    }
    private void SetFirstRadioBinding(CheckBinding value) {
        firstRadioBinding = value;
    }
    public CheckBinding GetFieldValue() {
        return secondRadioBinding;
    }
    private void SetSecondRadioBinding(CheckBinding value) {
        secondRadioBinding = value;
    }
    public TextBinding GetFieldBlock() {
        return nameBinding;
    }
    private void SetNameBinding(TextBinding value) {
        nameBinding = value;
    }
    public TextBinding GetFieldState() {
        return valueBinding;
    }
    private void SetValueBinding(TextBinding value) {
        valueBinding = value;
    }
    public SpinBinding GetFieldMode() {
        return spinBinding;
    }
    private void SetSpinBinding(SpinBinding value) {
        spinBinding = value;
    }
    public IFieldList GetFieldText() {
        return targetField;
    }
    private void SetTargetField(IFieldList value) {
        targetField = value;
    }
    /// <summary>
    /// Lock-free add. It combines the handler into the last value read, and CompareExchange stores
    /// the result only if the field still holds that value; otherwise it retries with the newer
    /// value. Combining with a null field yields the handler alone.
    /// </summary>
    public void AddFieldHandle(ValuesHandler handler) {
        ValuesHandler current = valuesHandler;
        ValuesHandler previous;
        do {
            previous = current;
            ValuesHandler combined = (ValuesHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref valuesHandler, combined, previous);
        } while (current != previous);
    }
    /// <summary>
    /// Same retry loop. Removing a handler that is not present leaves the list unchanged, and
    /// removing the last one sets the field to null.
    /// </summary>
    public void RemoveFieldHandle(ValuesHandler handler) {
        ValuesHandler current = valuesHandler;
        ValuesHandler previous;
        do {
            previous = current;
            ValuesHandler remaining = (ValuesHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref valuesHandler, remaining, previous);
        } while (current != previous);
    }
    /// <summary>
    /// Same compare-and-swap pattern as AddFieldHandle, applied to the target-list providers.
    /// </summary>
    public void AddFieldRule(PageNamesProvider provider) {
        PageNamesProvider current = pageNamesProvider;
        PageNamesProvider previous;
        do {
            previous = current;
            PageNamesProvider combined = (PageNamesProvider)Delegate.Combine(previous, provider);
            current = Interlocked.CompareExchange(ref pageNamesProvider, combined, previous);
        } while (current != previous);
    }
    public void RemoveFieldRule(PageNamesProvider provider) {
        PageNamesProvider current = pageNamesProvider;
        PageNamesProvider previous;
        do {
            previous = current;
            PageNamesProvider remaining = (PageNamesProvider)Delegate.Remove(previous, provider);
            current = Interlocked.CompareExchange(ref pageNamesProvider, remaining, previous);
        } while (current != previous);
    }
    /// <summary>
    /// Disposes the designer component container only on explicit disposal, then the base panel.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Sets up every editor between BeginInit/EndInit and SuspendLayout/ResumeLayout. The spin
    /// editor takes whole numbers from 1 to 360 and starts at 30. Both radios share RadioGroupIndex
    /// 1, so checking one clears the other, and the first starts checked. Every editor's change
    /// event is routed to Editor_ValueChanged.
    /// </summary>
    private void InitializeComponent() {
        HeaderLabel = new LabelControl();
        SourceCombo = new ComboBoxEdit();
        HintLabel = new LabelControl();
        NameLabel = new LabelControl();
        NameText = new TextEdit();
        ValueLabel = new LabelControl();
        ValueText = new TextEdit();
        AngleSpin = new SpinEdit();
        FirstRadio = new CheckEdit();
        fileDialog = new OpenFileDialog();
        SecondRadio = new CheckEdit();
        TargetCombo = new ComboBoxEdit();
        TargetLabel = new LabelControl();
        ((ISupportInitialize)SourceCombo.Properties).BeginInit();
        ((ISupportInitialize)NameText.Properties).BeginInit();
        ((ISupportInitialize)ValueText.Properties).BeginInit();
        ((ISupportInitialize)AngleSpin.Properties).BeginInit();
        ((ISupportInitialize)FirstRadio.Properties).BeginInit();
        ((ISupportInitialize)SecondRadio.Properties).BeginInit();
        ((ISupportInitialize)TargetCombo.Properties).BeginInit();
        SuspendLayout();
        HeaderLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        HeaderLabel.Location = new Point(0, 3);
        HeaderLabel.Margin = new Padding(4);
        HeaderLabel.Name = StringLookup.GetString(-1399708710);
        HeaderLabel.Size = new Size(38, 16);
        HeaderLabel.TabIndex = 0;
        HeaderLabel.Text = StringLookup.GetString(-1399708695);
        SourceCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        SourceCombo.EditValue = string.Empty;
        SourceCombo.Location = new Point(85, 0);
        SourceCombo.Margin = new Padding(4);
        SourceCombo.Name = StringLookup.GetString(-1399708674);
        SourceCombo.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        SourceCombo.Properties.Appearance.Options.UseFont = true;
        SourceCombo.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        SourceCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        SourceCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        SourceCombo.Size = new Size(284, 23);
        SourceCombo.TabIndex = 1;
        SourceCombo.QueryPopUp += new CancelEventHandler(SourceCombo_QueryPopUp);
        SourceCombo.EditValueChanged += new EventHandler(Editor_ValueChanged);
        HintLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        HintLabel.Location = new Point(0, 157);
        HintLabel.Margin = new Padding(4);
        HintLabel.Name = StringLookup.GetString(-1399708915);
        HintLabel.Size = new Size(228, 16);
        HintLabel.TabIndex = 8;
        HintLabel.Text = StringLookup.GetString(-1399708889);
        NameLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        NameLabel.Location = new Point(35, 91);
        NameLabel.Margin = new Padding(4);
        NameLabel.Name = StringLookup.GetString(-1399707192);
        NameLabel.Size = new Size(62, 16);
        NameLabel.TabIndex = 4;
        NameLabel.Text = StringLookup.GetString(-1399707171);
        NameText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        NameText.Location = new Point(129, 87);
        NameText.Margin = new Padding(4);
        NameText.Name = StringLookup.GetString(-1399707155);
        NameText.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        NameText.Properties.Appearance.Options.UseFont = true;
        NameText.Size = new Size(203, 23);
        NameText.TabIndex = 5;
        NameText.EditValueChanged += new EventHandler(Editor_ValueChanged);
        ValueLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        ValueLabel.Location = new Point(35, 124);
        ValueLabel.Margin = new Padding(4);
        ValueLabel.Name = StringLookup.GetString(-1399707150);
        ValueLabel.Size = new Size(55, 16);
        ValueLabel.TabIndex = 6;
        ValueLabel.Text = StringLookup.GetString(-1399707389);
        ValueText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        ValueText.Location = new Point(129, 120);
        ValueText.Margin = new Padding(4);
        ValueText.Name = StringLookup.GetString(-1399707374);
        ValueText.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        ValueText.Properties.Appearance.Options.UseFont = true;
        ValueText.Size = new Size(203, 23);
        ValueText.TabIndex = 7;
        ValueText.EditValueChanged += new EventHandler(Editor_ValueChanged);
        ValueText.CustomDisplayText += new CustomDisplayTextEventHandler(ValueText_CustomDisplayText);
        AngleSpin.EditValue = new decimal(new int[] { 30, 0, 0, 0 });
        AngleSpin.Location = new Point(264, 154);
        AngleSpin.Margin = new Padding(4);
        AngleSpin.Name = StringLookup.GetString(-1399708854);
        AngleSpin.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        AngleSpin.Properties.Appearance.Options.UseFont = true;
        AngleSpin.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        AngleSpin.Properties.IsFloatValue = false;
        AngleSpin.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
        AngleSpin.Properties.MaxValue = new decimal(new int[] { 360, 0, 0, 0 });
        AngleSpin.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
        AngleSpin.Size = new Size(68, 23);
        AngleSpin.TabIndex = 9;
        AngleSpin.EditValueChanged += new EventHandler(Editor_ValueChanged);
        FirstRadio.EditValue = true;
        FirstRadio.Location = new Point(15, 32);
        FirstRadio.Name = StringLookup.GetString(-1399708820);
        FirstRadio.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        FirstRadio.Properties.Appearance.Options.UseFont = true;
        FirstRadio.Properties.Caption = StringLookup.GetString(-1399709555);
        FirstRadio.Properties.CheckStyle = CheckStyles.Radio;
        FirstRadio.Properties.RadioGroupIndex = 1;
        FirstRadio.Size = new Size(272, 21);
        FirstRadio.TabIndex = 2;
        FirstRadio.CheckedChanged += new EventHandler(Editor_ValueChanged);
        fileDialog.FileName = StringLookup.GetString(-1399707344);
        fileDialog.Filter = StringLookup.GetString(-1399674751);
        SecondRadio.Location = new Point(16, 59);
        SecondRadio.Name = StringLookup.GetString(-1399709522);
        SecondRadio.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        SecondRadio.Properties.Appearance.Options.UseFont = true;
        SecondRadio.Properties.Caption = StringLookup.GetString(-1399709495);
        SecondRadio.Properties.CheckStyle = CheckStyles.Radio;
        SecondRadio.Properties.RadioGroupIndex = 1;
        SecondRadio.Size = new Size(272, 21);
        SecondRadio.TabIndex = 3;
        SecondRadio.TabStop = false;
        SecondRadio.CheckedChanged += new EventHandler(Editor_ValueChanged);
        TargetCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        TargetCombo.EditValue = string.Empty;
        TargetCombo.Location = new Point(85, 186);
        TargetCombo.Margin = new Padding(4);
        TargetCombo.Name = StringLookup.GetString(-1399707326);
        TargetCombo.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        TargetCombo.Properties.Appearance.Options.UseFont = true;
        TargetCombo.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        TargetCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        TargetCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        TargetCombo.Size = new Size(284, 23);
        TargetCombo.TabIndex = 11;
        TargetCombo.QueryPopUp += new CancelEventHandler(TargetCombo_QueryPopUp);
        TargetCombo.EditValueChanged += new EventHandler(Editor_ValueChanged);
        TargetLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        TargetLabel.Location = new Point(0, 189);
        TargetLabel.Margin = new Padding(4);
        TargetLabel.Name = StringLookup.GetString(-1399707309);
        TargetLabel.Size = new Size(53, 16);
        TargetLabel.TabIndex = 10;
        TargetLabel.Text = StringLookup.GetString(-1399707284);
        Controls.Add(TargetCombo);
        Controls.Add(TargetLabel);
        Controls.Add(SecondRadio);
        Controls.Add(FirstRadio);
        Controls.Add(AngleSpin);
        Controls.Add(ValueLabel);
        Controls.Add(ValueText);
        Controls.Add(NameLabel);
        Controls.Add(NameText);
        Controls.Add(HintLabel);
        Controls.Add(SourceCombo);
        Controls.Add(HeaderLabel);
        Font = new Font(StringLookup.GetString(-1399670926), 10F);
        Margin = new Padding(4);
        Name = StringLookup.GetString(-1399709451);
        Size = new Size(369, 211);
        ((ISupportInitialize)SourceCombo.Properties).EndInit();
        ((ISupportInitialize)NameText.Properties).EndInit();
        ((ISupportInitialize)ValueText.Properties).EndInit();
        ((ISupportInitialize)AngleSpin.Properties).EndInit();
        ((ISupportInitialize)FirstRadio.Properties).EndInit();
        ((ISupportInitialize)SecondRadio.Properties).EndInit();
        ((ISupportInitialize)TargetCombo.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
