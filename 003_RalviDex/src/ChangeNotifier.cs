/// <summary>
/// Holds a text value and two flags, and tells subscribers whenever one of them is set, through
/// four delegate fields. Each setter stores its value first and then invokes the matching delegate
/// with the stored value, so a handler that reads the getter sees the new state. Handlers are
/// attached and detached through Add/Remove pairs, which update the delegate fields with a
/// lock-free compare-and-swap loop. Reset changes no value: it runs the toggled handlers and then
/// the optional action given at construction.
/// </summary>
internal class ChangeNotifier : IToggleControl {
    private SimpleEventHandler toggled;
    private FirstFlagChangedHandler selectionChanged;
    private SecondFlagChangedHandler validated;
    private TextChangedHandler edited;
    private bool isChecked;
    /// <summary>
    /// Optional callback fixed at construction; the parameterless constructor leaves it null, and
    /// Reset then only raises toggled.
    /// </summary>
    private readonly ActionHandler resetAction;
    private bool isSelected;
    private string text;
    /// <summary>
    /// Both flags start true and the text starts empty, so getters called before any setter return
    /// true, true and an empty string.
    /// </summary>
    public ChangeNotifier() {
        resetAction = null;
        isChecked = true;
        isSelected = true;
        text = string.Empty;
    }

    public ChangeNotifier(ActionHandler resetAction) {
        this.resetAction = resetAction;
        isChecked = true;
        isSelected = true;
        text = string.Empty;
    }

    /// <summary>
    /// Order matters to callers: toggled subscribers run before resetAction. Neither flag nor the
    /// text is changed here.
    /// </summary>
    public void Reset() {
        if (toggled != null) {
            toggled.Invoke();
        }
        if (resetAction != null) {
            resetAction.Invoke();
        }
    }

    public string Text() {
        return text;
    }

    /// <summary>
    /// Raises edited on every call, even when the value equals the stored one; a null value is
    /// stored and passed on as is.
    /// </summary>
    public void SetText(string value) {
        text = value;
        if (edited != null) {
            edited.Invoke(text);
        }
    }

    public bool IsChecked() {
        return isChecked;
    }

    /// <summary>
    /// Changes to isChecked are reported through selectionChanged, so subscribers to that delegate
    /// receive the checked flag.
    /// </summary>
    public void SetChecked(bool value) {
        isChecked = value;
        if (selectionChanged != null) {
            selectionChanged.Invoke(isChecked);
        }
    }

    public bool IsSelected() {
        return isSelected;
    }

    /// <summary>
    /// Likewise, changes to isSelected go to validated subscribers with the new selected value.
    /// </summary>
    public void SetSelected(bool value) {
        isSelected = value;
        if (validated != null) {
            validated.Invoke(isSelected);
        }
    }

    /// <summary>
    /// Combines the handler with a snapshot of toggled and publishes the result only if toggled
    /// still equals that snapshot. If another thread changed it in the meantime, CompareExchange
    /// returns the newer list and the loop retries with it, so no concurrent add or remove is lost.
    /// Adding the same handler twice makes it run twice.
    /// </summary>
    public void AddToggled(SimpleEventHandler handler) {
        SimpleEventHandler current = toggled;
        SimpleEventHandler expected;
        do {
            expected = current;
            SimpleEventHandler updated = (SimpleEventHandler) System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref toggled, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    /// <summary>
    /// Same loop using Delegate.Remove, which drops the last matching occurrence. A handler that is
    /// not present leaves the list unchanged, and removing the only handler sets the field back to
    /// null.
    /// </summary>
    public void RemoveToggled(SimpleEventHandler handler) {
        SimpleEventHandler current = toggled;
        SimpleEventHandler expected;
        do {
            expected = current;
            SimpleEventHandler updated = (SimpleEventHandler) System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref toggled, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    /// <summary>
    /// The remaining Add/Remove pairs repeat this compare-and-swap loop for selectionChanged,
    /// validated and edited.
    /// </summary>
    public void AddSelectionChanged(FirstFlagChangedHandler handler) {
        FirstFlagChangedHandler current = selectionChanged;
        FirstFlagChangedHandler expected;
        do {
            expected = current;
            FirstFlagChangedHandler updated = (FirstFlagChangedHandler) System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref selectionChanged, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    public void RemoveSelectionChanged(FirstFlagChangedHandler handler) {
        FirstFlagChangedHandler current = selectionChanged;
        FirstFlagChangedHandler expected;
        do {
            expected = current;
            FirstFlagChangedHandler updated = (FirstFlagChangedHandler) System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref selectionChanged, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    public void AddValidated(SecondFlagChangedHandler handler) {
        SecondFlagChangedHandler current = validated;
        SecondFlagChangedHandler expected;
        do {
            expected = current;
            SecondFlagChangedHandler updated = (SecondFlagChangedHandler) System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref validated, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    public void RemoveValidated(SecondFlagChangedHandler handler) {
        SecondFlagChangedHandler current = validated;
        SecondFlagChangedHandler expected;
        do {
            expected = current;
            SecondFlagChangedHandler updated = (SecondFlagChangedHandler) System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref validated, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    public void AddEdited(TextChangedHandler handler) {
        TextChangedHandler current = edited;
        TextChangedHandler expected;
        do {
            expected = current;
            TextChangedHandler updated = (TextChangedHandler) System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref edited, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    public void RemoveEdited(TextChangedHandler handler) {
        TextChangedHandler current = edited;
        TextChangedHandler expected;
        do {
            expected = current;
            TextChangedHandler updated = (TextChangedHandler) System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref edited, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }
}
