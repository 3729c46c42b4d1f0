/*
 * Holds several unrelated UI and data pieces that share looked-up strings and base classes. A
 * value-entry dialog and a progress dialog build their controls in InitializeComponent and then
 * wrap some of those controls in adapters taken from a DialogContext. Static helpers convert
 * between byte arrays and hex text. Menu and tree items supply titles, images and availability
 * checks. A presenter forwards events from one object to another, and a bar-item adapter refills a
 * combo box's list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

internal sealed class ValueEntryForm : ConfirmationDialog2, IEditorTab, IFormLayout
{
	private readonly TextBinding textBinding;

	private readonly CheckBinding checkBinding;

	private string title;

	private System.ComponentModel.IContainer components;

	private DevExpress.XtraEditors.TextEdit valueEdit;

	private DevExpress.XtraEditors.LabelControl valueLabel;

	private DevExpress.XtraEditors.CheckEdit optionCheck;

	private DevExpress.XtraEditors.LabelControl hintLabel;

	/// <summary>
	/// The adapters are created after InitializeComponent because they wrap valueEdit and
	/// optionCheck, which only exist once it has run.
	/// </summary>
	public ValueEntryForm(DialogContext context, System.Windows.Forms.Form owner) : base(context, owner)
	{
		InitializeComponent();
		textBinding = context.CreateTextAdapter(valueEdit, null);
		checkBinding = context.CreateCheckAdapter(optionCheck, null);
		title = string.Empty;
	}

	/// <summary>
	/// The caption is rebuilt on every call from a looked-up prefix, the current title and a
	/// suffix. It stays empty in the middle unless SetTitle ran before this call. Focus moves to
	/// the text box before base.Open runs.
	/// </summary>
	public override void Open()
	{
		Text = StringLookup.GetString(-1399730537) + this.title + StringLookup.GetString(-1399669951);
		valueEdit.Focus();
		valueEdit.Select();
		base.Open();
	}

	public void SetTitle(string a)
	{
		this.title = a;
	}

	public TextBinding TextBinding()
	{
		return this.textBinding;
	}

	public CheckBinding CheckBinding()
	{
		return this.checkBinding;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The parent panels, the new editors' Properties and the form itself are suspended until every
	/// property is set, then resumed in the same order. The hint text comes from the form's
	/// resource manager rather than from StringLookup.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ValueEntryForm));
		this.valueEdit = new DevExpress.XtraEditors.TextEdit();
		this.valueLabel = new DevExpress.XtraEditors.LabelControl();
		this.optionCheck = new DevExpress.XtraEditors.CheckEdit();
		this.hintLabel = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)this.buttonPanel).BeginInit();
		this.buttonPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.contentPanel).BeginInit();
		this.contentPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.valueEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.optionCheck.Properties).BeginInit();
		this.SuspendLayout();
		this.buttonPanel.Location = new System.Drawing.Point(0, 277);
		this.buttonPanel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
		this.buttonPanel.Size = new System.Drawing.Size(596, 50);
		this.contentPanel.Controls.Add(this.hintLabel);
		this.contentPanel.Controls.Add(this.optionCheck);
		this.contentPanel.Controls.Add(this.valueEdit);
		this.contentPanel.Controls.Add(this.valueLabel);
		this.contentPanel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
		this.contentPanel.Size = new System.Drawing.Size(596, 277);
		this.okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		this.okButton.Appearance.Options.UseFont = true;
		this.okButton.Location = new System.Drawing.Point(428, 13);
		this.cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		this.cancelButton.Appearance.Options.UseFont = true;
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(509, 13);
		this.valueEdit.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.valueEdit.Location = new System.Drawing.Point(125, 31);
		this.valueEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.valueEdit.Name = StringLookup.GetString(-1399744798);
		this.valueEdit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		this.valueEdit.Properties.Appearance.Options.UseFont = true;
		this.valueEdit.Size = new System.Drawing.Size(457, 25);
		this.valueEdit.TabIndex = 4;
		this.valueLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		this.valueLabel.Location = new System.Drawing.Point(14, 36);
		this.valueLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.valueLabel.Name = StringLookup.GetString(-1399744824);
		this.valueLabel.Size = new System.Drawing.Size(74, 16);
		this.valueLabel.TabIndex = 3;
		this.valueLabel.Text = StringLookup.GetString(-1399730519);
		this.optionCheck.Location = new System.Drawing.Point(122, 69);
		this.optionCheck.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.optionCheck.Name = StringLookup.GetString(-1399730501);
		this.optionCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		this.optionCheck.Properties.Appearance.Options.UseFont = true;
		this.optionCheck.Properties.Caption = StringLookup.GetString(-1399730474);
		this.optionCheck.Size = new System.Drawing.Size(457, 21);
		this.optionCheck.TabIndex = 5;
		this.hintLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		this.hintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.hintLabel.Location = new System.Drawing.Point(14, 114);
		this.hintLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.hintLabel.Name = StringLookup.GetString(-1399703314);
		this.hintLabel.Size = new System.Drawing.Size(568, 80);
		this.hintLabel.TabIndex = 6;
		this.hintLabel.Text = resourceManager.GetString(StringLookup.GetString(-1399615721));
		base.AcceptButton = this.okButton;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new System.Drawing.Size(596, 327);
		base.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
		base.Name = StringLookup.GetString(-1399730670);
		this.Text = StringLookup.GetString(-1399730648);
		((System.ComponentModel.ISupportInitialize)this.buttonPanel).EndInit();
		this.buttonPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.contentPanel).EndInit();
		this.contentPanel.ResumeLayout(false);
		this.contentPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.valueEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.optionCheck.Properties).EndInit();
		base.ResumeLayout(false);
	}
}

/// <summary>
/// Converts between byte arrays and hex text that begins with a looked-up prefix, and compares byte
/// arrays by value.
/// </summary>
internal static class HexConverter
{
	public static string ToHexString(byte[] data)
	{
		// The builder starts with the same prefix that FromHexString skips. Each byte then adds
		// its own formatted text, so an empty array yields only the prefix.
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(StringLookup.GetString(-1399673379));
		foreach (byte b in data)
		{
			stringBuilder.Append(b.ToString(StringLookup.GetString(-1399411179)));
		}
		return stringBuilder.ToString();
	}

	public static byte[] FromHexString(string s)
	{
		int offset = 0;
		// Two characters are skipped only when the string starts with that prefix; otherwise
		// parsing begins at index 0.
		if (s.StartsWith(StringLookup.GetString(-1399673379)))
		{
			offset = 2;
		}
		// Each byte needs two digits, so an odd count left after the prefix is rejected before
		// anything is allocated.
		if ((s.Length - offset) % 2 == 1)
		{
			throw new ValidationException2(StringLookup.GetString(-1399411170));
		}
		// A shift right by one halves the digit count, so "1F" with no prefix gives a one-byte
		// array.
		byte[] result = new byte[(s.Length - offset) >> 1];
		int index = 0;
		// The position passed to ParseHexDigit is the character's index in the whole string,
		// prefix included, so error messages point into the input as given.
		while (offset < s.Length)
		{
			// The first digit of each pair becomes the high four bits and the second is added as
			// the low four. For "1F" that is 1 << 4 = 16, then 16 + 15 = 31.
			result[index] = (byte)(ParseHexDigit(s[offset], offset) << 4);
			offset++;
			result[index] += (byte)ParseHexDigit(s[offset], offset);
			index++;
			offset++;
		}
		return result;
	}

	public static int ParseHexDigit(char c, int i)
	{
		int code = c;
		// The three nested range checks accept ASCII '0'-'9' (48-57), 'A'-'F' (65-70) and 'a'-'f'
		// (97-102); any other character throws.
		if (code < 48 || code > 57)
		{
			if (code < 65 || code > 70)
			{
				if (code < 97 || code > 102)
				{
					// An i of -1 selects a message without a position; any other value puts the
					// index into the message.
					throw new ValidationException2((i == -1)
						? $"{StringLookup.GetString(-1399673462)}{c}{StringLookup.GetString(-1399676314)}"
						: $"{StringLookup.GetString(-1399673462)}{c}{StringLookup.GetString(-1399411120)}{i}{StringLookup.GetString(-1399670158)}");
				}
			}
		}
		// The offset depends on which range matched. Digits subtract 48, uppercase letters 55 ('A'
		// 65 gives 10) and lowercase letters 87 ('c' 99 gives 12).
		return code - ((code < 58) ? 48 : ((code < 97) ? 55 : 87));
	}

	public static bool BytesEqual(byte[] array1, byte[] array2)
	{
		// A length mismatch returns false at once; otherwise the loop stops at the first differing
		// byte.
		if (array1.Length != array2.Length)
		{
			return false;
		}
		for (int i = 0; i < array1.Length; i++)
		{
			if (array1[i] != array2[i])
			{
				return false;
			}
		}
		return true;
	}
}

internal sealed class FeatureModule : OwnedItemBase, IIndexProvider
{
	/// <summary>
	/// The bitmap is static, so it is loaded on the first GetImage call and then shared by every
	/// instance.
	/// </summary>
	private static System.Drawing.Bitmap image;

	internal FeatureModule(IDocumentEntry owner) : base(StringLookup.GetString(-1399451283), owner)
	{
	}

	public override EntityBase GetMenu()
	{
		return null;
	}

	protected override ItemList GetDataSource()
	{
		// Builds eight fixed entries; those at index 1, 3 and 4 are marked selected before the
		// list is returned.
		MenuNode[] items = new MenuNode[8];
		items[0] = new NewItemCommand3();
		ToolDescriptor tool = new ToolDescriptor();
		tool.SetSelected(true);
		items[1] = tool;
		items[2] = new ImageDescriptor2();
		DefaultLabelRule labelRule = new DefaultLabelRule();
		labelRule.SetSelected(true);
		items[3] = labelRule;
		SaveShortcutItem saveItem = new SaveShortcutItem();
		saveItem.SetSelected(true);
		items[4] = saveItem;
		items[5] = new StaticImageItem();
		items[6] = new IconTitleItem();
		items[7] = ItemFactory.CreateBozItem();
		return new ItemList(items);
	}

	public IEnumerable<ElementDescriptor> GetIndexes()
	{
		return ElementHelpers.BuildChildEntries(this, StringLookup.GetString(-1399657171));
	}

	public override string GetTooltip()
	{
		return StringLookup.GetString(-1399455643);
	}

	public override System.Drawing.Image GetImage()
	{
		if (image == null)
		{
			image = ImageResources7.LoadBitmap79();
		}
		return image;
	}
}

internal sealed class ConditionalItem : MenuNode
{
	private readonly bool withSuffix;

	internal ConditionalItem(bool showSuffix) : base(StringLookup.GetString(-1399769999))
	{
		withSuffix = showSuffix;
	}

	/// <summary>
	/// Available only when the node converts to a document entry and that entry reports itself
	/// enabled; a failed conversion gives false.
	/// </summary>
	public override bool IsAvailableFor(INodeBase node)
	{
		IDocumentEntry entry = ElementHelpers.AsElementNode(node);
		return entry != null && entry.IsEnabled();
	}

	public override System.Drawing.Image GetImage()
	{
		return ImageResources7.LoadBitmap34();
	}

	public override string Title()
	{
		// The flag given to the constructor decides whether WithSuffix alters the looked-up title.
		return MenuNode.WithSuffix(StringLookup.GetString(-1399415139), withSuffix);
	}
}

internal sealed class SummaryItem : PairedValueBase
{
	public SummaryItem(string connectionName) : base(StringLookup.GetString(-1399654737), connectionName, StringLookup.GetString(-1399671437))
	{
	}

	public override System.Drawing.Image GetImage()
	{
		return null;
	}

	public override string Title()
	{
		// The wrapped primary value is shown only when both values differ from string.Empty. A
		// null value counts as non-empty here; otherwise a fixed text is returned.
		if (this.GetPrimaryValue() != string.Empty && this.GetEncodedValue() != string.Empty)
		{
			return StringLookup.GetString(-1399654726) + this.GetPrimaryValue() + StringLookup.GetString(-1399654711);
		}
		return StringLookup.GetString(-1399654696);
	}
}

internal sealed class DocumentPresenter : ControllerBase<IDocumentView, IPageOptions>, IDocumentController, IModelBinding<IDocumentView, IPageOptions>, IPresenterBinding<IDocumentView, IPageOptions>, IBindingSource<IDocumentView, IPageOptions>
{
	/// <summary>
	/// Each of the eight handlers added to the first object forwards one event to a matching call
	/// on the second. The two BindOptions calls link a control on the first to an action on the
	/// second, and searches requested by the second are answered from the first.
	/// </summary>
	public DocumentPresenter(IDocumentView view, IPageOptions options, ViewContext context) : base(view, options, context)
	{
		GetFirst().AddSelectHandler(new VoidHandler2(OnSelected));
		GetFirst().AddClickHandler(new PageIdHandler(OnElapsed));
		GetFirst().AddChangeHandler(new BoolHandler(OnBusyChanged));
		GetFirst().AddCloseHandler(new ICloseSource(OnClosed));
		GetFirst().AddLogHandler(new LogEntryHandler(OnLogEntry));
		GetFirst().AddRefreshHandler(new PageSizeHandler(OnPageChanged));
		GetFirst().AddInfoRaised(new StringNotifyHandler(OnInfoRaised));
		GetFirst().AddOpenHandler(new IOpenSource(OnOpened));
		BindingExtensions22.BindOptions(GetFirst().StopCommand(), GetSecond().ShowAction());
		BindingExtensions22.BindOptions(GetFirst().GetToolbar(), GetSecond().ExportAction());
		GetSecond().AddSearchRequested(new ItemsProvider(FindItems));
	}

	private void OnOpened(string text, bool flag)
	{
		GetSecond().AppendLog(text, flag);
	}

	private void OnPageChanged(int page, int count)
	{
		GetSecond().UpdatePageLabel(page, count);
	}

	private void OnSelected()
	{
		GetSecond().SetPrimaryFilters(GetFirst().GetNames());
		GetSecond().SetSecondaryFilters(GetFirst().GetLabels());
	}

	private void OnBusyChanged(bool visible)
	{
		GetSecond().SetProgressVisible(visible);
	}

	private void OnInfoRaised(string header)
	{
		GetSecond().SetHeader(header);
	}

	/// <summary>
	/// Handlers are removed with new delegate instances. This works because delegates compare equal
	/// when they share target and method, so each removal matches the instance added in the
	/// constructor.
	/// </summary>
	protected override void DetachHandlers()
	{
		base.DetachHandlers();
		GetFirst().RemoveSelectHandler(new VoidHandler2(OnSelected));
		GetFirst().RemoveClickHandler(new PageIdHandler(OnElapsed));
		GetFirst().RemoveChangeHandler(new BoolHandler(OnBusyChanged));
		GetFirst().RemoveCloseHandler(new ICloseSource(OnClosed));
		GetFirst().RemoveLogHandler(new LogEntryHandler(OnLogEntry));
		GetFirst().RemoveRefreshHandler(new PageSizeHandler(OnPageChanged));
		GetFirst().RemoveInfoRaised(new StringNotifyHandler(OnInfoRaised));
		GetFirst().RemoveOpenHandler(new IOpenSource(OnOpened));
		GetFirst().GetToolbar().Deactivate();
		GetSecond().RemoveSearchRequested(new ItemsProvider(FindItems));
	}

	private void OnElapsed(long elapsed)
	{
		GetSecond().UpdateElapsedTime(elapsed);
	}

	private void OnLogEntry(int index, string text, bool flag1, bool flag2)
	{
		GetSecond().ReplaceBarContent(index, text, flag1, flag2);
	}

	private void OnClosed(string text, int index)
	{
		GetSecond().AddProgressBar(index, text);
	}

	/// <summary>
	/// Copies the matches into a new list at once, keeping template, path and suffix in that order
	/// in each triple.
	/// </summary>
	private IEnumerable<StringTriple> FindItems(string first, string second)
	{
		List<StringTriple> result = new List<StringTriple>();
		foreach (TemplateInfo item in GetFirst().FindItems(first, second))
		{
			result.Add(new StringTriple(item.GetTemplate(), item.GetPath(), item.GetSuffix()));
		}
		return result;
	}
}

internal sealed class ProgressForm2 : ConfirmationDialog2, IPaginator, IFormLayout
{
	private IColumnView primaryButtonBinding;

	private IColumnView secondaryButtonBinding;

	private string progressText;

	private System.ComponentModel.IContainer components;

	private DevExpress.XtraEditors.SimpleButton secondaryButton;

	private DevExpress.XtraEditors.SimpleButton primaryButton;

	private DevExpress.XtraEditors.ProgressBarControl progressBar;

	private DevExpress.XtraEditors.LabelControl messageLabel;

	public ProgressForm2()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Only this constructor creates the two button adapters; after the parameterless constructor
	/// both binding getters return null.
	/// </summary>
	public ProgressForm2(DialogContext app, System.Windows.Forms.Form owner)
		: base(app, owner)
	{
		InitializeComponent();
		SetPrimaryButtonBinding(app.CreateSimpleButtonAdapter(primaryButton));
		SetSecondaryButtonBinding(app.CreateSimpleButtonAdapter(secondaryButton));
		progressText = string.Empty;
	}

	/// <summary>
	/// Left empty so the base dialog doesn't rearrange the buttons; SetCancelEnabled places
	/// them instead.
	/// </summary>
	protected override void LayoutButtons()
	{
	}

	public void SetTitle(string text)
	{
		Text = text;
	}

	public void SetDetail(string status)
	{
		messageLabel.Text = status;
	}

	/// <summary>
	/// A maximum above zero shows the bar. A maximum of zero hides it and stretches the label to
	/// 371 pixels, reaching close to the panel's 389-pixel height.
	/// </summary>
	public void SetProgress(int progressMax, int progressValue)
	{
		progressBar.Visible = progressMax > 0;
		if (progressMax == 0)
		{
			messageLabel.Height = 371;
			return;
		}
		// The bar shows this formatted text through OnProgressCustomDisplayText instead of its own
		// percentage.
		progressText = string.Format(StringLookup.GetString(-1399704915), progressValue);
		progressBar.Properties.Maximum = progressMax;
		// The position counts down from the maximum: a maximum of 10 and a value of 3 place the
		// bar at 7.
		progressBar.Position = progressMax - progressValue;
	}

	private void OnProgressCustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
	{
		e.DisplayText = progressText;
	}

	/// <summary>
	/// Lays out the buttons with a 12-pixel margin at each side and 6-pixel gaps, sharing the
	/// remaining width equally.
	/// </summary>
	public void SetCancelEnabled(bool isMidVisible)
	{
		int panelWidth = buttonPanel.Width;
		if (isMidVisible)
		{
			// Three buttons: with a width of 603, (603 - 36) / 3 gives 189 each, at lefts 12, 207
			// and 402. The secondary button is left where it was.
			int width3 = (panelWidth - 24 - 12) / 3;
			okButton.Width = width3;
			okButton.Left = 12;
			cancelButton.Width = width3;
			cancelButton.Left = okButton.Left + width3 + 6;
			primaryButton.Width = width3;
			primaryButton.Left = cancelButton.Left + width3 + 6;
			return;
		}
		// Four buttons: with a width of 603, (603 - 42) / 4 gives 140 each, at lefts 12, 158, 304
		// and 450, the same positions the designer sets.
		int width4 = (panelWidth - 24 - 18) / 4;
		okButton.Width = width4;
		okButton.Left = 12;
		cancelButton.Width = width4;
		cancelButton.Left = okButton.Left + width4 + 6;
		primaryButton.Width = width4;
		primaryButton.Left = cancelButton.Left + width4 + 6;
		secondaryButton.Width = width4;
		secondaryButton.Left = primaryButton.Left + width4 + 6;
	}

	public IColumnView PrimaryButtonBinding()
	{
		return primaryButtonBinding;
	}

	private void SetPrimaryButtonBinding(IColumnView value)
	{
		primaryButtonBinding = value;
	}

	public IColumnView SecondaryButtonBinding()
	{
		return secondaryButtonBinding;
	}

	private void SetSecondaryButtonBinding(IColumnView value)
	{
		secondaryButtonBinding = value;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The OK and cancel buttons both return Cancel, the cancel button starts hidden, and the
	/// progress bar's display text is redirected to the progressText field.
	/// </summary>
	private void InitializeComponent()
	{
		primaryButton = new DevExpress.XtraEditors.SimpleButton();
		secondaryButton = new DevExpress.XtraEditors.SimpleButton();
		progressBar = new DevExpress.XtraEditors.ProgressBarControl();
		messageLabel = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
		buttonPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
		contentPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)progressBar.Properties).BeginInit();
		base.SuspendLayout();
		buttonPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
		buttonPanel.Appearance.Options.UseBackColor = true;
		buttonPanel.Controls.Add(secondaryButton);
		buttonPanel.Controls.Add(primaryButton);
		buttonPanel.Location = new System.Drawing.Point(0, 389);
		buttonPanel.Size = new System.Drawing.Size(603, 50);
		buttonPanel.Controls.SetChildIndex(cancelButton, 0);
		buttonPanel.Controls.SetChildIndex(okButton, 0);
		buttonPanel.Controls.SetChildIndex(primaryButton, 0);
		buttonPanel.Controls.SetChildIndex(secondaryButton, 0);
		contentPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
		contentPanel.Appearance.Options.UseBackColor = true;
		contentPanel.Controls.Add(messageLabel);
		contentPanel.Controls.Add(progressBar);
		contentPanel.Size = new System.Drawing.Size(603, 389);
		okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		okButton.Appearance.Options.UseFont = true;
		okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		okButton.Location = new System.Drawing.Point(158, 15);
		okButton.Size = new System.Drawing.Size(140, 25);
		okButton.Text = StringLookup.GetString(-1399653676);
		cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		cancelButton.Appearance.Options.UseFont = true;
		cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		cancelButton.Location = new System.Drawing.Point(12, 15);
		cancelButton.Size = new System.Drawing.Size(140, 25);
		cancelButton.Text = StringLookup.GetString(-1399704901);
		cancelButton.Visible = false;
		primaryButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		primaryButton.Appearance.Options.UseFont = true;
		primaryButton.Location = new System.Drawing.Point(304, 15);
		primaryButton.Name = StringLookup.GetString(-1399704882);
		primaryButton.Size = new System.Drawing.Size(140, 25);
		primaryButton.TabIndex = 2;
		primaryButton.Text = StringLookup.GetString(-1399655851);
		secondaryButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		secondaryButton.Appearance.Options.UseFont = true;
		secondaryButton.Location = new System.Drawing.Point(450, 15);
		secondaryButton.Name = StringLookup.GetString(-1399704868);
		secondaryButton.Size = new System.Drawing.Size(140, 25);
		secondaryButton.TabIndex = 3;
		secondaryButton.Text = StringLookup.GetString(-1399704851);
		progressBar.EditValue = StringLookup.GetString(-1399682123);
		progressBar.Location = new System.Drawing.Point(12, 358);
		progressBar.Name = StringLookup.GetString(-1399705082);
		progressBar.Properties.ShowTitle = true;
		progressBar.Size = new System.Drawing.Size(579, 25);
		progressBar.TabIndex = 1;
		progressBar.CustomDisplayText += OnProgressCustomDisplayText;
		messageLabel.AllowHtmlString = true;
		messageLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		messageLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		messageLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		messageLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		messageLabel.Location = new System.Drawing.Point(12, 12);
		messageLabel.Name = StringLookup.GetString(-1399705065);
		messageLabel.Padding = new System.Windows.Forms.Padding(6);
		messageLabel.Size = new System.Drawing.Size(579, 340);
		messageLabel.TabIndex = 4;
		messageLabel.Text = StringLookup.GetString(-1399705052);
		base.ClientSize = new System.Drawing.Size(603, 439);
		Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
		base.Name = StringLookup.GetString(-1399704686);
		Text = StringLookup.GetString(-1399683628);
		((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
		buttonPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
		contentPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)progressBar.Properties).EndInit();
		base.ResumeLayout(false);
	}
}

internal sealed class WeightedItem : NamedItem3
{
	private double weight;

	public WeightedItem(string name, double value) : base(name)
	{
		SetWeight(value);
	}

	public double GetWeight()
	{
		return weight;
	}

	private void SetWeight(double value)
	{
		weight = value;
	}
}

internal sealed class ComboBoxAdapter : BarEditItemBinding<string>, IFieldList, TextBinding, IValueHolder4<string>, IPageFlags
{
	public ComboBoxAdapter(DevExpress.XtraBars.BarEditItem editItem) : base(editItem)
	{
		// The check here is what makes the unchecked cast in SetItems valid later on.
		if (!(editItem.Edit is DevExpress.XtraEditors.Repository.RepositoryItemComboBox))
		{
			throw new System.ApplicationException(StringLookup.GetString(-1399705447));
		}
	}

	public void SetItems(IEnumerable<string> items)
	{
		DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox = (DevExpress.XtraEditors.Repository.RepositoryItemComboBox)GetEditItem().Edit;
		// BeginUpdate and EndUpdate bracket the refill so the list updates once. The finally block
		// ends the update even if enumerating items throws. Duplicates are added as they come.
		repositoryItemComboBox.Items.BeginUpdate();
		try
		{
			repositoryItemComboBox.Items.Clear();
			foreach (string item in items)
			{
				repositoryItemComboBox.Items.Add(item);
			}
		}
		finally
		{
			repositoryItemComboBox.Items.EndUpdate();
		}
	}
}
