/*
 * Two-way bindings between observable settings and editor widgets. Each BindEditor overload first
 * copies the source's current value and three state flags into the target. It then subscribes to
 * the source's events so that later changes flow the same way. Except for the button overload, it
 * also subscribes to the target's value-changed event so that user edits are written back through
 * the source's SetValue. The flag pairing is the same in every overload: IsLocked and the loaded
 * handler drive SetEnabled, IsSelected and the entered handler drive SetHidden, and IsExpanded and
 * the left handler drive SetLocked.
 */
using System.Drawing;

internal static class BindingExtensions3
{
    public static void BindEditor(this TextObservable source, TextBinding target)
    {
        // The initial sync comes before any handler is attached, so the target shows the current
        // state even if the source never raises an event.
        target.SetValue(source.GetValue());
        target.SetEnabled(source.IsLocked());
        target.SetHidden(source.IsSelected());
        target.SetLocked(source.IsExpanded());
        source.AddChangedHandler(delegate(string value)
        {
            target.SetValue(value);
        });
        source.AddLoadedHandler(delegate(bool flag)
        {
            target.SetEnabled(flag);
        });
        source.AddEnteredHandler(delegate(bool flag)
        {
            target.SetHidden(flag);
        });
        source.AddLeftHandler(delegate(bool flag)
        {
            target.SetLocked(flag);
        });
        // The focus event resets the target, and the source's plain AddHandler event selects all
        // of the target's text.
        source.AddFocusHandler(target.Reset);
        source.AddHandler(target.SelectAll);
        // Write-back path: when the editor's value changes, the new text is pushed into the
        // source.
        target.AddValueChanged(delegate(IValueHolder4<string> holder)
        {
            source.SetValue(holder.GetValue());
        });
    }

    public static void BindEditor(this ObservableValues source, IFieldList target)
    {
        target.SetValue(source.GetValue());
        target.SetEnabled(source.IsLocked());
        target.SetHidden(source.IsSelected());
        target.SetLocked(source.IsExpanded());
        // Unlike the text overload, this one also fills the target's item list from the source's
        // values.
        target.SetItems(source.GetValues());
        source.AddChangedHandler(delegate(string value)
        {
            target.SetValue(value);
        });
        source.AddLoadedHandler(delegate(bool flag)
        {
            target.SetEnabled(flag);
        });
        source.AddEnteredHandler(delegate(bool flag)
        {
            target.SetHidden(flag);
        });
        source.AddLeftHandler(delegate(bool flag)
        {
            target.SetLocked(flag);
        });
        source.AddFocusHandler(target.Reset);
        // Any change to the source's value collection rebuilds the whole item list by calling
        // GetValues again, rather than applying the change piece by piece.
        source.AddChangeHandler(delegate
        {
            target.SetItems(source.GetValues());
        });
        source.AddHandler(target.SelectAll);
        target.AddValueChanged(delegate(IValueHolder4<string> holder)
        {
            source.SetValue(holder.GetValue());
        });
    }

    /// <summary>
    /// One-way binding: the source text becomes the target's name, and no value-changed handler is
    /// attached, so nothing on the target is written back.
    /// </summary>
    public static void BindEditor(this TextObservable source, ButtonSet target)
    {
        target.SetName(source.GetValue());
        target.SetEnabled(source.IsLocked());
        target.SetHidden(source.IsSelected());
        target.SetLocked(source.IsExpanded());
        source.AddChangedHandler(delegate(string value)
        {
            target.SetName(value);
        });
        source.AddLoadedHandler(delegate(bool flag)
        {
            target.SetEnabled(flag);
        });
        source.AddEnteredHandler(delegate(bool flag)
        {
            target.SetHidden(flag);
        });
        source.AddLeftHandler(delegate(bool flag)
        {
            target.SetLocked(flag);
        });
        source.AddFocusHandler(target.Reset);
    }

    /// <summary>
    /// Same pattern as the text overload but with bool values, and with no select-all hookup.
    /// </summary>
    public static void BindEditor(this BoolSetting source, CheckBinding target)
    {
        target.SetValue(source.GetValue());
        target.SetEnabled(source.IsLocked());
        target.SetHidden(source.IsSelected());
        target.SetLocked(source.IsExpanded());
        source.AddChangedHandler(delegate(bool value)
        {
            target.SetValue(value);
        });
        source.AddLoadedHandler(delegate(bool flag)
        {
            target.SetEnabled(flag);
        });
        source.AddEnteredHandler(delegate(bool flag)
        {
            target.SetHidden(flag);
        });
        source.AddLeftHandler(delegate(bool flag)
        {
            target.SetLocked(flag);
        });
        source.AddFocusHandler(target.Reset);
        target.AddValueChanged(delegate(IValueHolder4<bool> holder)
        {
            source.SetValue(holder.GetValue());
        });
    }

    /// <summary>
    /// The spin editor works in decimal while the source holds an int, so values widen on the way
    /// in and are cast back on the way out.
    /// </summary>
    public static void BindEditor(this IntegerValue source, SpinBinding target)
    {
        target.SetValue(source.GetValue());
        target.SetEnabled(source.IsLocked());
        target.SetHidden(source.IsSelected());
        target.SetLocked(source.IsExpanded());
        source.AddChangedHandler(delegate(int value)
        {
            target.SetValue(value);
        });
        source.AddLoadedHandler(delegate(bool flag)
        {
            target.SetEnabled(flag);
        });
        source.AddEnteredHandler(delegate(bool flag)
        {
            target.SetHidden(flag);
        });
        source.AddLeftHandler(delegate(bool flag)
        {
            target.SetLocked(flag);
        });
        source.AddFocusHandler(target.Reset);
        target.AddValueChanged(delegate(IValueHolder4<decimal> holder)
        {
            // The decimal-to-int cast truncates toward zero, so 4.9 becomes 4 and -4.9 becomes -4;
            // a value outside the int range throws OverflowException.
            source.SetValue((int)holder.GetValue());
        });
    }

    public static void BindEditor(this ColorProperty source, ColorEditorModel target)
    {
        target.SetValue(source.GetValue());
        target.SetEnabled(source.IsLocked());
        target.SetHidden(source.IsSelected());
        target.SetLocked(source.IsExpanded());
        source.AddChangedHandler(delegate(Color value)
        {
            target.SetValue(value);
        });
        source.AddLoadedHandler(delegate(bool flag)
        {
            target.SetEnabled(flag);
        });
        source.AddEnteredHandler(delegate(bool flag)
        {
            target.SetHidden(flag);
        });
        source.AddLeftHandler(delegate(bool flag)
        {
            target.SetLocked(flag);
        });
        source.AddFocusHandler(target.Reset);
        target.AddValueChanged(delegate(IValueHolder4<Color> holder)
        {
            source.SetValue(holder.GetValue());
        });
    }

    /// <summary>
    /// The double source shares the decimal spin editor; the cast to decimal throws
    /// OverflowException for NaN, infinity or a magnitude beyond decimal's range.
    /// </summary>
    public static void BindEditor(this DoubleSetting source, SpinBinding target)
    {
        target.SetValue((decimal)source.GetValue());
        target.SetEnabled(source.IsLocked());
        target.SetHidden(source.IsSelected());
        target.SetLocked(source.IsExpanded());
        source.AddChangedHandler(delegate(double value)
        {
            target.SetValue((decimal)value);
        });
        source.AddLoadedHandler(delegate(bool flag)
        {
            target.SetEnabled(flag);
        });
        source.AddEnteredHandler(delegate(bool flag)
        {
            target.SetHidden(flag);
        });
        source.AddLeftHandler(delegate(bool flag)
        {
            target.SetLocked(flag);
        });
        source.AddFocusHandler(target.Reset);
        target.AddValueChanged(delegate(IValueHolder4<decimal> holder)
        {
            // Converting back to double can lose decimal digits that a double cannot represent
            // exactly.
            source.SetValue((double)holder.GetValue());
        });
    }
}
