// Stand-in for DevExpress (DevExpress.XtraEditors editors and buttons), written from the callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class BaseButton : BaseStyleControl, IButtonControl
	{
		protected readonly Button button = new Button { Dock = DockStyle.Fill, UseVisualStyleBackColor = true };
		object imageList; int imageIndex = -1;
		public BaseButton()
		{
			BorderStyle = BorderStyles.NoBorder;
			SetStyle(ControlStyles.Selectable, false);
			Controls.Add(button);
			button.Click += (s, e) => OnInnerClick();
			button.MouseDown += (s, e) => OnMouseDown(e);
			button.MouseUp += (s, e) => OnMouseUp(e);
			Forward(button, this, OnKeyDown, OnKeyUp, OnKeyPress);
			ImageOptions.Owner = this;
		}
		protected virtual void OnInnerClick() => PerformClick();
		public DialogResult DialogResult { get; set; }
		public override string Text { get => button?.Text ?? base.Text; set { base.Text = value; if (button != null) button.Text = value; } }
		public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
		public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
		public object ImageList { get => imageList; set { imageList = value; UpdateImage(); } }
		public int ImageIndex { get => imageIndex; set { imageIndex = value; UpdateImage(); } }
		public ImageLocation ImageLocation { get => ImageOptions.Location; set => ImageOptions.Location = value; }
		public bool AllowFocus { get => button.TabStop; set => button.TabStop = value; }
		public bool AutoWidthInLayoutControl { get; set; }
		public bool AllowHtmlDraw { get; set; }
		public PaintStyles PaintStyle { get; set; }
		internal void UpdateImage()
		{
			button.Image = ImageOptions.Image ?? ImageCollection.Get(imageList, imageIndex);
			var loc = ImageOptions.Location;
			button.ImageAlign = loc == ImageLocation.MiddleCenter || loc == ImageLocation.TopCenter ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
			button.TextImageRelation = button.Image == null ? TextImageRelation.Overlay : loc == ImageLocation.TopCenter ? TextImageRelation.ImageAboveText : loc == ImageLocation.MiddleCenter && string.IsNullOrEmpty(Text) ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
		}
		public new bool Focus() => button.Focus();
		public new bool Focused => button.Focused;
		public void NotifyDefault(bool value) => button.NotifyDefault(value);
		public void PerformClick()
		{
			if (!Enabled) return;
			if (DialogResult != DialogResult.None) { var f = FindForm(); if (f != null) f.DialogResult = DialogResult; }
			OnClick(EventArgs.Empty);
		}
	}
	public enum PaintStyles { Default, Light }

	public class SimpleButtonImageOptions : ImageCollectionImageOptions
	{
		Image image; ImageLocation location;
		internal BaseButton Owner;
		public new Image Image { get => image; set { image = value; Owner?.UpdateImage(); } }
		public ImageLocation Location { get => location; set { location = value; Owner?.UpdateImage(); } }
		public ImageAlignToText ImageToTextAlignment { get; set; }
		public int ImageToTextIndent { get; set; }
	}

	public class SimpleButton : BaseButton { }

	public class CheckButton : SimpleButton
	{
		bool isChecked;
		public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; button.FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; CheckedChanged?.Invoke(this, EventArgs.Empty); } }
		public int GroupIndex { get; set; }
		public event EventHandler CheckedChanged;
		protected override void OnInnerClick() { Checked = !Checked; base.OnInnerClick(); }
	}

	// A button that opens its drop-down menu (a PopupMenu) below itself.
	public class DropDownButton : SimpleButton
	{
		public object DropDownControl { get; set; }
		public object MenuManager { get; set; }
		public bool ActAsDropDown { get; set; }
		public DropDownArrowStyle DropDownArrowStyle { get; set; }
		public event EventHandler ArrowButtonClick;
		public override string Text { get => base.Text; set => base.Text = value; }
		protected override void OnInnerClick()
		{
			if (DropDownControl is DevExpress.XtraBars.PopupMenu menu && (ActAsDropDown || button.PointToClient(Cursor.Position).X > Width - 20))
			{ ArrowButtonClick?.Invoke(this, EventArgs.Empty); menu.ShowPopup(PointToScreen(new Point(0, Height))); }
			else base.OnInnerClick();
		}
		protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); }
		protected override void OnCreateControl() { base.OnCreateControl(); button.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, "▾", Font, new Rectangle(Width - 18, 0, 16, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter); }
	}
	public enum DropDownArrowStyle { Default, SplitButton, Show, Hide }

	// Base of the editors: holds Properties (a RepositoryItem) and EditValue, hosts a Windows Forms control.
	public class BaseEdit : BaseControl
	{
		readonly RepositoryItem properties; object editValue; protected bool syncing;
		string errorText; static ErrorProvider errors;
		public BaseEdit()
		{
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			properties = CreateRepositoryItem();
			properties.OwnerEdit = this;
			properties.Changed += ApplyProperties;
		}
		protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
		public RepositoryItem Properties => properties;
		protected virtual Control FocusTarget => Controls.Count > 0 ? Controls[0] : null;
		protected void Host(Control inner)
		{
			Controls.Add(inner);
			Forward(inner, this, OnKeyDown, OnKeyUp, OnKeyPress);
			inner.KeyDown += (s, e) => { if (!e.Handled) properties.RaiseKeyDown(this, e); };
			inner.KeyPress += (s, e) => { if (!e.Handled) properties.RaiseKeyPress(this, e); };
			inner.MouseDown += (s, e) => OnMouseDown(Translate(inner, e));
			inner.MouseUp += (s, e) => OnMouseUp(Translate(inner, e));
			inner.MouseMove += (s, e) => OnMouseMove(Translate(inner, e));
			inner.Click += (s, e) => { OnClick(e); properties.RaiseClick(this, e); };
			inner.DoubleClick += (s, e) => OnDoubleClick(e);
			inner.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(inner, e));
		}
		MouseEventArgs Translate(Control inner, MouseEventArgs e) { var p = PointToClient(inner.PointToScreen(e.Location)); return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta); }
		protected virtual void ApplyProperties()
		{
			Properties.Appearance.ApplyTo(this);
		}
		public override void EndInit() { ApplyProperties(); }
		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;
		public event CustomDisplayTextEventHandler CustomDisplayText { add => properties.CustomDisplayText += value; remove => properties.CustomDisplayText -= value; }
		public event EventHandler Modified;
		public virtual object EditValue { get => editValue; set => ChangeValue(value, true); }
		public object OldEditValue { get; private set; }
		public bool IsModified { get; set; }
		public virtual bool ReadOnly { get => properties.ReadOnly; set => properties.ReadOnly = value; }
		public bool EnterMoveNextControl { get; set; }
		public object MenuManager { get; set; }
		public bool InplaceType { get; set; }
		public virtual string EditorTypeName => GetType().Name;
		public AppearanceObject BackgroundAppearance => properties.Appearance;
		public string ErrorText
		{
			get => errorText;
			set { errorText = value; errors ??= new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink }; errors.SetError(this, value ?? ""); }
		}
		public ErrorType ErrorIconType { get; set; }
		// Changes the value; fromInner = false pushes it to the hosted control.
		protected bool ChangeValue(object value, bool push)
		{
			if (Equals(value, editValue)) { if (push) ShowValue(); return true; }
			var e = new ChangingEventArgs(editValue, value);
			EditValueChanging?.Invoke(this, e);
			properties.RaiseEditValueChanging(this, e);
			if (e.Cancel) { ShowValue(); return false; }
			OldEditValue = editValue;
			editValue = e.NewValue;
			if (push) ShowValue();
			if (!push) { IsModified = true; Modified?.Invoke(this, EventArgs.Empty); }
			OnEditValueChanged();
			return true;
		}
		protected virtual void ShowValue() { }
		protected virtual void OnEditValueChanged()
		{
			EditValueChanged?.Invoke(this, EventArgs.Empty);
			properties.RaiseEditValueChanged(this);
		}
		public string DisplayText => properties.GetDisplayText(editValue);
		public virtual bool DoValidate() { var e = new CancelEventArgs(); OnValidating(e); if (e.Cancel) return false; OnValidated(EventArgs.Empty); return true; }
		public virtual void Reset() => EditValue = null;
		public virtual void SelectAll() { }
		public void SendKey(object message, KeyEventArgs e) { }
		public new bool Focus() { var t = FocusTarget; return t != null ? t.Focus() : base.Focus(); }
		public new bool Focused => FocusTarget?.Focused ?? false;
		public void ShowToolTip() { }
	}
	public enum ErrorType { None, Default, Information, Warning, Critical, User1 }

	// Text box editor; EditValue is the text (or a value shown through its display text).
	public class TextEdit : BaseEdit
	{
		protected readonly TextBox textBox;
		public TextEdit()
		{
			textBox = CreateTextBox();
			textBox.Dock = DockStyle.Fill;
			textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Host(textBox);
			textBox.TextChanged += (s, e) => { if (syncing) return; ChangeValue(textBox.Text, false); OnTextChanged(EventArgs.Empty); };
			textBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && EnterMoveNextControl) { SelectNextControl(this, true, true, true, true); e.Handled = true; } };
			ApplyProperties();
		}
		protected virtual TextBox CreateTextBox() => new TextBox();
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
		public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
		public TextBox MaskBox => textBox;
		protected override Control FocusTarget => textBox;
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (textBox == null) return;
			var p = Properties;
			textBox.ReadOnly = p.ReadOnly || TextEditorDisabled;
			textBox.PasswordChar = p.PasswordChar;
			textBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
			textBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
			textBox.CharacterCasing = p.CharacterCasing;
			var h = p.Appearance.TextOptions.HAlignment;
			textBox.TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
			if (!p.Appearance.BackColor.IsEmpty) textBox.BackColor = p.Appearance.BackColor;
		}
		protected virtual bool TextEditorDisabled => false;
		public override string Text
		{
			get => textBox == null ? base.Text : textBox.Text;
			set { if (textBox == null) { base.Text = value; return; } ChangeValue(value, true); }
		}
		protected override void ShowValue()
		{
			if (textBox == null) return;
			syncing = true;
			try
			{
				string text = EditValue is string s && !base.Properties.HasCustomDisplayText ? s : base.Properties.GetDisplayText(EditValue);
				if (textBox.Text != text) { textBox.Text = text; OnTextChanged(EventArgs.Empty); }
			}
			finally { syncing = false; }
		}
		public override void SelectAll() => textBox.SelectAll();
		public int SelectionStart { get => textBox.SelectionStart; set => textBox.SelectionStart = value; }
		public int SelectionLength { get => textBox.SelectionLength; set => textBox.SelectionLength = value; }
		public string SelectedText { get => textBox.SelectedText; set => textBox.SelectedText = value; }
		public void Select(int start, int length) => textBox.Select(start, length);
		public void DeselectAll() => textBox.DeselectAll();
		public void Copy() => textBox.Copy();
		public void Cut() => textBox.Cut();
		public void Paste() => textBox.Paste();
		public void Undo() => textBox.Undo();
		public void ScrollToCaret() => textBox.ScrollToCaret();
		public bool CanUndo => textBox.CanUndo;
	}

	public class MemoEdit : TextEdit
	{
		protected override TextBox CreateTextBox() => new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, WordWrap = true };
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
		public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (textBox == null) return;
			textBox.ScrollBars = Properties.ScrollBars;
			textBox.WordWrap = Properties.WordWrap;
			textBox.AcceptsTab = Properties.AcceptsTab;
			textBox.AcceptsReturn = Properties.AcceptsReturn;
		}
		public string[] Lines { get => textBox.Lines; set => textBox.Lines = value; }
	}

	// Text box with the editor buttons of Properties.Buttons beside it.
	public class ButtonEdit : TextEdit
	{
		readonly List<Button> buttons = new List<Button>();
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
		public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
		public event ButtonPressedEventHandler ButtonClick;
		public event ButtonPressedEventHandler ButtonPressed;
		protected override bool TextEditorDisabled => Properties.TextEditStyle != TextEditStyles.Standard;
		protected virtual bool ShowsButton(EditorButton b) => b.Visible;
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (textBox == null) return;
			foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
			buttons.Clear();
			foreach (var eb in Properties.Buttons)
			{
				if (!ShowsButton(eb)) continue;
				var b = new Button { Text = eb.GlyphText, Image = eb.Image ?? eb.ImageOptions.Image, Enabled = eb.Enabled, Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right, Width = eb.Width > 0 ? eb.Width : 22, TabStop = false, FlatStyle = FlatStyle.Flat, Tag = eb };
				if (b.Image != null) b.Text = "";
				b.MouseDown += (s, e) => RaiseButton(eb, true);
				b.Click += (s, e) => RaiseButton(eb, false);
				buttons.Add(b);
				Controls.Add(b);
			}
			textBox.Cursor = TextEditorDisabled ? Cursors.Default : Cursors.IBeam;
		}
		void RaiseButton(EditorButton eb, bool pressed)
		{
			var e = new ButtonPressedEventArgs(eb);
			if (pressed) { ButtonPressed?.Invoke(this, e); Properties.RaiseButtonPressed(this, e); }
			else { ButtonClick?.Invoke(this, e); Properties.RaiseButtonClick(this, e); }
		}
		public void PerformClick(EditorButton button) => RaiseButton(button, false);
	}

	public class PopupBaseEdit : ButtonEdit
	{
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
		public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
		public event CancelEventHandler QueryPopUp { add => Properties.QueryPopUp += value; remove => Properties.QueryPopUp -= value; }
		public event EventHandler Closed { add => Properties.Closed += value; remove => Properties.Closed -= value; }
		public event EventHandler CloseUp { add => Properties.CloseUp += value; remove => Properties.CloseUp -= value; }
		public event EventHandler Popup { add => Properties.Popup += value; remove => Properties.Popup -= value; }
		public virtual bool IsPopupOpen => false;
		public virtual void ShowPopup() { }
		public virtual void ClosePopup() { }
		public void CancelPopup() => ClosePopup();
	}

	public class PopupBaseAutoSearchEdit : PopupBaseEdit
	{
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBaseAutoSearchEdit();
	}

	// Drop-down list of Properties.Items, built on a ComboBox.
	public class ComboBoxEdit : PopupBaseAutoSearchEdit
	{
		readonly ComboBox combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown, IntegralHeight = false };
		int lastIndex = -1;
		public ComboBoxEdit()
		{
			textBox.Visible = false;
			Controls.Remove(textBox);
			Controls.Add(combo);
			combo.BringToFront();
			Host(combo);
			combo.TextChanged += (s, e) => { if (syncing) return; ChangeValue(combo.SelectedIndex >= 0 ? Properties.Items[combo.SelectedIndex] : combo.Text, false); OnTextChanged(EventArgs.Empty); };
			combo.SelectedIndexChanged += (s, e) =>
			{
				if (syncing) return;
				if (combo.SelectedIndex >= 0) ChangeValue(Properties.Items[combo.SelectedIndex], false);
				RaiseIndexChanged();
			};
			combo.KeyPress += (s, e) => { if (TextEditorDisabled || Properties.ReadOnly) e.Handled = true; };
			combo.KeyDown += (s, e) => { if (Properties.ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Delete)) e.Handled = true; };
			combo.MouseDown += (s, e) => { if (TextEditorDisabled && !Properties.ReadOnly && !combo.DroppedDown) BeginInvoke((Action)ShowPopup); };
			combo.DropDown += (s, e) => { if (Properties.ReadOnly || !Properties.RaiseQueryPopUp(this)) BeginInvoke((Action)(() => combo.DroppedDown = false)); else Properties.RaisePopup(this); };
			combo.DropDownClosed += (s, e) => Properties.RaiseClosed(this);
			ApplyProperties();
		}
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
		public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedValueChanged;
		protected override Control FocusTarget => combo;
		protected override bool ShowsButton(EditorButton b) => b.Visible && b.Kind != ButtonPredefines.Combo && b.Kind != ButtonPredefines.DropDown && b.Kind != ButtonPredefines.Down;
		void RaiseIndexChanged()
		{
			if (combo.SelectedIndex == lastIndex) return;
			lastIndex = combo.SelectedIndex;
			SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			SelectedValueChanged?.Invoke(this, EventArgs.Empty);
			Properties.RaiseSelectedIndexChanged(this);
		}
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (combo == null) return;
			syncing = true;
			try
			{
				var items = Properties.Items;
				bool same = combo.Items.Count == items.Count;
				for (int i = 0; same && i < items.Count; i++) same = ReferenceEquals(combo.Items[i], items[i]) || Equals(combo.Items[i], items[i]);
				if (!same)
				{
					combo.BeginUpdate();
					combo.Items.Clear();
					foreach (var i in items) combo.Items.Add(i ?? "");
					combo.EndUpdate();
				}
				combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
				combo.DropDownHeight = Math.Max(1, Properties.DropDownRows) * (combo.ItemHeight + 1) + 2;
				combo.Sorted = false;
				if (!Properties.Appearance.BackColor.IsEmpty) combo.BackColor = Properties.Appearance.BackColor;
			}
			finally { syncing = false; }
			ShowValue();
		}
		protected override void ShowValue()
		{
			if (combo == null) return;
			syncing = true;
			try
			{
				int index = EditValue == null ? -1 : Properties.Items.IndexOf(EditValue);
				if (index < 0 && EditValue != null) for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i]?.ToString(), EditValue.ToString()) && EditValue is string) { index = i; break; }
				string text = base.Properties.HasCustomDisplayText || !(EditValue is string) ? base.Properties.GetDisplayText(EditValue) : (string)EditValue;
				if (combo.SelectedIndex != index) combo.SelectedIndex = index;
				if (combo.Text != text) combo.Text = text;
			}
			finally { syncing = false; }
			OnTextChanged(EventArgs.Empty);
			RaiseIndexChanged();
		}
		public override string Text
		{
			get => combo == null ? base.Text : combo.Text;
			set { if (combo == null) base.Text = value; else ChangeValue(value, true); }
		}
		public int SelectedIndex
		{
			get => EditValue == null ? -1 : Properties.Items.IndexOf(EditValue);
			set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
		}
		public object SelectedItem { get => SelectedIndex >= 0 ? EditValue : null; set => EditValue = value; }
		public override bool IsPopupOpen => combo.DroppedDown;
		public override void ShowPopup() { if (Properties.RaiseQueryPopUp(this)) combo.DroppedDown = true; }
		public override void ClosePopup() => combo.DroppedDown = false;
		public override void SelectAll() => combo.SelectAll();
		public new int SelectionStart { get => combo.SelectionStart; set => combo.SelectionStart = value; }
		public new int SelectionLength { get => combo.SelectionLength; set => combo.SelectionLength = value; }
	}

	public class ImageComboBoxEdit : ComboBoxEdit { }
	public class MRUEdit : ComboBoxEdit { }

	// Number editor built on a NumericUpDown; MinValue = MaxValue = 0 means no limits.
	public class SpinEdit : BaseEdit
	{
		readonly NumericUpDown spin = new NumericUpDown { Dock = DockStyle.Fill };
		public SpinEdit()
		{
			Host(spin);
			spin.ValueChanged += (s, e) => { if (!syncing) { ChangeValue(spin.Value, false); OnTextChanged(EventArgs.Empty); } };
			spin.TextChanged += (s, e) => { if (!syncing) OnTextChanged(EventArgs.Empty); };
			ApplyProperties();
			base.EditValue = 0m;
		}
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
		public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
		public event EventHandler ValueChanged { add => EditValueChanged += value; remove => EditValueChanged -= value; }
		protected override Control FocusTarget => spin;
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (spin == null) return;
			var p = Properties;
			syncing = true;
			try
			{
				bool unlimited = p.MinValue == 0 && p.MaxValue == 0;
				spin.Minimum = unlimited ? -1e15m : p.MinValue;
				spin.Maximum = unlimited ? 1e15m : Math.Max(p.MinValue, p.MaxValue);
				spin.Increment = p.Increment;
				spin.DecimalPlaces = p.IsFloatValue ? Places(p.Mask.EditMask) : 0;
				spin.ReadOnly = p.ReadOnly;
				spin.InterceptArrowKeys = !p.ReadOnly;
				var h = p.Appearance.TextOptions.HAlignment;
				spin.TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
			}
			finally { syncing = false; }
			ShowValue();
		}
		static int Places(string mask)
		{
			if (!string.IsNullOrEmpty(mask) && mask.Length > 1 && "nNfF".IndexOf(mask[0]) >= 0 && int.TryParse(mask.Substring(1), out int n)) return Math.Min(n, 10);
			return 2;
		}
		public decimal Value { get => EditValue == null ? 0m : Convert.ToDecimal(EditValue); set => EditValue = value; }
		public override object EditValue { get => base.EditValue; set => ChangeValue(value == null || value is DBNull ? null : (object)Clamp(Convert.ToDecimal(value)), true); }
		decimal Clamp(decimal v) => Math.Min(spin.Maximum, Math.Max(spin.Minimum, v));
		protected override void ShowValue()
		{
			if (spin == null) return;
			syncing = true;
			try { spin.Value = Clamp(base.EditValue == null ? 0m : Convert.ToDecimal(base.EditValue)); }
			finally { syncing = false; }
		}
		public override string Text { get => spin == null ? base.Text : spin.Text; set { if (spin == null) base.Text = value; else if (decimal.TryParse(value, out var d)) Value = d; } }
		public override void SelectAll() => spin.Select(0, spin.Text.Length);
	}

	// Check box editor; CheckStyle Radio with a RadioGroupIndex acts as a radio button among its siblings.
	public class CheckEdit : BaseEdit
	{
		readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill, AutoCheck = false, UseVisualStyleBackColor = true };
		public CheckEdit()
		{
			Host(box);
			box.Click += (s, e) => Toggle();
			ApplyProperties();
			base.EditValue = false;
		}
		void Toggle()
		{
			if (Properties.ReadOnly) return;
			bool radio = Properties.CheckStyle == CheckStyles.Radio || Properties.RadioGroupIndex >= 0;
			if (radio && Checked && Properties.RadioGroupIndex >= 0) return;
			if (Properties.AllowGrayed && !radio)
				CheckState = CheckState == CheckState.Unchecked ? CheckState.Checked : CheckState == CheckState.Checked ? CheckState.Indeterminate : CheckState.Unchecked;
			else ChangeValue(Checked ? Properties.ValueUnchecked : Properties.ValueChecked, true);
		}
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
		public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;
		protected override Control FocusTarget => box;
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (box == null) return;
			box.Text = Properties.Caption;
			box.AutoCheck = false;
			var h = Properties.GlyphAlignment;
			box.CheckAlign = h == HorzAlignment.Far ? ContentAlignment.MiddleRight : h == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
			var to = Properties.Appearance.TextOptions;
			if (to.WordWrap == WordWrap.Wrap) box.AutoEllipsis = false;
		}
		public override string Text { get => Properties?.Caption ?? base.Text; set { if (Properties == null) base.Text = value; else Properties.Caption = value; } }
		public bool Checked { get => CheckState == CheckState.Checked; set => ChangeValue(value ? Properties.ValueChecked : Properties.ValueUnchecked, true); }
		public CheckState CheckState
		{
			get => Equals(EditValue, Properties.ValueChecked) || (EditValue is bool b && b) ? CheckState.Checked : EditValue == null || Equals(EditValue, Properties.ValueGrayed) && !Equals(EditValue, Properties.ValueUnchecked) ? (Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked) : CheckState.Unchecked;
			set => ChangeValue(value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed, true);
		}
		protected override void ShowValue()
		{
			if (box == null) return;
			box.CheckState = CheckState;
		}
		protected override void OnEditValueChanged()
		{
			ShowValue();
			if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
				foreach (Control c in Parent.Controls)
					if (c != this && c is CheckEdit other && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex && other.Checked) other.Checked = false;
			base.OnEditValueChanged();
			CheckedChanged?.Invoke(this, EventArgs.Empty);
			CheckStateChanged?.Invoke(this, EventArgs.Empty);
			Properties.RaiseCheckedChanged(this);
		}
	}

	public class PictureEdit : BaseEdit
	{
		readonly PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
		public PictureEdit() { Host(picture); }
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
		public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
		public Image Image { get => EditValue as Image; set => EditValue = value; }
		protected override void ShowValue() { if (picture != null) picture.Image = EditValue as Image; }
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (picture == null) return;
			var m = Properties.SizeMode;
			picture.SizeMode = m == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : m == PictureSizeMode.Clip ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Zoom;
		}
	}

	public class ProgressBarControl : BaseEdit
	{
		protected readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };
		public ProgressBarControl() { Host(bar); ApplyProperties(); base.EditValue = 0; }
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
		public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (bar == null) return;
			bar.Minimum = Properties.Minimum;
			bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
			bar.Step = Properties.Step;
			ShowValue();
		}
		public int Position { get => EditValue == null ? 0 : Convert.ToInt32(EditValue); set => EditValue = value; }
		protected override void ShowValue() { if (bar != null && !(this is MarqueeProgressBarControl)) bar.Value = Math.Min(bar.Maximum, Math.Max(bar.Minimum, Position)); }
		public void Increment(int value) => Position += value;
		public void PerformStep() => Position += Properties.Step;
	}

	public class MarqueeProgressBarControl : ProgressBarControl
	{
		public MarqueeProgressBarControl() { bar.Style = ProgressBarStyle.Marquee; }
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
		public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (bar == null) return;
			bar.MarqueeAnimationSpeed = Properties.Stopped ? 0 : Math.Max(1, Properties.MarqueeAnimationSpeed);
			bar.Style = Properties.Stopped ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
		}
	}

	// Radio buttons for Properties.Items; EditValue is the chosen item's Value.
	public class RadioGroup : BaseEdit
	{
		readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
		public RadioGroup() { Host(panel); ApplyProperties(); }
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
		public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
		public event EventHandler SelectedIndexChanged;
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (panel == null) return;
			panel.Controls.Clear();
			int columns = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, Properties.Items.Count);
			panel.FlowDirection = columns == 1 ? FlowDirection.TopDown : FlowDirection.LeftToRight;
			foreach (var item in Properties.Items)
			{
				var rb = new RadioButton { Text = item.Description, Enabled = item.Enabled, AutoSize = true, Tag = item };
				rb.CheckedChanged += (s, e) => { if (rb.Checked && !syncing) ChangeValue(item.Value, false); };
				panel.Controls.Add(rb);
			}
			ShowValue();
		}
		protected override void ShowValue()
		{
			if (panel == null) return;
			syncing = true;
			try { foreach (RadioButton rb in panel.Controls) rb.Checked = Equals(((RadioGroupItem)rb.Tag).Value, EditValue); }
			finally { syncing = false; }
		}
		protected override void OnEditValueChanged() { base.OnEditValueChanged(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); Properties.RaiseSelectedIndexChanged(this); }
		public int SelectedIndex
		{
			get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
			set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
		}
	}

	// Color picker: shows the color and opens a ColorDialog from its button.
	public class ColorEdit : ButtonEdit
	{
		public ColorEdit()
		{
			Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
			ButtonClick += (s, e) => { using (var d = new ColorDialog { Color = Color, FullOpen = true }) if (d.ShowDialog(FindForm()) == DialogResult.OK) Color = d.Color; };
			base.EditValue = Color.Empty;
		}
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();
		public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;
		protected override bool TextEditorDisabled => true;
		public Color Color { get => EditValue is Color c ? c : EditValue is int i ? Color.FromArgb(i) : Color.Empty; set => EditValue = value; }
		protected override void ShowValue()
		{
			if (textBox == null) return;
			syncing = true;
			try { var c = Color; textBox.BackColor = c.IsEmpty ? SystemColors.Window : c; textBox.ForeColor = c.GetBrightness() < 0.5f ? Color.White : Color.Black; textBox.Text = c.IsEmpty ? "" : c.IsNamedColor ? c.Name : $"{c.R}, {c.G}, {c.B}"; }
			finally { syncing = false; }
		}
	}

	// Check list built on a CheckedListBox; Items holds CheckedListBoxItem (value, description, check state).
	public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
	{
		bool syncing;
		public CheckedListBoxControl()
		{
			CheckOnClick = true;
			Items = new CheckedListBoxItemCollection(Rebuild);
			Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
			ItemCheck += (s, e) => { if (!syncing && e.Index >= 0 && e.Index < Items.Count) Items[e.Index].SetState(e.NewValue); };
		}
		public new CheckedListBoxItemCollection Items { get; }
		void Rebuild()
		{
			syncing = true;
			try
			{
				BeginUpdate();
				if (base.Items.Count != Items.Count || Enumerable.Range(0, Items.Count).Any(i => !ReferenceEquals(base.Items[i], Items[i])))
				{ base.Items.Clear(); foreach (CheckedListBoxItem i in Items) base.Items.Add(i); }
				for (int i = 0; i < Items.Count; i++) if (GetItemCheckState(i) != Items[i].CheckState) SetItemCheckState(i, Items[i].CheckState);
				EndUpdate();
			}
			finally { syncing = false; }
		}
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
		public bool HotTrackItems { get; set; }
		public bool HotTrackSelectMode { get; set; }
		public bool CheckOnClick2 { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
		public void CheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, true); }
		public void UnCheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, false); }
	}

	public class ListBoxControl : ListBox, ISupportInitialize
	{
		public ListBoxControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public bool HotTrackItems { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
