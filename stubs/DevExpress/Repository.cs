// Stand-in for DevExpress (DevExpress.XtraEditors.Repository), written from the callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors
{
	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; } = "";
		public string GetDisplayText(object value)
		{
			if (value == null) return "";
			if (!string.IsNullOrEmpty(FormatString) && value is IFormattable f) return f.ToString(FormatString.Contains("{") ? null : FormatString, null);
			return value.ToString();
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	// Editor settings shared by an editor (BaseEdit.Properties) or by cells of a tree/grid column.
	public class RepositoryItem : Component, ISupportInitialize
	{
		int lockCount;
		internal event Action Changed;
		public RepositoryItem() { Appearance.Changed += (s, e) => OnChanged(); }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
		public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
		public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public FormatInfo EditFormat { get; } = new FormatInfo();
		public string Name { get; set; }
		public object Tag { get; set; }
		public bool AutoHeight { get; set; } = true;
		public bool AllowFocused { get; set; } = true;
		public string NullText { get; set; } = "";
		public BorderStyles BorderStyle { get; set; }
		public DefaultBoolean AllowMouseWheel { get; set; }
		public bool ExportMode { get; set; }
		bool readOnly;
		public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
		public BaseEdit OwnerEdit { get; internal set; }
		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;
		public event CustomDisplayTextEventHandler CustomDisplayText;
		public event EventHandler Click;
		public event KeyEventHandler KeyDown;
		public event KeyPressEventHandler KeyPress;
		public event ConvertEditValueEventHandler ParseEditValue;
		public event ConvertEditValueEventHandler FormatEditValue;
		public virtual void BeginInit() => lockCount++;
		public virtual void EndInit() { if (lockCount > 0) lockCount--; OnChanged(); }
		public void BeginUpdate() => BeginInit();
		public void EndUpdate() => EndInit();
		protected internal void OnChanged() { if (lockCount == 0) Changed?.Invoke(); }
		public virtual string GetDisplayText(object editValue)
		{
			string text = DisplayFormat.GetDisplayText(editValue);
			var e = new CustomDisplayTextEventArgs(editValue, text);
			CustomDisplayText?.Invoke(OwnerEdit ?? (object)this, e);
			return e.DisplayText;
		}
		internal bool HasCustomDisplayText => CustomDisplayText != null;
		internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
		internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);
		internal void RaiseClick(object sender, EventArgs e) => Click?.Invoke(sender, e);
		internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
		internal void RaiseKeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
		public virtual void Assign(RepositoryItem item) { }
		public virtual RepositoryItem CreateEditorItem() => (RepositoryItem)Activator.CreateInstance(GetType());
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		char passwordChar; int maxLength; bool useSystemPasswordChar; CharacterCasing casing;
		public MaskProperties Mask { get; } = new MaskProperties();
		public MaskSettings MaskSettings { get; } = new MaskSettings();
		public char PasswordChar { get => passwordChar; set { passwordChar = value; OnChanged(); } }
		public bool UseSystemPasswordChar { get => useSystemPasswordChar; set { useSystemPasswordChar = value; OnChanged(); } }
		public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
		public CharacterCasing CharacterCasing { get => casing; set { casing = value; OnChanged(); } }
		public bool HideSelection { get; set; } = true;
		public bool ValidateOnEnterKey { get; set; }
		public string NullValuePrompt { get; set; }
		public bool NullValuePromptShowForEmptyValue { get; set; }
		public DefaultBoolean ShowNullValuePrompt { get; set; }
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
		public bool WordWrap { get; set; } = true;
		public bool AcceptsTab { get; set; }
		public bool AcceptsReturn { get; set; } = true;
		public int LinesCount { get; set; }
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		TextEditStyles style;
		public RepositoryItemButtonEdit() { Buttons.Changed += OnChanged; }
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public TextEditStyles TextEditStyle { get => style; set { style = value; OnChanged(); } }
		public event ButtonPressedEventHandler ButtonClick;
		public event ButtonPressedEventHandler ButtonPressed;
		internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
		internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);
	}

	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
		public ShowDropDown ShowDropDown { get; set; }
		public bool PopupSizeable { get; set; }
		public Size PopupFormSize { get; set; }
		public Size PopupFormMinSize { get; set; }
		public bool ImmediatePopup { get; set; }
		public bool CloseOnOuterMouseClick { get; set; } = true;
		public event CancelEventHandler QueryPopUp;
		public event EventHandler Popup;
		public event EventHandler CloseUp;
		public event EventHandler Closed;
		internal bool RaiseQueryPopUp(object sender) { var e = new CancelEventArgs(); QueryPopUp?.Invoke(sender, e); return !e.Cancel; }
		internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
		internal void RaiseClosed(object sender) { CloseUp?.Invoke(sender, EventArgs.Empty); Closed?.Invoke(sender, EventArgs.Empty); }
	}

	public class RepositoryItemPopupBaseAutoSearchEdit : RepositoryItemPopupBase
	{
		public Mask.AutoCompleteType AutoComplete { get; set; }
		public bool CaseSensitiveSearch { get; set; }
	}

	public class RepositoryItemComboBox : RepositoryItemPopupBaseAutoSearchEdit
	{
		int dropDownRows = 7; bool sorted;
		public RepositoryItemComboBox() { Items.Changed += OnChanged; }
		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
		public int DropDownRows { get => dropDownRows; set { dropDownRows = value; OnChanged(); } }
		public bool Sorted { get => sorted; set { sorted = value; OnChanged(); } }
		public bool CycleOnDblClick { get; set; } = true;
		public bool UseCtrlScroll { get; set; }
		public int DropDownItemHeight { get; set; }
		public HorzAlignment HighlightedItemStyle { get; set; }
		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedValueChanged;
		internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		decimal min, max = 100, increment = 1; bool isFloat;
		public decimal MinValue { get => min; set { min = value; OnChanged(); } }
		public decimal MaxValue { get => max; set { max = value; OnChanged(); } }
		public decimal Increment { get => increment; set { increment = value; OnChanged(); } }
		public bool IsFloatValue { get => isFloat; set { isFloat = value; OnChanged(); } }
		public bool AllowNullInput { get; set; }
		public SpinStyles SpinStyle { get; set; }
	}
	public enum SpinStyles { Vertical, Horizontal }

	public class BaseRepositoryItemCheckEdit : RepositoryItem
	{
		string caption = ""; CheckStyles checkStyle;
		public string Caption { get => caption; set { caption = value; OnChanged(); } }
		public CheckStyles CheckStyle { get => checkStyle; set { checkStyle = value; OnChanged(); } }
		public int RadioGroupIndex { get; set; } = -1;
		public bool AllowGrayed { get; set; }
		public HorzAlignment GlyphAlignment { get; set; }
		public object ValueChecked { get; set; } = true;
		public object ValueUnchecked { get; set; } = false;
		public object ValueGrayed { get; set; }
		public bool FullFocusRect { get; set; }
		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;
		internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); CheckStateChanged?.Invoke(sender, EventArgs.Empty); }
	}
	public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit { }

	public class RepositoryItemProgressBar : RepositoryItem
	{
		int minimum, maximum = 100, step = 10;
		public int Minimum { get => minimum; set { minimum = value; OnChanged(); } }
		public int Maximum { get => maximum; set { maximum = value; OnChanged(); } }
		public int Step { get => step; set { step = value; OnChanged(); } }
		public bool ShowTitle { get; set; }
		public bool PercentView { get; set; } = true;
		public ProgressViewStyle ProgressViewStyle { get; set; }
		public ProgressKind ProgressKind { get; set; }
		public Color StartColor { get; set; }
		public Color EndColor { get; set; }
		public bool FlowAnimationEnabled { get; set; }
	}
	public enum ProgressKind { Horizontal, Vertical }

	public class RepositoryItemMarqueeProgressBar : RepositoryItemProgressBar
	{
		public int MarqueeAnimationSpeed { get; set; } = 100;
		public bool Stopped { get; set; }
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public PictureSizeMode SizeMode { get; set; }
		public DefaultBoolean ShowMenu { get; set; }
		public bool ShowCameraMenuItem { get; set; }
		public HorzAlignment PictureAlignment { get; set; }
	}
	public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public RepositoryItemRadioGroup() { Items.Changed += OnChanged; }
		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
		public int Columns { get; set; }
		public event EventHandler SelectedIndexChanged;
		internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
	}

	public class RepositoryItemColorEdit : RepositoryItemButtonEdit
	{
		public bool ShowCustomColors { get; set; } = true;
		public bool ShowSystemColors { get; set; } = true;
		public bool ShowWebColors { get; set; } = true;
		public bool StoreColorAsInteger { get; set; }
	}

	public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
	{
		public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
	}

	public class PersistentRepository : Component
	{
		public PersistentRepository() { }
		public PersistentRepository(IContainer container) { container?.Add(this); }
		public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
	}
}
