/*
 * Wraps DevExpress bar items, DevExpress editors and plain WinForms controls in adapter classes,
 * so callers can drive them through shared interfaces instead of the control types themselves.
 * Every adapter maps Text, Enabled, Visible and ReadOnly onto its wrapped item and raises
 * StateChanged only when Visible is assigned. Value-holding adapters cast the item's EditValue to
 * T and forward the item's EditValueChanged as ValueChanged, except while their own Value setter
 * is running. Click-style adapters route a click into Focus, which runs the cancelable edit-text
 * handlers first and then the validated handlers. Handler lists are updated with compare-and-swap
 * loops instead of locks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

/// <summary>
/// Presents a plain BarItem as a text edit: the caption is Text, the hint is the edit text, and a
/// click runs the Focus handler chain.
/// </summary>
public class BarItemAdapter : IObservable, ITextEdit {
    private NotifiedHandler stateChanged;
    private CancelableClickHandler editTextChangedHandlers;
    private ActionHandler2 editValidatedHandlers;
    private readonly BarItem barItem;
    /// <summary>
    /// When true, Enabled also drives Visibility, so a disabled item is hidden rather than shown
    /// greyed out.
    /// </summary>
    private readonly bool hideWhenDisabled;

    public BarItemAdapter(BarItem barItem, bool hideWhenDisabled = false) {
        if (barItem == null) {
            throw new ArgumentNullException("barItem");
        }
        this.barItem = barItem;
        this.hideWhenDisabled = hideWhenDisabled;
        // Hooks the click for the adapter's whole life; the subscription is never removed, so the
        // bar item keeps this adapter reachable.
        this.barItem.ItemClick += OnItemClick;
    }

    private void OnItemClick(object sender, ItemClickEventArgs e) {
        Focus();
    }

    public string Text {
        get {
            return this.barItem.Caption;
        }
        set {
            this.barItem.Caption = value;
        }
    }
    public bool Enabled {
        get {
            return this.barItem.Enabled;
        }
        set {
            this.barItem.Enabled = value;
            // Hiding through Enabled does not raise StateChanged; only the Visible setter notifies
            // listeners, so observers may miss this visibility change.
            if (this.hideWhenDisabled) {
                this.barItem.Visibility = (value ? BarItemVisibility.Always : BarItemVisibility.Never);
            }
        }
    }
    public bool Visible {
        get {
            // Any visibility other than Always reads as hidden, so an item set to
            // OnlyInCustomizing or OnlyInRuntime reports false.
            return (this.barItem.Visibility == BarItemVisibility.Always);
        }
        set {
            this.barItem.Visibility = (value ? BarItemVisibility.Always : BarItemVisibility.Never);
            // Raised after every assignment, even when the value is the same as before.
            if (this.stateChanged != null) {
                this.stateChanged(this);
            }
        }
    }
    /// <summary>
    /// A bar item has no read-only state here: reads always give false and writes are ignored.
    /// </summary>
    public bool ReadOnly {
        get {
            return false;
        }
        set {
        }
    }
    public event NotifiedHandler StateChanged {
        add {
            // Lock-free subscribe: combine against a snapshot and retry if another thread swapped
            // the field in between; without the loop a concurrent add could be lost.
            NotifiedHandler current = this.stateChanged;
            NotifiedHandler expected;
            do {
                expected = current;
                NotifiedHandler updated = (NotifiedHandler) Delegate.Combine(expected, value);
                current = Interlocked.CompareExchange<NotifiedHandler>(ref this.stateChanged, updated, expected);
            }
            while (current != expected);
        }
        remove {
            NotifiedHandler current = this.stateChanged;
            NotifiedHandler expected;
            do {
                expected = current;
                NotifiedHandler updated = (NotifiedHandler) Delegate.Remove(expected, value);
                current = Interlocked.CompareExchange<NotifiedHandler>(ref this.stateChanged, updated, expected);
            }
            while (current != expected);
        }
    }
    /// <summary>
    /// Deliberately empty; moving keyboard focus has no meaning for a bar item, unlike
    /// ControlAdapter.Focus2.
    /// </summary>
    public void Focus2() {
    }

    /// <summary>
    /// Runs the two handler lists in order. Each edit-text handler may set cancel; if any does,
    /// validation is skipped. Example: two handlers, the first leaves cancel false and the second
    /// sets it true, so editValidatedHandlers never runs.
    /// </summary>
    public void Focus() {
        if (this.editTextChangedHandlers != null) {
            bool cancel = false;
            // The same cancel variable is passed by reference through every handler in the list,
            // so a later handler can clear a flag an earlier one set; only the final value counts.
            this.editTextChangedHandlers(this, ref cancel);
            if (cancel) {
                return;
            }
        }
        if (this.editValidatedHandlers != null) {
            this.editValidatedHandlers(this);
        }
    }
    /// <summary>
    /// The edit text lives in the bar item's Hint (tooltip), not in its Caption, which is already
    /// used for Text.
    /// </summary>
    [SpecialName]
    public string GetEditText() {
        return this.barItem.Hint;
    }
    [SpecialName]
    public void SetEditText(string value) {
        this.barItem.Hint = value;
    }
    [SpecialName]
    public void AddEditTextChangedHandler(CancelableClickHandler value) {
        // Same compare-and-swap pattern as the StateChanged accessors, applied to the cancelable
        // list.
        CancelableClickHandler current = this.editTextChangedHandlers;
        CancelableClickHandler expected;
        do {
            expected = current;
            CancelableClickHandler updated = (CancelableClickHandler) Delegate.Combine(expected, value);
            current = Interlocked.CompareExchange<CancelableClickHandler>(ref this.editTextChangedHandlers, updated, expected);
        }
        while (current != expected);
    }
    [SpecialName]
    public void RemoveEditTextChangedHandler(CancelableClickHandler value) {
        CancelableClickHandler current = this.editTextChangedHandlers;
        CancelableClickHandler expected;
        do {
            expected = current;
            CancelableClickHandler updated = (CancelableClickHandler) Delegate.Remove(expected, value);
            current = Interlocked.CompareExchange<CancelableClickHandler>(ref this.editTextChangedHandlers, updated, expected);
        }
        while (current != expected);
    }
    [SpecialName]
    public void AddEditValidatedHandler(ActionHandler2 value) {
        ActionHandler2 current = this.editValidatedHandlers;
        ActionHandler2 expected;
        do {
            expected = current;
            ActionHandler2 updated = (ActionHandler2) Delegate.Combine(expected, value);
            current = Interlocked.CompareExchange<ActionHandler2>(ref this.editValidatedHandlers, updated, expected);
        }
        while (current != expected);
    }
    [SpecialName]
    public void RemoveEditValidatedHandler(ActionHandler2 value) {
        ActionHandler2 current = this.editValidatedHandlers;
        ActionHandler2 expected;
        do {
            expected = current;
            ActionHandler2 updated = (ActionHandler2) Delegate.Remove(expected, value);
            current = Interlocked.CompareExchange<ActionHandler2>(ref this.editValidatedHandlers, updated, expected);
        }
        while (current != expected);
    }
}

/// <summary>
/// Bar edit item adapter whose in-place editor must be a combo box; the value is the selected
/// string.
/// </summary>
public class ComboBoxBarEditItemAdapter : BarEditItemAdapter<string>, IValueHolder<string>, IEditorBinding, IObservable, IComboEdit {
    public ComboBoxBarEditItemAdapter(BarEditItem barEditItem) : base(barEditItem) {
        // The base constructor runs first, so a null item fails there with ArgumentNullException
        // before this type check is reached.
        if (!(barEditItem.Edit is RepositoryItemComboBox)) {
            throw new ApplicationException("barItem should be RepositoryItemComboBox class!");
        }
    }
    /// <summary>
    /// Replaces the whole item list. BeginUpdate/EndUpdate batch the changes into one refresh, and
    /// finally ensures EndUpdate runs even if the enumeration throws. If items is null or throws
    /// partway, the list is already cleared and stays empty or partly filled.
    /// </summary>
    public void SetComboItems(IEnumerable<string> items) {
        RepositoryItemComboBox comboBox;
        comboBox = (RepositoryItemComboBox) this.GetEditItem().Edit;
        comboBox.Items.BeginUpdate();
        
        try {
            comboBox.Items.Clear();
            foreach (string item in items) {
                comboBox.Items.Add(item);
            }
        }
        finally {            
            comboBox.Items.EndUpdate();
        }
                
    }
}
/// <summary>
/// Shared base for adapters around a BarEditItem: caption as Text, hint through get_Hint/set_Hint,
/// and EditValue as a typed Value with change notification.
/// </summary>
public abstract class BarEditItemAdapter<T> : IValueHolder<T>, IObservable {
    private NotifiedHandler stateChanged;
    private ValueChangedHandler6<T> valueChanged;
    private readonly BarEditItem barEditItem;
    /// <summary>
    /// Counter rather than a bool, so nested Value assignments are handled correctly: notifications
    /// resume only when every setter has finished and the count returns to zero.
    /// </summary>
    private int suppressNotifications;
    
    protected BarEditItemAdapter(BarEditItem barEditItem) {
        if (barEditItem == null) {
            throw new ArgumentNullException("barItem");
        }
        this.barEditItem = barEditItem;
        this.barEditItem.EditValueChanged += OnEditValueChanged;
    }
    
    /// <summary>
    /// Forwards user-driven changes only. A change raised while Value is being set by code is
    /// swallowed, so listeners are not told about their own writes.
    /// </summary>
    private void OnEditValueChanged(object sender, EventArgs e) {
        if ((suppressNotifications == 0) && (this.valueChanged != null)) {
            this.valueChanged(this);
        }
    }
    public void Focus2() {
    }
    [SpecialName]
    public string get_Hint() {
        // Hint is exposed through explicit accessor methods rather than as a property.
        return this.barEditItem.Hint;
    }
    
    [SpecialName]
    public void set_Hint(string value) {
        this.barEditItem.Hint = value;
    }
    public string Text {
        get {
            return this.barEditItem.Caption;
        }
        set {
            this.barEditItem.Caption = value;
        }
    }
    
    public bool Enabled {
        get {
            return this.barEditItem.Enabled;
        }
        set {
            this.barEditItem.Enabled = value;
        }
    }
    
    public bool Visible {
        get {
            // Only Always reads as visible, as in the other bar adapters.
            return (this.barEditItem.Visibility == BarItemVisibility.Always);
        }
        set {
            this.barEditItem.Visibility = (value ? BarItemVisibility.Always : BarItemVisibility.Never);
            if (this.stateChanged != null) {
                this.stateChanged(this);
            }
        }
    }
    
    public bool ReadOnly {
        get {
            // Read-only state belongs to the repository item, so it is shared by every place that
            // uses the same repository item.
            return this.barEditItem.Edit.ReadOnly;
        }
        set {
            this.barEditItem.Edit.ReadOnly = value;
        }
    }
    
    public event NotifiedHandler StateChanged {
        add {
            NotifiedHandler current = this.stateChanged;
            NotifiedHandler expected;
            do {
                expected = current;
                NotifiedHandler updated = (NotifiedHandler) Delegate.Combine(expected, value);
                current = Interlocked.CompareExchange<NotifiedHandler>(ref this.stateChanged, updated, expected);
            }
            while (current != expected);
        }
        remove {
            NotifiedHandler current = this.stateChanged;
            NotifiedHandler expected;
            do {
                expected = current;
                NotifiedHandler updated = (NotifiedHandler) Delegate.Remove(expected, value);
                current = Interlocked.CompareExchange<NotifiedHandler>(ref this.stateChanged, updated, expected);
            }
            while (current != expected);
        }
    }
    public T Value {
        get {
            // Direct cast of the boxed EditValue, so the stored object must already be a T; a
            // value of another type throws InvalidCastException.
            return (T) this.barEditItem.EditValue;
        }
        set {
            // Incremented before the write and decremented in finally, so an exception from the
            // editor cannot leave notifications suppressed for good.
            this.suppressNotifications++;
            try {
                this.barEditItem.EditValue = value;
            }
            finally {
                this.suppressNotifications--;
            }
        }
    }

    [SpecialName]
    protected BarEditItem GetEditItem() {
        return this.barEditItem;
    }

    public event ValueChangedHandler6<T> ValueChanged {
        add {
            // Lock-free add, same retry pattern as StateChanged.
            ValueChangedHandler6<T> current = this.valueChanged;
            ValueChangedHandler6<T> expected;
            do {
                expected = current;
                ValueChangedHandler6<T> updated = (ValueChangedHandler6<T>) Delegate.Combine(expected, value);
                current = Interlocked.CompareExchange<ValueChangedHandler6<T>>(ref this.valueChanged, updated, expected);
            }
            while (current != expected);
        }
        remove {
            ValueChangedHandler6<T> current = this.valueChanged;
            ValueChangedHandler6<T> expected;
            do {
                expected = current;
                ValueChangedHandler6<T> updated = (ValueChangedHandler6<T>) Delegate.Remove(expected, value);
                current = Interlocked.CompareExchange<ValueChangedHandler6<T>>(ref this.valueChanged, updated, expected);
            }
            while (current != expected);
        }
    }
    

}

/// <summary>
/// Numeric bar edit adapter; the constructor only accepts a spin-edit repository item, and Value is
/// read as decimal.
/// </summary>
public class SpinBarEditItemAdapter : BarEditItemAdapter<decimal>, IValueHolder<decimal>, IObservable, INumericBinding {
    public SpinBarEditItemAdapter(BarEditItem barEditItem) : base(barEditItem) {
        if (!(barEditItem.Edit is RepositoryItemSpinEdit)) {
            throw new ApplicationException("barItem should be RepositoryItemSpinEdit class!");
        }
    }
}
/// <summary>
/// Read-only label adapter around a BarStaticItem: Text is the caption, and there is no value or
/// click chain.
/// </summary>
public class StaticBarItemAdapter : IObservable, ILabelHandle {
    private NotifiedHandler stateChanged;
    private readonly BarStaticItem barStaticItem;
    
    public StaticBarItemAdapter(BarStaticItem barStaticItem) {
        // No null check here, unlike the other adapters; a null item fails later, on first member
        // access.
        this.barStaticItem = barStaticItem;
    }
    public void Focus2() {
    }
    public string Text {
        get {
            return this.barStaticItem.Caption;
        }
        set {
            this.barStaticItem.Caption = value;
        }
    }
    
    public bool Enabled {
        get {
            return this.barStaticItem.Enabled;
        }
        set {
            this.barStaticItem.Enabled = value;
        }
    }
    
    public bool Visible {
        get {
            return (this.barStaticItem.Visibility == BarItemVisibility.Always);
        }
        set {
            this.barStaticItem.Visibility = (value ? BarItemVisibility.Always : BarItemVisibility.Never);
            if (this.stateChanged != null) {
                this.stateChanged(this);
            }
        }
    }
    
    public bool ReadOnly {
        get {
            // Static items are never editable: the getter always gives false and the setter does
            // nothing.
            return false;
        }
        set {
        }
    }
    
    public event NotifiedHandler StateChanged {
        add {
            NotifiedHandler current = this.stateChanged;
            NotifiedHandler expected;
            do {
                expected = current;
                NotifiedHandler updated = (NotifiedHandler) Delegate.Combine(expected, value);
                current = Interlocked.CompareExchange<NotifiedHandler>(ref this.stateChanged, updated, expected);
            }
            while (current != expected);
        }
        remove {
            NotifiedHandler current = this.stateChanged;
            NotifiedHandler expected;
            do {
                expected = current;
                NotifiedHandler updated = (NotifiedHandler) Delegate.Remove(expected, value);
                current = Interlocked.CompareExchange<NotifiedHandler>(ref this.stateChanged, updated, expected);
            }
            while (current != expected);
        }
    }
    
}
/// <summary>
/// String bar edit adapter whose constructor only accepts a plain text repository item.
/// </summary>
public class TextBarEditItemAdapter : BarEditItemAdapter<string>, IValueHolder<string>, IEditorBinding, IObservable {
    public TextBarEditItemAdapter(BarEditItem barEditItem) : base(barEditItem) {
        if (!(barEditItem.Edit is RepositoryItemTextEdit)) {
            throw new ApplicationException("barItem should be RepositoryItemTextEdit class!");
        }
    }
}
/// <summary>
/// String editor adapter that also reports clicks on the editor's embedded buttons.
/// </summary>
public class ButtonEditAdapter : EditorAdapter<string>, IValueHolder<string>, IEditorBinding, IObservable, IButtonEdit {
    private ButtonClickHandler buttonClick;
    
    public ButtonEditAdapter(ButtonEdit buttonEdit, LabelControl label = null) : base(buttonEdit, label) {
        // Listens on the editor's Properties, so clicks on any of the editor's buttons arrive
        // here.
        buttonEdit.Properties.ButtonClick += OnButtonClick;
    }

    private void OnButtonClick(object sender, ButtonPressedEventArgs e) {
        if (this.buttonClick != null) {
            // Only the button's position in the Buttons collection is passed on; handlers tell
            // buttons apart by index. For example, the second button reports 1.
            this.buttonClick(this, e.Button.Index);
        }
    }
    [SpecialName]
    public void AddButtonClickHandler(ButtonClickHandler value) {
        ButtonClickHandler current = this.buttonClick;
        ButtonClickHandler expected;
        do {
            expected = current;
            ButtonClickHandler updated = (ButtonClickHandler) Delegate.Combine(expected, value);
            current = Interlocked.CompareExchange<ButtonClickHandler>(ref this.buttonClick, updated, expected);
        }
        while (current != expected);
    }
    [SpecialName]
    public void RemoveButtonClickHandler(ButtonClickHandler value) {
        ButtonClickHandler current = this.buttonClick;
        ButtonClickHandler expected;
        do {
            expected = current;
            ButtonClickHandler updated = (ButtonClickHandler) Delegate.Remove(expected, value);
            current = Interlocked.CompareExchange<ButtonClickHandler>(ref this.buttonClick, updated, expected);
        }
        while (current != expected);
    }
    
}
/// <summary>
/// Adds typed Value, ValueChanged and an optional caption label to ControlAdapter. Enabled and
/// Visible are applied to the label as well, so both stay in step.
/// </summary>
public abstract class EditorAdapter<T> : ControlAdapter, IValueHolder<T>, IObservable {
    private ValueChangedHandler6<T> valueChanged;
    private readonly BaseEdit editor;
    private readonly LabelControl label;
    private int suppressNotifications;
    
    protected EditorAdapter(BaseEdit editor, LabelControl label = null) : base(editor) {
        if (editor == null) {
            throw new ArgumentNullException("editor");
        }
        this.editor = editor;
        this.label = label;
        // Subscribed for the adapter's lifetime with no matching unsubscribe.
        this.editor.EditValueChanged += OnEditValueChanged;
    }

    /// <summary>
    /// Base applies the editor first, then the label follows; a null label just means there is
    /// nothing extra to update.
    /// </summary>
    protected override void ApplyEnabled(bool value) {
        base.ApplyEnabled(value);
        if (label != null) {
            label.Enabled = value;
        }
    }
    
    protected override void ApplyVisible(bool value) {
        base.ApplyVisible(value);
        if (label != null) {
            label.Visible = value;
        }
    }

    /// <summary>
    /// ReadOnly maps to the editor's Properties rather than the Control, since WinForms Control has
    /// no read-only flag.
    /// </summary>
    protected override bool QueryReadOnly() {
        return editor.Properties.ReadOnly;
    }
    protected override void ApplyReadOnly(bool value) {
        editor.Properties.ReadOnly = value;
    }

    private void OnEditValueChanged(object sender, EventArgs e) {
        // Same suppression rule as the bar adapter: changes made through the Value setter are not
        // echoed back to listeners.
        if ((suppressNotifications == 0) && (this.valueChanged != null)) {
            this.valueChanged(this);
        }
    }
    public T Value {
        get {
            // Unboxing cast; the editor's EditValue must hold exactly a T.
            return (T) this.editor.EditValue;
        }
        set {
            // Counter is raised around the write so EditValueChanged fired during it sees a
            // non-zero count; finally restores it if the editor throws.
            this.suppressNotifications++;
            try {
                this.editor.EditValue = value;
            }
            finally {
                this.suppressNotifications--;
            }
        }
    }
    public event ValueChangedHandler6<T> ValueChanged {
        add {
            // Lock-free subscribe with compare-and-swap retry.
            ValueChangedHandler6<T> current = this.valueChanged;
            ValueChangedHandler6<T> expected;
            do {
                expected = current;
                ValueChangedHandler6<T> updated = (ValueChangedHandler6<T>) Delegate.Combine(expected, value);
                current = Interlocked.CompareExchange<ValueChangedHandler6<T>>(ref this.valueChanged, updated, expected);
            }
            while (current != expected);
        }
        remove {
            ValueChangedHandler6<T> current = this.valueChanged;
            ValueChangedHandler6<T> expected;
            do {
                expected = current;
                ValueChangedHandler6<T> updated = (ValueChangedHandler6<T>) Delegate.Remove(expected, value);
                current = Interlocked.CompareExchange<ValueChangedHandler6<T>>(ref this.valueChanged, updated, expected);
            }
            while (current != expected);
        }
    }
}

/// <summary>
/// Boolean editor adapter for a check box; Value is the checked state read from EditValue.
/// </summary>
public class CheckEditAdapter : EditorAdapter<bool>, IValueHolder<bool>, IObservable, ICheckBinding {
    public CheckEditAdapter(CheckEdit checkEdit, LabelControl label = null) : base(checkEdit, label) {
    }
}
/// <summary>
/// String editor adapter for a combo box, with the same list-replacement behaviour as the bar combo
/// adapter.
/// </summary>
public class ComboBoxEditAdapter : EditorAdapter<string>, IValueHolder<string>, IEditorBinding, IObservable, IComboEdit {
    private readonly ComboBoxEdit comboBoxEdit;
    
    public ComboBoxEditAdapter(ComboBoxEdit comboBoxEdit, LabelControl label = null) : base(comboBoxEdit, label) {
        this.comboBoxEdit = comboBoxEdit;
    }
    /// <summary>
    /// Clears and refills inside BeginUpdate/EndUpdate; finally ensures the batch is always closed.
    /// A null or failing sequence leaves the list cleared or partly filled.
    /// </summary>
    public void SetComboItems(IEnumerable<string> items) {
        comboBoxEdit.Properties.Items.BeginUpdate();
        
        try {
            comboBoxEdit.Properties.Items.Clear();
            foreach (string item in items) {
                comboBoxEdit.Properties.Items.Add(item);
            }
        }
        finally {            
            comboBoxEdit.Properties.Items.EndUpdate();
        }
                
    }
}
/// <summary>
/// Template base for WinForms control adapters: the public setters call protected Apply* hooks and
/// ReadOnly asks QueryReadOnly, so derived classes decide how each state maps onto their control.
/// </summary>
public abstract class ControlAdapter : IObservable {
    private NotifiedHandler stateChanged;
    private readonly Control control;
    
    /// <summary>
    /// Derived classes supply read-only handling, because Control itself has no such state.
    /// </summary>
    protected abstract void ApplyReadOnly(bool value);
    protected abstract bool QueryReadOnly();
    protected ControlAdapter(Control control) {
        if (control == null) {
            throw new ArgumentNullException("control");
        }
        this.control = control;
    }
    protected virtual void ApplyEnabled(bool value) {
        control.Enabled = value;
    }
    protected virtual void ApplyVisible(bool value) {
        control.Visible = value;
    }
    public string Text {
        get {
            return this.control.Text;
        }
        set {
            this.control.Text = value;
        }
    }
    
    /// <summary>
    /// The getter reads the control directly while the setter goes through ApplyEnabled, so an
    /// override that changes more than the control still reports only the control's state.
    /// </summary>
    public bool Enabled {
        get {
            return this.control.Enabled;
        }
        set {
            this.ApplyEnabled(value);
        }
    }
    
    public bool Visible {
        get {
            // WinForms Visible reads false whenever a parent is hidden, so this can return false
            // right after true was assigned.
            return this.control.Visible;
        }
        set {
            this.ApplyVisible(value);
            if (this.stateChanged != null) {
                // StateChanged is raised only here, after ApplyVisible, so listeners see the new
                // visibility of the control and its label.
                stateChanged(this);
            }
        }
    }
    
    public bool ReadOnly {
        get {
            return this.QueryReadOnly();
        }
        set {
            this.ApplyReadOnly(value);
        }
    }
    
    public event NotifiedHandler StateChanged {
        add {
            NotifiedHandler current = this.stateChanged;
            NotifiedHandler expected;
            do {
                expected = current;
                NotifiedHandler updated = (NotifiedHandler) Delegate.Combine(expected, value);
                current = Interlocked.CompareExchange<NotifiedHandler>(ref this.stateChanged, updated, expected);
            }
            while (current != expected);
        }
        remove {
            NotifiedHandler current = this.stateChanged;
            NotifiedHandler expected;
            do {
                expected = current;
                NotifiedHandler updated = (NotifiedHandler) Delegate.Remove(expected, value);
                current = Interlocked.CompareExchange<NotifiedHandler>(ref this.stateChanged, updated, expected);
            }
            while (current != expected);
        }
    }
    /// <summary>
    /// Focus is requested only when CanFocus allows it, so a hidden or disabled control is skipped
    /// without error.
    /// </summary>
    public virtual void Focus2() {
        if (this.control.CanFocus) {
            this.control.Focus();
        }
    }
}
/// <summary>
/// Wraps any control purely for Text, Enabled and Visible; it never reports read-only, and setting
/// read-only does nothing.
/// </summary>
public class NonEditableControlAdapter : ControlAdapter, IObservable, ILabelHandle {
    public NonEditableControlAdapter(Control control) : base(control) {
    }
    protected override void ApplyReadOnly(bool value) {
    }
    protected override bool QueryReadOnly() {
        return false;
    }
}
/// <summary>
/// Treats a LinkLabel click as an edit action: the click goes to Focus, which runs the cancelable
/// handlers and then the validated ones.
/// </summary>
public class LinkLabelAdapter : ControlAdapter, IObservable, ITextEdit {
    private CancelableClickHandler editTextChangedHandlers;
    private ActionHandler2 editValidatedHandlers;
    private readonly LinkLabel linkLabel;
    public LinkLabelAdapter(LinkLabel linkLabel) : base(linkLabel) {
        this.linkLabel = linkLabel;
        // Uses the general Click event, not LinkClicked, so a click anywhere on the label starts
        // the chain.
        this.linkLabel.Click += OnLinkLabelClick;
    }
    
    /// <summary>
    /// Cancel flag passes through every edit-text handler; if it ends up true, the validated
    /// handlers are skipped.
    /// </summary>
    public void Focus() {
        if (this.editTextChangedHandlers != null) {
            bool cancel = false;
            this.editTextChangedHandlers(this, ref cancel);
            if (cancel) {
                return;
            }
        }
        if (this.editValidatedHandlers != null) {
            this.editValidatedHandlers(this);
        }
    }
    /// <summary>
    /// A link label cannot be made read-only: reads give false and writes are ignored.
    /// </summary>
    protected override void ApplyReadOnly(bool value) {
    }
    protected override bool QueryReadOnly() {
        return false;
    }
    
    private void OnLinkLabelClick(object sender, EventArgs e) {
        Focus();
    }
    /// <summary>
    /// A link label carries no edit text: reads always give an empty string and writes are
    /// discarded.
    /// </summary>
    [SpecialName]
    public string GetEditText() {
        return string.Empty;
    }
    [SpecialName]
    public void SetEditText(string value) {
    }
    [SpecialName]
    public void AddEditTextChangedHandler(CancelableClickHandler value) {
        // Lock-free add, same compare-and-swap retry as the other handler lists.
        CancelableClickHandler current = this.editTextChangedHandlers;
        CancelableClickHandler expected;
        do {
            expected = current;
            CancelableClickHandler updated = (CancelableClickHandler) Delegate.Combine(expected, value);
            current = Interlocked.CompareExchange<CancelableClickHandler>(ref this.editTextChangedHandlers, updated, expected);
        }
        while (current != expected);
    }
    [SpecialName]
    public void RemoveEditTextChangedHandler(CancelableClickHandler value) {
        CancelableClickHandler current = this.editTextChangedHandlers;
        CancelableClickHandler expected;
        do {
            expected = current;
            CancelableClickHandler updated = (CancelableClickHandler) Delegate.Remove(expected, value);
            current = Interlocked.CompareExchange<CancelableClickHandler>(ref this.editTextChangedHandlers, updated, expected);
        }
        while (current != expected);
    }
    [SpecialName]
    public void AddEditValidatedHandler(ActionHandler2 value) {
        ActionHandler2 current = this.editValidatedHandlers;
        ActionHandler2 expected;
        do {
            expected = current;
            ActionHandler2 updated = (ActionHandler2) Delegate.Combine(expected, value);
            current = Interlocked.CompareExchange<ActionHandler2>(ref this.editValidatedHandlers, updated, expected);
        }
        while (current != expected);
    }
    [SpecialName]
    public void RemoveEditValidatedHandler(ActionHandler2 value) {
        ActionHandler2 current = this.editValidatedHandlers;
        ActionHandler2 expected;
        do {
            expected = current;
            ActionHandler2 updated = (ActionHandler2) Delegate.Remove(expected, value);
            current = Interlocked.CompareExchange<ActionHandler2>(ref this.editValidatedHandlers, updated, expected);
        }
        while (current != expected);
    }
    

}
/// <summary>
/// Color editor adapter; Value is the boxed Color held in EditValue.
/// </summary>
public class ColorEditAdapter : EditorAdapter<Color>, IValueHolder<Color>, IObservable, IColorBinding {
    public ColorEditAdapter(ColorEdit colorEdit, LabelControl label = null) : base(colorEdit, label) {
    }
}
/// <summary>
/// Numeric editor adapter; Value is read as decimal from the spin editor's EditValue.
/// </summary>
public class SpinEditAdapter : EditorAdapter<decimal>, IValueHolder<decimal>, IObservable, INumericBinding {
    public SpinEditAdapter(SpinEdit spinEdit, LabelControl label = null) : base(spinEdit, label) {
    }
}
