/*
 * Adapts a CodeEditor, with an optional label, to a string value binding. User edits reach
 * valueChanged through the editor's change hook. SetValue raises ignoreCount so that its own text
 * change is not reported. The label follows the adapter's enabled and visible state.
 */
using DevExpress.XtraEditors;

using System;

class TextEditorAdapter : ControlAdapter2, TextBinding, IValueHolder4<string>, IPageFlags
{
    private ResultHandler3<string> valueChanged;
    private readonly CodeEditor nativeEditor;
    private readonly LabelControl labelControl;
    /// <summary>
    /// A counter rather than a flag, so nested SetValue calls keep notifications suppressed until
    /// the outermost call returns.
    /// </summary>
    private int ignoreCount;

    public TextEditorAdapter(CodeEditor native, LabelControl label = null) : base(native.GetTextBox())
    {
        if (native == null)
            throw new ArgumentNullException("native");
        this.nativeEditor = native;
        this.labelControl = label;

        this.nativeEditor.AddTextChangeHook(new EditorChangedHandler((CodeEditor d) =>
        {
            if (ignoreCount == 0)
                valueChanged?.Invoke(this);
        }));
    }

    public override void Reset()
    {
        nativeEditor.Focus();
        base.Reset();
    }

    protected override void SetControlEnabled(bool v)
    {
        base.SetControlEnabled(v);
        if (labelControl != null)
            labelControl.Enabled = v;
    }
    protected override void SetControlVisible(bool v)
    {
        base.SetControlVisible(v);
        if (labelControl != null)
            labelControl.Visible = v;
    }

    /// <summary>
    /// This state is the text box's ReadOnly flag, so passing true makes the text read-only.
    /// </summary>
    protected override bool ReadEnabledState() => nativeEditor.GetTextBox().ReadOnly;
    protected override void ApplyEnabledState(bool v) => nativeEditor.GetTextBox().ReadOnly = v;

    public void SelectAll()
    {
        nativeEditor.GetTextBox().SelectAll();
    }

    public string GetValue() => nativeEditor.GetText();

    public void SetValue(string value)
    {
        ignoreCount++;
        try
        {
            // Equal text is skipped, so SetText is only called when the value actually changes.
            if (nativeEditor.GetText() != value)
                nativeEditor.SetText(value);
        }
        finally
        {
            ignoreCount--;
        }
    }

    public void AddValueChanged(ResultHandler3<string> value) { valueChanged += value; }
    public void RemoveValueChanged(ResultHandler3<string> value) { valueChanged -= value; }
}
