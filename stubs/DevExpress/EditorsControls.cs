// Stand-in for DevExpress (DevExpress.XtraEditors.Controls, Mask, DXErrorProvider), written from the callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum ButtonPredefines { Glyph = 0, Down, Up, Left, Right, Ellipsis, Close, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, DropDown, Combo, SpinUp, SpinDown, SpinLeft, SpinRight }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum CheckStyles { Standard, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16, UserDefined, Radio, Default }
	public enum ProgressViewStyle { Solid, Broken }
	public enum ShowDropDown { SingleClick, DoubleClick, Never }

	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis) { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
			: this(kind) { Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image; Shortcut = shortcut; ToolTip = toolTip; Tag = tag; }
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
			: this(kind) { Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = imageOptions?.Image; ImageOptions = imageOptions ?? new EditorButtonImageOptions(); Shortcut = shortcut; ToolTip = toolTip; Tag = tag; }
		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; } = "";
		public int Width { get; set; } = -1;
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public bool IsLeft { get; set; }
		public Image Image { get; set; }
		public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
		public KeyShortcut Shortcut { get; set; }
		public string ToolTip { get; set; }
		public object Tag { get; set; }
		public int Index { get; internal set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		internal string GlyphText => !string.IsNullOrEmpty(Caption) ? Caption : Kind switch
		{
			ButtonPredefines.Combo or ButtonPredefines.Down or ButtonPredefines.DropDown => "▾",
			ButtonPredefines.Plus => "+", ButtonPredefines.Minus => "-", ButtonPredefines.Delete => "✕", ButtonPredefines.Close => "✕",
			ButtonPredefines.Up => "▴", ButtonPredefines.OK => "OK", ButtonPredefines.Search => "⌕", ButtonPredefines.Clear => "✕",
			_ => "…"
		};
	}

	public class EditorButtonImageOptions : ImageCollectionImageOptions
	{
		public ImageLocation Location { get; set; }
	}

	public class EditorButtonCollection : Collection<EditorButton>
	{
		internal event Action Changed;
		public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
		protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); Renumber(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Renumber(); }
		protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
		void Renumber() { for (int i = 0; i < Count; i++) this[i].Index = i; Changed?.Invoke(); }
		public int VisibleCount { get { int n = 0; foreach (var b in this) if (b.Visible) n++; return n; } }
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; }
	}
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
		public ChangingEventArgs(object oldValue, object newValue, bool cancel) : base(cancel) { OldValue = oldValue; NewValue = newValue; }
		public object OldValue { get; }
		public object NewValue { get; set; }
	}
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	public class CustomDisplayTextEventArgs : EventArgs
	{
		public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
		public object Value { get; }
		public string DisplayText { get; set; }
	}
	public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

	public class ConvertEditValueEventArgs : EventArgs
	{
		public ConvertEditValueEventArgs(object value) { Value = value; }
		public object Value { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

	public class ComboBoxItemCollection : Collection<object>
	{
		int lockCount;
		internal event Action Changed;
		public void AddRange(object[] items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
		public void AddRange(System.Collections.ICollection items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
		public void BeginUpdate() => lockCount++;
		public void EndUpdate() { if (lockCount > 0) lockCount--; Fire(); }
		void Fire() { if (lockCount == 0) Changed?.Invoke(); }
		protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Fire(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Fire(); }
		protected override void SetItem(int index, object item) { base.SetItem(index, item); Fire(); }
		protected override void ClearItems() { base.ClearItems(); Fire(); }
	}

	public class RadioGroupItem
	{
		public RadioGroupItem() { }
		public RadioGroupItem(object value, string description) { Value = value; Description = description; }
		public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
		public object Value { get; set; }
		public string Description { get; set; }
		public bool Enabled { get; set; } = true;
		public object Tag { get; set; }
	}
	public class RadioGroupItemCollection : Collection<RadioGroupItem>
	{
		internal event Action Changed;
		public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
		protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
		protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
	}

	public class CheckedListBoxItem
	{
		public CheckedListBoxItem() { }
		public CheckedListBoxItem(object value) { Value = value; }
		public CheckedListBoxItem(object value, bool isChecked) : this(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
		public CheckedListBoxItem(object value, string description) : this(value) { Description = description; }
		public CheckedListBoxItem(object value, string description, CheckState state) : this(value, description) { CheckState = state; }
		public object Value { get; set; }
		public string Description { get; set; }
		CheckState state; internal Action changed;
		public CheckState CheckState { get => state; set { state = value; changed?.Invoke(); } }
		internal void SetState(CheckState value) => state = value;
		public bool Enabled { get; set; } = true;
		public object Tag { get; set; }
		public override string ToString() => Description ?? Value?.ToString() ?? "";
	}

	public class CheckedListBoxItemCollection : System.Collections.CollectionBase
	{
		readonly Action changed; int lockCount;
		internal CheckedListBoxItemCollection(Action changed) { this.changed = changed; }
		public CheckedListBoxItem this[int index] => (CheckedListBoxItem)InnerList[index];
		public CheckedListBoxItem this[object value] { get { foreach (CheckedListBoxItem i in InnerList) if (Equals(i.Value, value)) return i; return null; } }
		public int Add(object value) => Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
		public int Add(object value, bool isChecked) => Add(new CheckedListBoxItem(value, isChecked));
		public int Add(object value, string description) => Add(new CheckedListBoxItem(value, description));
		public int Add(object value, string description, CheckState state, bool enabled) => Add(new CheckedListBoxItem(value, description, state) { Enabled = enabled });
		public int Add(CheckedListBoxItem item) { item.changed = Fire; return List.Add(item); }
		public void AddRange(object[] items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
		public void Remove(object value) { var i = this[value]; if (i != null) List.Remove(i); }
		public int IndexOf(object value) { for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value) || ReferenceEquals(this[i], value)) return i; return -1; }
		public void BeginUpdate() => lockCount++;
		public void EndUpdate() { if (lockCount > 0) lockCount--; Fire(); }
		void Fire() { if (lockCount == 0) changed(); }
		protected override void OnInsertComplete(int index, object value) => Fire();
		protected override void OnRemoveComplete(int index, object value) => Fire();
		protected override void OnClearComplete() => Fire();
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
	public enum AutoCompleteType { Default, None, Strong, Optimistic }

	public class MaskProperties
	{
		public MaskType MaskType { get; set; }
		public string EditMask { get; set; } = "";
		public bool UseMaskAsDisplayFormat { get; set; }
		public bool ShowPlaceHolders { get; set; } = true;
		public char PlaceHolder { get; set; } = '_';
		public bool IgnoreMaskBlank { get; set; } = true;
		public bool SaveLiteral { get; set; } = true;
		public bool BeepOnError { get; set; }
		public AutoCompleteType AutoComplete { get; set; }
		public System.Globalization.CultureInfo Culture { get; set; }
	}

	public class MaskSettings
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public string MaskExpression { get; set; }
		public void Set(string name, object value) => values[name] = value;
		public T Configure<T>() where T : new() => new T();
	}
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
	public enum ErrorType { None, Default, Information, Warning, Critical, User1 }

	// Shows the error next to the editor through a Windows Forms ErrorProvider.
	public class DXErrorProvider : Component
	{
		readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
		readonly Dictionary<Control, string> errors = new Dictionary<Control, string>();
		public DXErrorProvider() { }
		public DXErrorProvider(IContainer container) { container?.Add(this); }
		public ContainerControl ContainerControl { get => provider.ContainerControl; set => provider.ContainerControl = value; }
		public bool HasErrors { get { foreach (var v in errors.Values) if (!string.IsNullOrEmpty(v)) return true; return false; } }
		public void SetError(Control control, string text) => SetError(control, text, ErrorType.Default);
		public void SetError(Control control, string text, ErrorType type) { errors[control] = text; provider.SetError(control, text ?? ""); }
		public string GetError(Control control) => errors.TryGetValue(control, out var t) ? t : "";
		public void ClearErrors() { foreach (var c in errors.Keys) provider.SetError(c, ""); errors.Clear(); }
		public void SetIconAlignment(Control control, ErrorIconAlignment alignment) => provider.SetIconAlignment(control, alignment);
	}
}
