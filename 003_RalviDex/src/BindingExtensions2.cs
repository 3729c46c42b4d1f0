/// <summary>
/// Binds a value object to an editor control. Each method first copies the value's current state
/// into the editor, then subscribes to the value's changing, changed, loading, loaded-value and
/// saving notifications so later updates reach the editor. Every method except BindLabelEditor also
/// subscribes to the editor's change event and writes user input back through SetCurrent. The
/// string methods map loaded, busy and dirty to visible, read-only and required. The bool, integer,
/// color and double methods map the same three flags to Enabled, Visible and ReadOnly.
/// </summary>
internal static class BindingExtensions2
{
    public static void BindTextEditor(this StringValue value, ITextBinding editor)
    {
        // The initial copy runs before any handler is attached, so the editor shows the value's
        // state even if no notification is ever raised.
        editor.SetValue(value.Current());
        editor.SetVisible(value.IsLoaded());
        editor.SetReadOnly(value.IsBusy());
        editor.SetRequired(value.IsDirty());
        value.AddChanging(text => editor.SetValue(text));
        value.AddChanged(visible => editor.SetVisible(visible));
        value.AddLoading(readOnly => editor.SetReadOnly(readOnly));
        value.AddLoadedValue(required => editor.SetRequired(required));
        // On saving, the string editors are asked to refresh rather than being given a value.
        value.AddSaving(editor.Refresh);
        // User edits flow back into the value here, which makes this binding two-way.
        editor.AddValueChanged(
            args => value.SetCurrent(args.NewValue()));
    }

    public static void BindListEditor(this StringListValue value, ITaggable editor)
    {
        editor.SetValue(value.Current());
        editor.SetVisible(value.IsLoaded());
        editor.SetReadOnly(value.IsBusy());
        editor.SetRequired(value.IsDirty());
        // The item list is copied once here and copied again on every items-changed notification.
        editor.SetItems(value.GetItems());
        value.AddChanging(text => editor.SetValue(text));
        value.AddChanged(visible => editor.SetVisible(visible));
        value.AddLoading(readOnly => editor.SetReadOnly(readOnly));
        value.AddLoadedValue(required => editor.SetRequired(required));
        value.AddSaving(editor.Refresh);
        value.AddItemsChanged(() => editor.SetItems(value.GetItems()));
        editor.AddValueChanged(
            args => value.SetCurrent(args.NewValue()));
    }

    public static void BindLabelEditor(
        this StringValue value, IControlBinding editor)
    {
        // This binding runs one way only: the value's text becomes the label, and no editor event
        // writes back.
        editor.SetLabel(value.Current());
        editor.SetVisible(value.IsLoaded());
        editor.SetReadOnly(value.IsBusy());
        editor.SetRequired(value.IsDirty());
        value.AddChanging(text => editor.SetLabel(text));
        value.AddChanged(visible => editor.SetVisible(visible));
        value.AddLoading(readOnly => editor.SetReadOnly(readOnly));
        value.AddLoadedValue(required => editor.SetRequired(required));
        value.AddSaving(editor.Refresh);
    }

    public static void BindBoolEditor(this BooleanValue value, ICheckBinding editor)
    {
        editor.Value = value.Current();
        editor.Enabled = value.IsLoaded();
        editor.Visible = value.IsBusy();
        editor.ReadOnly = value.IsDirty();
        value.AddChanging(isChecked => editor.Value = isChecked);
        value.AddChanged(visible => editor.Enabled = visible);
        value.AddLoading(readOnly => editor.Visible = readOnly);
        value.AddLoadedValue(required => editor.ReadOnly = required);
        // On saving, the bool, integer, color and double editors get Focus2 instead of Refresh.
        value.AddSaving(editor.Focus2);
        editor.ValueChanged +=
            sender => value.SetCurrent(sender.Value);
    }

    public static void BindIntegerEditor(this IntSetting value, INumericBinding editor)
    {
        editor.Value = value.Current();
        editor.Enabled = value.IsLoaded();
        editor.Visible = value.IsBusy();
        editor.ReadOnly = value.IsDirty();
        value.AddChanging(number => editor.Value = number);
        value.AddChanged(visible => editor.Enabled = visible);
        value.AddLoading(readOnly => editor.Visible = readOnly);
        value.AddLoadedValue(required => editor.ReadOnly = required);
        value.AddSaving(editor.Focus2);
        // The editor holds a decimal, and the cast to int drops any fraction toward zero, so 3.9
        // becomes 3. A result outside the int range throws OverflowException.
        editor.ValueChanged +=
            sender => value.SetCurrent((int)sender.Value);
    }

    public static void BindColorEditor(this ColorSetting value, IColorBinding editor)
    {
        editor.Value = value.Current();
        editor.Enabled = value.IsLoaded();
        editor.Visible = value.IsBusy();
        editor.ReadOnly = value.IsDirty();
        value.AddChanging(color => editor.Value = color);
        value.AddChanged(visible => editor.Enabled = visible);
        value.AddLoading(readOnly => editor.Visible = readOnly);
        value.AddLoadedValue(required => editor.ReadOnly = required);
        value.AddSaving(editor.Focus2);
        editor.ValueChanged +=
            sender => value.SetCurrent(sender.Value);
    }

    public static void BindDoubleEditor(this DoubleHolder value, INumericBinding editor)
    {
        // The cast from double to decimal throws OverflowException for NaN, infinity or magnitudes
        // above about 7.9e28, and very small values round to zero.
        editor.Value = (decimal)value.Current();
        editor.Enabled = value.IsLoaded();
        editor.Visible = value.IsBusy();
        editor.ReadOnly = value.IsDirty();
        value.AddChanging(number => editor.Value = (decimal)number);
        value.AddChanged(visible => editor.Enabled = visible);
        value.AddLoading(readOnly => editor.Visible = readOnly);
        value.AddLoadedValue(required => editor.ReadOnly = required);
        value.AddSaving(editor.Focus2);
        // The cast from decimal back to double can lose digits, because double keeps about 15 to
        // 17 significant digits against decimal's 28 to 29.
        editor.ValueChanged +=
            sender => value.SetCurrent((double)sender.Value);
    }
}
