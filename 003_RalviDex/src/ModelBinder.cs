/*
 * Extension methods that bind one observable model value to one editor control. Each method first
 * copies the current value, enabled, visible and read-only state into the control. It then
 * subscribes so later model changes follow, and routes the model's focus requests to the control's
 * Focus2. Most methods also write the control's value back to the model when it changes.
 * BindSelection also keeps the combo item list in step, and BindReadOnlyText binds a label with no
 * path back to the model.
 */
using System.Drawing;

public static class ModelBinder
{
    public static void BindText(this ColorBrush brush, IEditorBinding editor)
    {
        // Initial state is pushed before any handler is attached, so the control starts in step
        // even if the model never raises an event.
        editor.Value = brush.Value;
        editor.Enabled = brush.IsEnabled;
        editor.Visible = brush.IsVisible;
        editor.ReadOnly = brush.IsReadOnly;
        brush.ValueChanged += value => editor.Value = value;
        brush.EnabledChanged += enabled => editor.Enabled = enabled;
        brush.VisibleChanged += visible => editor.Visible = visible;
        brush.ReadOnlyChanged += readOnly => editor.ReadOnly = readOnly;
        brush.FocusRequested += editor.Focus2;
        editor.ValueChanged += sender => brush.Value = sender.Value;
    }

    public static void BindSelection(this ChoiceProperty choice, IComboEdit combo)
    {
        combo.Value = choice.Value;
        combo.Enabled = choice.IsEnabled;
        combo.Visible = choice.IsVisible;
        combo.ReadOnly = choice.IsReadOnly;
        combo.SetComboItems(choice.Items);
        choice.ValueChanged += value => combo.Value = value;
        choice.EnabledChanged += enabled => combo.Enabled = enabled;
        choice.VisibleChanged += visible => combo.Visible = visible;
        choice.ReadOnlyChanged += readOnly => combo.ReadOnly = readOnly;
        choice.FocusRequested += combo.Focus2;
        // The lambda reads choice.Items when the event fires, so the combo always receives the
        // list as it stands after the change.
        choice.ItemsChanged += () => combo.SetComboItems(choice.Items);
        combo.ValueChanged += sender => choice.Value = sender.Value;
    }

    /// <summary>
    /// This method has no label ValueChanged subscription, so text only flows from the model to the
    /// label.
    /// </summary>
    public static void BindReadOnlyText(this ColorBrush brush, ILabelHandle label)
    {
        label.Text = brush.Value;
        label.Enabled = brush.IsEnabled;
        label.Visible = brush.IsVisible;
        label.ReadOnly = brush.IsReadOnly;
        brush.ValueChanged += value => label.Text = value;
        brush.EnabledChanged += enabled => label.Enabled = enabled;
        brush.VisibleChanged += visible => label.Visible = visible;
        brush.ReadOnlyChanged += readOnly => label.ReadOnly = readOnly;
        brush.FocusRequested += label.Focus2;
    }

    public static void BindFlag(this BoolSetting setting, ICheckBinding check)
    {
        check.Value = setting.Value;
        check.Enabled = setting.IsEnabled;
        check.Visible = setting.IsVisible;
        check.ReadOnly = setting.IsReadOnly;
        setting.ValueChanged += value => check.Value = value;
        setting.EnabledChanged += enabled => check.Enabled = enabled;
        setting.VisibleChanged += visible => check.Visible = visible;
        setting.ReadOnlyChanged += readOnly => check.ReadOnly = readOnly;
        setting.FocusRequested += check.Focus2;
        check.ValueChanged += sender => setting.Value = sender.Value;
    }

    public static void BindInteger(this IntValue value, INumericBinding numeric)
    {
        numeric.Value = value.Value;
        numeric.Enabled = value.IsEnabled;
        numeric.Visible = value.IsVisible;
        numeric.ReadOnly = value.IsReadOnly;
        value.ValueChanged += newValue => numeric.Value = newValue;
        value.EnabledChanged += enabled => numeric.Enabled = enabled;
        value.VisibleChanged += visible => numeric.Visible = visible;
        value.ReadOnlyChanged += readOnly => numeric.ReadOnly = readOnly;
        value.FocusRequested += numeric.Focus2;
        // The explicit cast truncates toward zero, so a control value of 3.9 is stored as 3 and
        // -3.9 as -3.
        numeric.ValueChanged += sender => value.Value = (int)sender.Value;
    }

    public static void BindColor(this ColorValue value, IColorBinding colorEdit)
    {
        colorEdit.Value = value.Value;
        colorEdit.Enabled = value.IsEnabled;
        colorEdit.Visible = value.IsVisible;
        colorEdit.ReadOnly = value.IsReadOnly;
        value.ValueChanged += (Color color) => colorEdit.Value = color;
        value.EnabledChanged += enabled => colorEdit.Enabled = enabled;
        value.VisibleChanged += visible => colorEdit.Visible = visible;
        value.ReadOnlyChanged += readOnly => colorEdit.ReadOnly = readOnly;
        value.FocusRequested += colorEdit.Focus2;
        colorEdit.ValueChanged += sender => value.Value = sender.Value;
    }

    public static void BindDouble(this DoubleValue value, INumericBinding numeric)
    {
        // The cast from double to decimal throws OverflowException for NaN, infinities or
        // magnitudes beyond decimal's range. Very small values become 0, and reading back through
        // double can change the last digits.
        numeric.Value = (decimal)value.Value;
        numeric.Enabled = value.IsEnabled;
        numeric.Visible = value.IsVisible;
        numeric.ReadOnly = value.IsReadOnly;
        value.ValueChanged += newValue => numeric.Value = (decimal)newValue;
        value.EnabledChanged += enabled => numeric.Enabled = enabled;
        value.VisibleChanged += visible => numeric.Visible = visible;
        value.ReadOnlyChanged += readOnly => numeric.ReadOnly = readOnly;
        value.FocusRequested += numeric.Focus2;
        numeric.ValueChanged += sender => value.Value = (double)sender.Value;
    }
}
