using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MongoDB.Bson;

/// <summary>
/// New-element dialog of the table editor: name (Title, editable while Active), type (Mode), value
/// (Tag: the BsonValue parsed from the typed text), date format for dates (Layout), and which
/// documents get the element (Alignment: current, all, or those matching the filter; the choice is
/// shown by ShowFooter). ShowHeader shows the name row, Resize sets the value editor's font,
/// Validate shows the dialog and says whether a value was accepted, Refresh clears it. The Handler
/// runs when the type is changed.
/// </summary>
internal class NewElementForm : DialogForm, IFormControl2, INewElementPresenter
{
	private const string ToCurrent = "Current document";

	private const string ToAll = "All documents in collection";

	private const string ToFiltered = "Documents matching query criteria on Filter Panel";

	private LabelControl laName;

	private TextEdit edName;

	private LabelControl laType;

	private ComboBoxEdit edType;

	private LabelControl laValue;

	private MemoEdit edValue;

	private LabelControl laDateFormat;

	private ComboBoxEdit edDateFormat;

	private LabelControl laMode;

	private ComboBoxEdit edMode;

	private object value;

	private Delegate104 handler;

	private bool headerShown = true;

	private bool footerShown = true;

	public NewElementForm(IControlBinder source, Form parentForm)
		: base(source, parentForm)
	{
		this.InitializeComponent();
		this.Refresh();
	}

	public void ShowHeader(bool visible)
	{
		this.headerShown = visible;
		this.laName.Visible = visible;
		this.edName.Visible = visible;
	}

	public void ShowFooter(bool visible)
	{
		this.footerShown = visible;
		this.laMode.Visible = visible;
		this.edMode.Visible = visible;
	}

	public void Resize(string name, int size)
	{
		this.edValue.Font = new Font(name, size);
	}

	/// <summary>
	/// Shows the dialog until the value parses for its type or the dialog is cancelled; force
	/// skips the check of an empty name.
	/// </summary>
	public bool Validate(bool force)
	{
		while (this.ShowDialog(this.ownerForm) == DialogResult.OK)
		{
			if (!force && this.headerShown && this.edName.Text.Trim() == string.Empty)
			{
				MessageBox.Show(this, "Please specify the element name.", "New Element", MessageBoxButtons.OK, MessageBoxIcon.Information);
				continue;
			}
			try
			{
				this.value = BsonConverter.ParseValue(this.edValue.Text, this.Mode());
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "New Element", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		return false;
	}

	public new void Refresh()
	{
		this.edName.Text = string.Empty;
		this.edValue.Text = string.Empty;
		this.value = null;
		this.SetMode(BsonDataType.String);
		this.SetLayout(DateTimeFormat.UTC);
		this.SetAlignment(RemoveMode.rmCurrent);
	}

	public string Title()
	{
		return this.edName.Text.Trim();
	}

	public void SetTitle(string title)
	{
		this.edName.Text = title ?? string.Empty;
	}

	public bool IsActive()
	{
		return this.edName.Properties.ReadOnly == false;
	}

	public void SetActive(bool active)
	{
		this.edName.Properties.ReadOnly = !active;
	}

	public new object Tag()
	{
		return this.value;
	}

	public void Attach(object value)
	{
		this.value = value;
		BsonValue bsonValue = value as BsonValue;
		if (bsonValue != null)
		{
			this.SetMode(BsonDataTypeNames.FromBsonType(bsonValue.BsonType));
			this.edValue.Text = bsonValue.IsString ? bsonValue.AsString : bsonValue.ToString();
		}
	}

	public BsonDataType Mode()
	{
		return BsonDataTypeNames.ParseDataType(this.edType.Text);
	}

	public void SetMode(BsonDataType mode)
	{
		this.edType.Text = BsonDataTypeNames.DataTypeToString(mode);
	}

	public DateTimeFormat Layout()
	{
		return DateTimeFormatNames.ParseDateTimeFormat(this.edDateFormat.Text);
	}

	public void SetLayout(DateTimeFormat layout)
	{
		this.edDateFormat.Text = DateTimeFormatNames.DateTimeFormatToString(layout);
	}

	public RemoveMode Alignment()
	{
		if (!this.footerShown || this.edMode.Text == ToCurrent)
		{
			return RemoveMode.rmCurrent;
		}
		return this.edMode.Text == ToAll ? RemoveMode.rmAll : RemoveMode.rmFiltered;
	}

	public void SetAlignment(RemoveMode alignment)
	{
		this.edMode.Text = alignment == RemoveMode.rmAll ? ToAll : alignment == RemoveMode.rmFiltered ? ToFiltered : ToCurrent;
	}

	public Delegate104 Handler()
	{
		return this.handler;
	}

	public void SetHandler(Delegate104 handler)
	{
		this.handler = handler;
	}

	private void OnTypeChanged(object sender, EventArgs e)
	{
		bool isDate = this.Mode() == BsonDataType.DateTime;
		this.laDateFormat.Enabled = isDate;
		this.edDateFormat.Enabled = isDate;
		if (this.handler != null)
		{
			this.handler();
		}
	}

	private static ComboBoxEdit AddCombo(Control parent, int y)
	{
		ComboBoxEdit edit = new ComboBoxEdit();
		edit.Location = new Point(110, y);
		edit.Size = new Size(325, 22);
		edit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		parent.Controls.Add(edit);
		return edit;
	}

	private static LabelControl AddLabel(Control parent, string text, int y)
	{
		LabelControl label = new LabelControl();
		label.Text = text;
		label.Location = new Point(12, y + 3);
		parent.Controls.Add(label);
		return label;
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.laName = AddLabel(this.paMain, "Name", 12);
		this.edName = new TextEdit();
		this.edName.Location = new Point(110, 12);
		this.edName.Size = new Size(325, 22);
		this.paMain.Controls.Add(this.edName);
		this.laType = AddLabel(this.paMain, "Type", 42);
		this.edType = AddCombo(this.paMain, 42);
		foreach (BsonDataType type in BsonDataTypeNames.GetSupportedDataTypes())
		{
			this.edType.Properties.Items.Add(BsonDataTypeNames.DataTypeToString(type));
		}
		this.edType.SelectedIndexChanged += this.OnTypeChanged;
		this.laValue = AddLabel(this.paMain, "Value", 72);
		this.edValue = new MemoEdit();
		this.edValue.Location = new Point(110, 72);
		this.edValue.Size = new Size(325, 90);
		this.paMain.Controls.Add(this.edValue);
		this.laDateFormat = AddLabel(this.paMain, "Date format", 172);
		this.edDateFormat = AddCombo(this.paMain, 172);
		foreach (DateTimeFormat format in new[] { DateTimeFormat.UTC, DateTimeFormat.Local, DateTimeFormat.LocalIgnoreDaylightSaving })
		{
			this.edDateFormat.Properties.Items.Add(DateTimeFormatNames.DateTimeFormatToString(format));
		}
		this.laMode = AddLabel(this.paMain, "Add to", 202);
		this.edMode = AddCombo(this.paMain, 202);
		this.edMode.Properties.Items.AddRange(new object[] { ToCurrent, ToAll, ToFiltered });
		this.bOk.DialogResult = DialogResult.OK;
		this.bCancel.DialogResult = DialogResult.Cancel;
		this.ClientSize = new Size(449, 290);
		this.Text = "New Element";
		this.ResumeLayout(false);
	}
}
