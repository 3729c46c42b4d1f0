/*
 * Provides a modal confirmation dialog built on FixedSizeDialog, plus two small helpers: a
 * collector that gathers the key paths of a BSON document into a sorted set, and a grid command
 * whose name shows how many items it holds. InitializeComponent lays out the dialog. Open shows it
 * modally against the stored owner form. On closing, the dialog asks the registered validators
 * whether the close may go ahead, and a false answer keeps it open. Button adapters come from an
 * optional DialogContext and are exposed through GetState and GetMode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MongoDB.Bson;

internal class ConfirmationDialog2 : FixedSizeDialog
{
	/// <summary>
	/// Adapter wrapped around okButton. It stays null when the default constructor is used or the
	/// context is null.
	/// </summary>
	private IColumnView state;
	private IColumnView mode;
	private ValidateHandler validating;
	/// <summary>
	/// Only the two-argument constructor sets this. After the default constructor it is null, so
	/// Open shows the dialog with no owner.
	/// </summary>
	protected readonly System.Windows.Forms.Form owner;
	private System.ComponentModel.IContainer components;
	private SeparatorLine separatorLine;
	public DevExpress.XtraEditors.PanelControl buttonPanel;
	public DevExpress.XtraEditors.PanelControl contentPanel;
	public DevExpress.XtraEditors.SimpleButton okButton;
	public DevExpress.XtraEditors.SimpleButton cancelButton;
	public ConfirmationDialog2()
	{
		InitializeComponent();
	}
	public ConfirmationDialog2(DialogContext context, System.Windows.Forms.Form parentForm)
	{
		owner = parentForm;
		InitializeComponent();
		// With a null context no adapters are created, so GetState and GetMode return null.
		if (context != null)
		{
			SetState(context.CreateSimpleButtonAdapter(okButton));
			SetMode(context.CreateSimpleButtonAdapter(cancelButton));
		}
	}
	public virtual void Open()
	{
		// ShowDialog blocks the caller until the dialog closes.
		base.ShowDialog(owner);
	}
	public new virtual void Close()
	{
		// This hides Form.Close. Setting DialogResult on a modal form ends ShowDialog and raises
		// FormClosing, so the validators can still veto the close.
		DialogResult = System.Windows.Forms.DialogResult.Cancel;
	}
	public IColumnView GetState()
	{
		return state;
	}
	private void SetState(IColumnView value)
	{
		state = value;
	}
	public IColumnView GetMode()
	{
		return mode;
	}
	private void SetMode(IColumnView value)
	{
		mode = value;
	}
	/// <summary>
	/// Lock-free add. It builds the combined delegate from a snapshot, and CompareExchange stores
	/// it only if the field still holds that snapshot. Otherwise the loop retries with the fresh
	/// value, so a concurrent add or remove is not lost.
	/// </summary>
	public void AddListener(ValidateHandler value)
	{
		ValidateHandler previousHandler;
		ValidateHandler newValue;
		do
		{
			previousHandler = validating;
			ValidateHandler combinedHandler = (ValidateHandler)System.Delegate.Combine(previousHandler, value);
			newValue = System.Threading.Interlocked.CompareExchange(ref validating, combinedHandler, previousHandler);
		}
		while (newValue != previousHandler);
	}
	/// <summary>
	/// Same retry loop as AddListener, using Delegate.Remove. Removing a handler that was never
	/// added leaves the list unchanged.
	/// </summary>
	public void RemoveListener(ValidateHandler value)
	{
		ValidateHandler previousHandler;
		ValidateHandler newValue;
		do
		{
			previousHandler = validating;
			ValidateHandler combinedHandler = (ValidateHandler)System.Delegate.Remove(previousHandler, value);
			newValue = System.Threading.Interlocked.CompareExchange(ref validating, combinedHandler, previousHandler);
		}
		while (newValue != previousHandler);
	}
	/// <summary>
	/// Each invoked handler writes val. With several handlers, the out value of the last one
	/// invoked decides the result. With no listeners the close always proceeds.
	/// </summary>
	private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		if (validating != null)
		{
			bool val;
			validating(out val);
			e.Cancel = !val;
		}
	}
	/// <summary>
	/// Right-aligns both buttons. For example, with a 524 panel width and 75 button width, cancel
	/// goes to 524-75-12=437 and OK to 437-75-6=356. These match the designer positions. Load calls
	/// this so the positions follow the panel's actual width.
	/// </summary>
	protected virtual void LayoutButtons()
	{
		cancelButton.Left = buttonPanel.Width - cancelButton.Width - 12;
		okButton.Left = cancelButton.Left - okButton.Width - 6;
		okButton.Top = cancelButton.Top = 15;
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		buttonPanel = new DevExpress.XtraEditors.PanelControl();
		separatorLine = new SeparatorLine();
		okButton = new DevExpress.XtraEditors.SimpleButton();
		cancelButton = new DevExpress.XtraEditors.SimpleButton();
		contentPanel = new DevExpress.XtraEditors.PanelControl();
		((System.ComponentModel.ISupportInitialize)(buttonPanel)).BeginInit();
		buttonPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(contentPanel)).BeginInit();
		SuspendLayout();
		// 
		// buttonPanel
		// 
		buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		buttonPanel.Controls.Add(separatorLine);
		buttonPanel.Controls.Add(okButton);
		buttonPanel.Controls.Add(cancelButton);
		buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		buttonPanel.Location = new System.Drawing.Point(0, 185);
		buttonPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		buttonPanel.Name = StringLookup.GetString(-1399660127);
		buttonPanel.Size = new System.Drawing.Size(524, 50);
		buttonPanel.TabIndex = 0;
		// 
		// separatorLine
		// 
		separatorLine.BackColor = System.Drawing.SystemColors.Control;
		separatorLine.Dock = System.Windows.Forms.DockStyle.Top;
		separatorLine.SetLineColor(System.Drawing.SystemColors.ScrollBar);
		separatorLine.Location = new System.Drawing.Point(0, 0);
		separatorLine.Name = StringLookup.GetString(-1399672767);
		separatorLine.Size = new System.Drawing.Size(524, 2);
		separatorLine.TabIndex = 2;
		// 
		// okButton
		// 
		okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
		okButton.Appearance.Options.UseFont = true;
		okButton.Location = new System.Drawing.Point(356, 14);
		okButton.Name = StringLookup.GetString(-1399672828);
		okButton.Size = new System.Drawing.Size(75, 25);
		okButton.TabIndex = 0;
		okButton.Text = StringLookup.GetString(-1399672818);
		// 
		// cancelButton
		// 
		cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
		cancelButton.Appearance.Options.UseFont = true;
		cancelButton.Location = new System.Drawing.Point(437, 14);
		cancelButton.Name = StringLookup.GetString(-1399672809);
		cancelButton.Size = new System.Drawing.Size(75, 25);
		cancelButton.TabIndex = 1;
		cancelButton.Text = StringLookup.GetString(-1399672795);
		// 
		// contentPanel
		// 
		contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		contentPanel.Location = new System.Drawing.Point(0, 0);
		contentPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		contentPanel.Name = StringLookup.GetString(-1399671170);
		contentPanel.Size = new System.Drawing.Size(524, 185);
		contentPanel.TabIndex = 1;
		// 
		// ConfirmationDialog2
		// 
		ClientSize = new System.Drawing.Size(524, 235);
		Controls.Add(contentPanel);
		Controls.Add(buttonPanel);
		Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		Name = StringLookup.GetString(-1399660111);
		Text = StringLookup.GetString(-1399660094);
		FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
		Load += (sender, e) => { LayoutButtons(); };
		((System.ComponentModel.ISupportInitialize)(buttonPanel)).EndInit();
		buttonPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(contentPanel)).EndInit();
		ResumeLayout(false);
	}
}

/// <summary>
/// Accumulates the distinct key paths of BSON documents and plain keys into one set ordered by the
/// default string comparer. Duplicates are dropped.
/// </summary>
internal sealed class FieldPathCollector
{
	private readonly System.Collections.Generic.SortedSet<string> paths;
	public FieldPathCollector()
	{
		paths = new System.Collections.Generic.SortedSet<string>();
	}
	/// <summary>
	/// The root starts with an empty name and prefix, so the root itself adds no path.
	/// </summary>
	public void Add(MongoDB.Bson.BsonDocument doc)
	{
		CollectPaths(doc, string.Empty, string.Empty);
	}
	public void Add(string key)
	{
		paths.Add(key);
	}
	public void Add(System.Collections.Generic.IEnumerable<string> keys)
	{
		foreach (var key in keys)
		{
			paths.Add(key);
		}
	}
	/// <summary>
	/// Nested names are joined with a separator string. For example, for {a:{b:1}} with separator
	/// S, this adds "a" and then "a"+S+"b".
	/// </summary>
	private void CollectPaths(MongoDB.Bson.BsonValue value, string name, string currentkey)
	{
		var k = currentkey != string.Empty ? currentkey + StringLookup.GetString(-1399670158) + name : name;
		if (k != string.Empty)
		{
			paths.Add(k);
		}
		// Only nested documents are walked. Arrays and scalars end the descent, so fields inside
		// array elements produce no paths.
		if (value.IsBsonDocument)
		{
			foreach (var item in value.AsBsonDocument)
			{
				CollectPaths(item.Value, item.Name, k);
			}
		}
	}
	/// <summary>
	/// Returns the live set rather than a copy, so later Add calls show through in what callers
	/// hold.
	/// </summary>
	public System.Collections.Generic.ICollection<string> GetPaths()
	{
		return paths;
	}
}

internal sealed class RecordCountCommand : ItemHolder<IGridNodeView>
{
	internal RecordCountCommand(string name)
		: base(StringLookup.GetString(-1399416054))
	{
		SetName(StringLookup.GetString(-1399654726) + name + StringLookup.GetString(-1399416037));
	}
	public override void SetItems(INodeBase[] nodes)
	{
		base.SetItems(nodes);
		// The name is rebuilt after the base stores the items. For example, 3 nodes give a name
		// with "3" between two fixed strings.
		SetName(StringLookup.GetString(-1399598815) + GetItems().Length.ToString() + StringLookup.GetString(-1399416024));
	}
	public override System.Drawing.Image GetImage()
	{
		return ImageResources7.LoadBitmap52();
	}

	public override KeyCommand Shortcut()
	{
		return KeyCommand.Del;
	}
}
