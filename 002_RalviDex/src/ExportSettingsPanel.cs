/// <summary>
/// Provides an export settings page on top of MainForm2. InitializeComponent builds the editors, a
/// dual-list box and two browse dialogs inside logPanel. The owner-taking constructor then wraps
/// the editors in binding objects, which the getters hand out. Item-removed and item-returned
/// events from the dual list are passed on to PathChanged and MessageRaised subscribers, but not
/// while silentCount is above zero. AddTreeNodesSilently raises that counter so its own selections
/// stay quiet.
/// </summary>
internal sealed class ExportSettingsPanel : MainForm2, IPageQuery, IPageTimer, IWidget
{
	private readonly IFieldList folderPathBinding;

	private readonly CheckBinding optionOneBinding;

	private readonly CheckBinding optionTwoBinding;

	private readonly CheckBinding optionThreeBinding;

	private readonly IFieldList formatBinding;

	private readonly CheckBinding optionFourBinding;

	private readonly CheckBinding optionFiveBinding;

	private readonly IFieldList pageBinding;

	private readonly SpinBinding levelBinding;

	/// <summary>
	/// Raised by the handler attached to dualList's item-removed event in InitializeComponent, and
	/// only while silentCount is zero.
	/// </summary>
	private PathHandler pathChanged;

	/// <summary>
	/// Raised by OnItemReturned, under the same silentCount rule as pathChanged.
	/// </summary>
	private TextCallback messageRaised;

	/// <summary>
	/// Nesting counter rather than a flag, so overlapping silent sections keep events suppressed
	/// until the outermost one finishes.
	/// </summary>
	private int silentCount;

	private System.ComponentModel.IContainer components;

	private DevExpress.XtraEditors.CheckEdit optionThreeCheck;

	private DevExpress.XtraEditors.CheckEdit optionTwoCheck;

	private DevExpress.XtraEditors.CheckEdit optionOneCheck;

	private DevExpress.XtraEditors.LabelControl folderPathLabel;

	private DevExpress.XtraEditors.LabelControl listLabel;

	private DualListBox dualList;

	private System.Windows.Forms.FolderBrowserDialog folderDialog;

	private DevExpress.XtraEditors.CheckEdit optionFourCheck;

	private DevExpress.XtraEditors.LabelControl formatLabel;

	private DevExpress.XtraEditors.SimpleButton browseFolderButton;

	private DevExpress.XtraEditors.ComboBoxEdit folderPathCombo;

	private DevExpress.XtraEditors.ComboBoxEdit formatCombo;

	private DevExpress.XtraEditors.CheckEdit optionFiveCheck;

	private DevExpress.XtraEditors.SimpleButton browseFileButton;

	private DevExpress.XtraEditors.ComboBoxEdit pageCombo;

	private DevExpress.XtraEditors.LabelControl pageLabel;

	private DevExpress.XtraEditors.SpinEdit levelSpin;

	private DevExpress.XtraEditors.LabelControl levelLabel;

	private System.Windows.Forms.SaveFileDialog saveDialog;

	public ExportSettingsPanel()
	{
		InitializeComponent();
	}

	/// <summary>
	/// InitializeComponent must run first, because the adapters wrap controls it creates. The
	/// dualList bounds then replace the designer values, moving the list from y=25 to y=27 and its
	/// height from 129 to 131.
	/// </summary>
	public ExportSettingsPanel(DialogContext owner)
		:base(owner)
	{
		InitializeComponent();
		((System.Windows.Forms.Control)(object)dualList).Location = new System.Drawing.Point(12, 27);
		((System.Windows.Forms.Control)(object)dualList).Size = new System.Drawing.Size(771, 131);
		((System.Windows.Forms.Control)(object)dualList).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		// Only formatCombo and pageCombo get their labels passed to the adapter; every other
		// binding gets a null label. With the parameterless constructor, all binding fields stay
		// null.
		folderPathBinding = owner.CreateComboAdapter(folderPathCombo, (DevExpress.XtraEditors.LabelControl)null);
		optionOneBinding = owner.CreateCheckAdapter(optionOneCheck, (DevExpress.XtraEditors.LabelControl)null);
		optionTwoBinding = owner.CreateCheckAdapter(optionTwoCheck, (DevExpress.XtraEditors.LabelControl)null);
		optionThreeBinding = owner.CreateCheckAdapter(optionThreeCheck, (DevExpress.XtraEditors.LabelControl)null);
		formatBinding = owner.CreateComboAdapter(formatCombo, formatLabel);
		optionFourBinding = owner.CreateCheckAdapter(optionFourCheck, (DevExpress.XtraEditors.LabelControl)null);
		pageBinding = owner.CreateComboAdapter(pageCombo, pageLabel);
		optionFiveBinding = owner.CreateCheckAdapter(optionFiveCheck, (DevExpress.XtraEditors.LabelControl)null);
		levelBinding = owner.CreateSpinAdapter(levelSpin, (DevExpress.XtraEditors.LabelControl)null);
		browseFolderButton.Image = (System.Drawing.Image)ImageResources7.LoadBitmap26();
		browseFileButton.Image = (System.Drawing.Image)ImageResources7.LoadBitmap33();
	}

	/// <summary>
	/// Rebuilds the left tree from scratch and numbers the nodes from zero in input order, so
	/// ["a","b"] gives a at 0 and b at 1. Empty input leaves the tree empty.
	/// </summary>
	public void SetTreeNodes(System.Collections.Generic.IEnumerable<string> groups)
	{
		dualList.GetLeftTree().ClearNodes();
		int num = 0;
		foreach (string item in groups)
		{
			dualList.AddLeftNode(item, -1, num++);
		}
	}

	/// <summary>
	/// Clears the right tree, then calls SelectInLeft for each name with silentCount raised. Any
	/// removed or returned events it triggers are therefore not forwarded to subscribers. The
	/// finally block restores the counter even if SelectInLeft throws.
	/// </summary>
	public void AddTreeNodesSilently(System.Collections.Generic.IEnumerable<string> databases)
	{
		dualList.GetRightTree().ClearNodes();
		foreach (string item in databases)
		{
			silentCount++;
			try
			{
				dualList.SelectInLeft(item);
			}
			finally
			{
				silentCount--;
			}
		}
	}

	protected override System.Drawing.Image GetIcon()
	{
		return (System.Drawing.Image)ImageResources7.LoadBitmap21();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public IFieldList GetFolderPathBinding()
	{
		return folderPathBinding;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public CheckBinding GetOptionOneBinding()
	{
		return optionOneBinding;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public CheckBinding GetOptionTwoBinding()
	{
		return optionTwoBinding;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public CheckBinding GetOptionThreeBinding()
	{
		return optionThreeBinding;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public IFieldList GetFormatBinding()
	{
		return formatBinding;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public CheckBinding GetOptionFourBinding()
	{
		return optionFourBinding;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public CheckBinding GetOptionFiveBinding()
	{
		return optionFiveBinding;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public IFieldList GetPageBinding()
	{
		return pageBinding;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public SpinBinding GetLevelBinding()
	{
		return levelBinding;
	}

	/// <summary>
	/// Lock-free add: reads the current delegate, combines it, and CompareExchange stores the
	/// result only if the field is unchanged. Otherwise the loop retries with the newer value.
	/// Combining with a null field yields value itself.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public void AddPathChanged(PathHandler value)
	{
		PathHandler obj;
		PathHandler value2;
		do
		{
			obj = pathChanged;
			PathHandler value3 = (PathHandler)System.Delegate.Combine((System.Delegate)obj, (System.Delegate)(object)value);
			value2 = System.Threading.Interlocked.CompareExchange(ref pathChanged, value3, obj);
		}
		while ((object)value2 != (object)obj);
	}

	/// <summary>
	/// Same retry loop as AddPathChanged. Delegate.Remove leaves the list unchanged if value is not
	/// in it, and yields null when the last handler is removed.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public void RemovePathChanged(PathHandler value)
	{
		PathHandler obj;
		PathHandler value2;
		do
		{
			obj = pathChanged;
			PathHandler value3 = (PathHandler)System.Delegate.Remove((System.Delegate)obj, (System.Delegate)(object)value);
			value2 = System.Threading.Interlocked.CompareExchange(ref pathChanged, value3, obj);
		}
		while ((object)value2 != (object)obj);
	}

	/// <summary>
	/// Same compare-and-swap add pattern, applied to messageRaised.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public void AddMessageRaised(TextCallback value)
	{
		TextCallback obj;
		TextCallback value2;
		do
		{
			obj = messageRaised;
			TextCallback value3 = (TextCallback)System.Delegate.Combine((System.Delegate)obj, (System.Delegate)value);
			value2 = System.Threading.Interlocked.CompareExchange<TextCallback>(ref messageRaised, value3, obj);
		}
		while ((object)value2 != (object)obj);
	}

	/// <summary>
	/// Same compare-and-swap remove pattern, applied to messageRaised.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public void RemoveMessageRaised(TextCallback value)
	{
		TextCallback obj;
		TextCallback value2;
		do
		{
			obj = messageRaised;
			TextCallback value3 = (TextCallback)System.Delegate.Remove((System.Delegate)obj, (System.Delegate)value);
			value2 = System.Threading.Interlocked.CompareExchange<TextCallback>(ref messageRaised, value3, obj);
		}
		while ((object)value2 != (object)obj);
	}

	/// <summary>
	/// Registered in InitializeComponent as dualList's item-returned handler. With no subscribers,
	/// the null-conditional call does nothing.
	/// </summary>
	private void OnItemReturned(string path)
	{
        if (silentCount == 0)
        {
            messageRaised?.Invoke(path);
        }
    }

	/// <summary>
	/// The combo text seeds the dialog only while its SelectedPath is empty, so later opens start
	/// at the last chosen folder. Only OK writes back; cancelling leaves the combo untouched.
	/// </summary>
	private void BrowseFolderClick(object sender, System.EventArgs e)
	{
		if (folderDialog.SelectedPath == string.Empty)
		{
			folderDialog.SelectedPath = ((DevExpress.XtraEditors.BaseEdit)folderPathCombo).Text;
		}
		if (((System.Windows.Forms.CommonDialog)folderDialog).ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			((DevExpress.XtraEditors.BaseEdit)folderPathCombo).Text = folderDialog.SelectedPath;
		}
	}

	/// <summary>
	/// Mirrors BrowseFolderClick for saveDialog and pageCombo: FileName is seeded once from the
	/// combo text, and only OK copies the result back.
	/// </summary>
	private void BrowseFileClick(object sender, System.EventArgs e)
	{
		if (((System.Windows.Forms.FileDialog)saveDialog).FileName == string.Empty)
		{
			((System.Windows.Forms.FileDialog)saveDialog).FileName = ((DevExpress.XtraEditors.BaseEdit)pageCombo).Text;
		}
		if (((System.Windows.Forms.CommonDialog)saveDialog).ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			((DevExpress.XtraEditors.BaseEdit)pageCombo).Text = ((System.Windows.Forms.FileDialog)saveDialog).FileName;
		}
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
    /// BeginInit and SuspendLayout on the inherited panels and each editor's Properties let the
    /// settings apply as one batch. The matching EndInit and ResumeLayout calls close that batch at
    /// the end. Along the way, the method wires the dual-list handlers and both browse clicks, and
    /// limits levelSpin to whole numbers from 1 to 100, starting at 4.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSettingsPanel));
        optionThreeCheck = new DevExpress.XtraEditors.CheckEdit();
        optionTwoCheck = new DevExpress.XtraEditors.CheckEdit();
        optionOneCheck = new DevExpress.XtraEditors.CheckEdit();
        folderPathLabel = new DevExpress.XtraEditors.LabelControl();
        listLabel = new DevExpress.XtraEditors.LabelControl();
        dualList = new DualListBox();
        folderDialog = new System.Windows.Forms.FolderBrowserDialog();
        formatLabel = new DevExpress.XtraEditors.LabelControl();
        optionFourCheck = new DevExpress.XtraEditors.CheckEdit();
        folderPathCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        formatCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        pageCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        pageLabel = new DevExpress.XtraEditors.LabelControl();
        optionFiveCheck = new DevExpress.XtraEditors.CheckEdit();
        levelSpin = new DevExpress.XtraEditors.SpinEdit();
        levelLabel = new DevExpress.XtraEditors.LabelControl();
        browseFileButton = new DevExpress.XtraEditors.SimpleButton();
        browseFolderButton = new DevExpress.XtraEditors.SimpleButton();
        saveDialog = new System.Windows.Forms.SaveFileDialog();
        ((System.ComponentModel.ISupportInitialize)mainPanel).BeginInit();
        ((System.Windows.Forms.Control)mainPanel).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)logPanel).BeginInit();
        ((System.Windows.Forms.Control)logPanel).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)bottomPanel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)imageList).BeginInit();
        ((System.ComponentModel.ISupportInitialize)optionThreeCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)optionTwoCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)optionOneCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)optionFourCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)folderPathCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)formatCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pageCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)optionFiveCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)levelSpin.Properties).BeginInit();
        ((System.Windows.Forms.Control)this).SuspendLayout();
        ((System.Windows.Forms.Control)(object)mainPanel).Size = new System.Drawing.Size(796, 509);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)levelSpin);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)levelLabel);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)optionFiveCheck);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)browseFileButton);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)pageCombo);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)pageLabel);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)formatCombo);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)browseFolderButton);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)folderPathCombo);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)optionFourCheck);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)formatLabel);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)optionThreeCheck);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)optionTwoCheck);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)optionOneCheck);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)folderPathLabel);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)listLabel);
        ((System.Windows.Forms.Control)(object)logPanel).Controls.Add((System.Windows.Forms.Control)(object)dualList);
        ((System.Windows.Forms.Control)(object)logPanel).MinimumSize = new System.Drawing.Size(0, 432);
        ((System.Windows.Forms.Control)(object)logPanel).Size = new System.Drawing.Size(796, 432);
        ((System.Windows.Forms.Control)(object)bottomPanel).Location = new System.Drawing.Point(0, 432);
        ((System.Windows.Forms.Control)(object)bottomPanel).Size = new System.Drawing.Size(796, 100);
        imageList.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399663868));
        imageList.Images.SetKeyName(0, StringLookup.GetString(-1399663843));
        imageList.Images.SetKeyName(1, StringLookup.GetString(-1399660480));
        imageList.Images.SetKeyName(2, StringLookup.GetString(-1399740291));
        imageList.Images.SetKeyName(3, StringLookup.GetString(-1399701949));
        imageList.Images.SetKeyName(4, StringLookup.GetString(-1399668147));
        ((System.Windows.Forms.Control)(object)splitter).Location = new System.Drawing.Point(0, 432);
        ((System.Windows.Forms.Control)(object)splitter).Size = new System.Drawing.Size(796, 4);
        ((System.Windows.Forms.Control)optionThreeCheck).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        ((System.Windows.Forms.Control)optionThreeCheck).Location = new System.Drawing.Point(10, 342);
        ((System.Windows.Forms.Control)optionThreeCheck).Name = StringLookup.GetString(-1399747380);
        optionThreeCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        optionThreeCheck.Properties.Appearance.Options.UseFont = true;
        optionThreeCheck.Properties.Caption = StringLookup.GetString(-1399747360);
        ((System.Windows.Forms.Control)optionThreeCheck).Size = new System.Drawing.Size(775, 21);
        ((System.Windows.Forms.Control)optionThreeCheck).TabIndex = 13;
        ((System.Windows.Forms.Control)optionTwoCheck).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        ((System.Windows.Forms.Control)optionTwoCheck).Location = new System.Drawing.Point(10, 315);
        ((System.Windows.Forms.Control)optionTwoCheck).Name = StringLookup.GetString(-1399747495);
        optionTwoCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        optionTwoCheck.Properties.Appearance.Options.UseFont = true;
        optionTwoCheck.Properties.Caption = StringLookup.GetString(-1399747472);
        ((System.Windows.Forms.Control)optionTwoCheck).Size = new System.Drawing.Size(773, 21);
        ((System.Windows.Forms.Control)optionTwoCheck).TabIndex = 12;
        ((System.Windows.Forms.Control)optionOneCheck).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        ((System.Windows.Forms.Control)optionOneCheck).Location = new System.Drawing.Point(10, 288);
        ((System.Windows.Forms.Control)optionOneCheck).Name = StringLookup.GetString(-1399747135);
        optionOneCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        optionOneCheck.Properties.Appearance.Options.UseFont = true;
        optionOneCheck.Properties.Caption = StringLookup.GetString(-1399747120);
        ((System.Windows.Forms.Control)optionOneCheck).Size = new System.Drawing.Size(773, 21);
        ((System.Windows.Forms.Control)optionOneCheck).TabIndex = 11;
        folderPathLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        ((System.Windows.Forms.Control)folderPathLabel).Location = new System.Drawing.Point(12, 170);
        ((System.Windows.Forms.Control)folderPathLabel).Name = StringLookup.GetString(-1399747295);
        ((System.Windows.Forms.Control)folderPathLabel).Size = new System.Drawing.Size(134, 16);
        ((System.Windows.Forms.Control)folderPathLabel).TabIndex = 2;
        ((System.Windows.Forms.Control)folderPathLabel).Text = StringLookup.GetString(-1399747271);
        listLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        ((System.Windows.Forms.Control)listLabel).Location = new System.Drawing.Point(12, 6);
        ((System.Windows.Forms.Control)listLabel).Name = StringLookup.GetString(-1399738867);
        ((System.Windows.Forms.Control)listLabel).Size = new System.Drawing.Size(61, 16);
        ((System.Windows.Forms.Control)listLabel).TabIndex = 0;
        ((System.Windows.Forms.Control)listLabel).Text = StringLookup.GetString(-1399738855);
        ((System.Windows.Forms.Control)dualList).BackColor = System.Drawing.SystemColors.ControlLightLight;
        ((System.Windows.Forms.Control)dualList).Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        dualList.SelectImageList = null;
        dualList.LeftCaption = StringLookup.GetString(-1399664350);
        ((System.Windows.Forms.Control)dualList).Location = new System.Drawing.Point(12, 25);
        ((System.Windows.Forms.Control)dualList).Margin = new System.Windows.Forms.Padding(0);
        ((System.Windows.Forms.Control)dualList).Name = StringLookup.GetString(-1399738837);
        dualList.ReadOnly = false;
        dualList.RightCaption = StringLookup.GetString(-1399664319);
        ((System.Windows.Forms.Control)dualList).Size = new System.Drawing.Size(771, 129);
        ((System.Windows.Forms.Control)dualList).TabIndex = 1;
        dualList.AddItemRemovedHandler(delegate (string path)
        {
            if (silentCount == 0)
            {
                pathChanged?.Invoke(path);
            }
        });
        dualList.AddItemReturnedHandler(new StringOnlyHandler(OnItemReturned));
        formatLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        ((System.Windows.Forms.Control)formatLabel).Location = new System.Drawing.Point(12, 232);
        ((System.Windows.Forms.Control)formatLabel).Name = StringLookup.GetString(-1399747240);
        ((System.Windows.Forms.Control)formatLabel).Size = new System.Drawing.Size(107, 16);
        ((System.Windows.Forms.Control)formatLabel).TabIndex = 8;
        ((System.Windows.Forms.Control)formatLabel).Text = StringLookup.GetString(-1399747217);
        ((System.Windows.Forms.Control)optionFourCheck).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        ((System.Windows.Forms.Control)optionFourCheck).Location = new System.Drawing.Point(10, 261);
        ((System.Windows.Forms.Control)optionFourCheck).Name = StringLookup.GetString(-1399750016);
        optionFourCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        optionFourCheck.Properties.Appearance.Options.UseFont = true;
        optionFourCheck.Properties.Caption = StringLookup.GetString(-1399749985);
        ((System.Windows.Forms.Control)optionFourCheck).Size = new System.Drawing.Size(773, 21);
        ((System.Windows.Forms.Control)optionFourCheck).TabIndex = 10;
        ((System.Windows.Forms.Control)folderPathCombo).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        ((System.Windows.Forms.Control)folderPathCombo).Location = new System.Drawing.Point(164, 167);
        ((System.Windows.Forms.Control)folderPathCombo).Name = StringLookup.GetString(-1399750127);
        folderPathCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        folderPathCombo.Properties.Appearance.Options.UseFont = true;
        folderPathCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        folderPathCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        folderPathCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5))
        });
        ((System.Windows.Forms.Control)folderPathCombo).Size = new System.Drawing.Size(591, 25);
        ((System.Windows.Forms.Control)folderPathCombo).TabIndex = 3;
        ((System.Windows.Forms.Control)formatCombo).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        ((System.Windows.Forms.Control)formatCombo).Location = new System.Drawing.Point(164, 229);
        ((System.Windows.Forms.Control)formatCombo).Name = StringLookup.GetString(-1399750112);
        formatCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatCombo.Properties.Appearance.Options.UseFont = true;
        formatCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        formatCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5))
        });
        ((System.Windows.Forms.Control)formatCombo).Size = new System.Drawing.Size(619, 25);
        ((System.Windows.Forms.Control)formatCombo).TabIndex = 9;
        ((System.Windows.Forms.Control)pageCombo).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        ((System.Windows.Forms.Control)pageCombo).Location = new System.Drawing.Point(164, 198);
        ((System.Windows.Forms.Control)pageCombo).Name = StringLookup.GetString(-1399750089);
        pageCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        pageCombo.Properties.Appearance.Options.UseFont = true;
        pageCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        pageCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        pageCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5))
        });
        ((System.Windows.Forms.Control)pageCombo).Size = new System.Drawing.Size(591, 25);
        ((System.Windows.Forms.Control)pageCombo).TabIndex = 6;
        pageLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        ((System.Windows.Forms.Control)pageLabel).Location = new System.Drawing.Point(12, 201);
        ((System.Windows.Forms.Control)pageLabel).Name = StringLookup.GetString(-1399750073);
        ((System.Windows.Forms.Control)pageLabel).Size = new System.Drawing.Size(128, 16);
        ((System.Windows.Forms.Control)pageLabel).TabIndex = 5;
        ((System.Windows.Forms.Control)pageLabel).Text = StringLookup.GetString(-1399750057);
        ((System.Windows.Forms.Control)optionFiveCheck).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        ((System.Windows.Forms.Control)optionFiveCheck).Location = new System.Drawing.Point(10, 369);
        ((System.Windows.Forms.Control)optionFiveCheck).Name = StringLookup.GetString(-1399750026);
        optionFiveCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        optionFiveCheck.Properties.Appearance.Options.UseFont = true;
        optionFiveCheck.Properties.Caption = StringLookup.GetString(-1399749754);
        ((System.Windows.Forms.Control)optionFiveCheck).Size = new System.Drawing.Size(775, 21);
        ((System.Windows.Forms.Control)optionFiveCheck).TabIndex = 14;
        levelSpin.EditValue = new decimal(new int[4] { 4, 0, 0, 0 });
        ((System.Windows.Forms.Control)levelSpin).Location = new System.Drawing.Point(522, 397);
        ((System.Windows.Forms.Control)levelSpin).Margin = new System.Windows.Forms.Padding(4);
        ((System.Windows.Forms.Control)levelSpin).Name = StringLookup.GetString(-1399749717);
        levelSpin.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        levelSpin.Properties.Appearance.Options.UseFont = true;
        levelSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton()
        });
        levelSpin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        levelSpin.Properties.IsFloatValue = false;
        levelSpin.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
        levelSpin.Properties.MaxValue = new decimal(new int[4] { 100, 0, 0, 0 });
        levelSpin.Properties.MinValue = new decimal(new int[4] { 1, 0, 0, 0 });
        ((System.Windows.Forms.Control)levelSpin).Size = new System.Drawing.Size(72, 25);
        ((System.Windows.Forms.Control)levelSpin).TabIndex = 16;
        levelLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        ((System.Windows.Forms.Control)levelLabel).Location = new System.Drawing.Point(12, 401);
        ((System.Windows.Forms.Control)levelLabel).Margin = new System.Windows.Forms.Padding(4);
        ((System.Windows.Forms.Control)levelLabel).Name = StringLookup.GetString(-1399749686);
        ((System.Windows.Forms.Control)levelLabel).Size = new System.Drawing.Size(491, 16);
        ((System.Windows.Forms.Control)levelLabel).TabIndex = 15;
        ((System.Windows.Forms.Control)levelLabel).Text = StringLookup.GetString(-1399749655);
        ((System.Windows.Forms.Control)browseFileButton).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        ((System.Windows.Forms.Control)browseFileButton).CausesValidation = false;
        browseFileButton.Image = (System.Drawing.Image)ImageResources7.LoadBitmap33();
        browseFileButton.ImageLocation = (DevExpress.XtraEditors.ImageLocation)2;
        ((System.Windows.Forms.Control)browseFileButton).Location = new System.Drawing.Point(761, 198);
        ((System.Windows.Forms.Control)browseFileButton).Name = StringLookup.GetString(-1399749812);
        ((System.Windows.Forms.Control)browseFileButton).Size = new System.Drawing.Size(22, 23);
        ((System.Windows.Forms.Control)browseFileButton).TabIndex = 7;
        ((System.Windows.Forms.Control)browseFileButton).Click += new System.EventHandler(BrowseFileClick);
        ((System.Windows.Forms.Control)browseFolderButton).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        ((System.Windows.Forms.Control)browseFolderButton).CausesValidation = false;
        browseFolderButton.Image = (System.Drawing.Image)ImageResources7.LoadBitmap26();
        browseFolderButton.ImageLocation = (DevExpress.XtraEditors.ImageLocation)2;
        ((System.Windows.Forms.Control)browseFolderButton).Location = new System.Drawing.Point(761, 167);
        ((System.Windows.Forms.Control)browseFolderButton).Name = StringLookup.GetString(-1399749793);
        ((System.Windows.Forms.Control)browseFolderButton).Size = new System.Drawing.Size(22, 23);
        ((System.Windows.Forms.Control)browseFolderButton).TabIndex = 4;
        ((System.Windows.Forms.Control)browseFolderButton).Click += new System.EventHandler(BrowseFolderClick);
        ((System.Windows.Forms.FileDialog)saveDialog).DefaultExt = StringLookup.GetString(-1399671815);
        ((System.Windows.Forms.FileDialog)saveDialog).Filter = StringLookup.GetString(-1399749778);
        ((System.Windows.Forms.FileDialog)saveDialog).ValidateNames = false;
        ((System.Windows.Forms.Control)this).Name = StringLookup.GetString(-1399750528);
        ((System.Windows.Forms.Control)this).Size = new System.Drawing.Size(796, 556);
        ((System.ComponentModel.ISupportInitialize)mainPanel).EndInit();
        ((System.Windows.Forms.Control)mainPanel).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)logPanel).EndInit();
        ((System.Windows.Forms.Control)logPanel).ResumeLayout(false);
        ((System.Windows.Forms.Control)(object)logPanel).PerformLayout();
        ((System.ComponentModel.ISupportInitialize)bottomPanel).EndInit();
        ((System.ComponentModel.ISupportInitialize)imageList).EndInit();
        ((System.ComponentModel.ISupportInitialize)optionThreeCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)optionTwoCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)optionOneCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)optionFourCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)folderPathCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)formatCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)pageCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)optionFiveCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)levelSpin.Properties).EndInit();
        ((System.Windows.Forms.Control)this).ResumeLayout(false);
    }
}
