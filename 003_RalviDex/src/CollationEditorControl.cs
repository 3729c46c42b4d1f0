using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Collation options of a collection or view: locale, strength, case first, alternate and max
/// variable as lists; case level, numeric ordering, backwards and normalization as switches.
/// </summary>
internal class CollationEditorControl : UserControl, ICollationEditor
{
	private readonly ITaggable localeBinding;
	private readonly ITaggable strengthBinding;
	private readonly ICheckBinding caseLevelBinding;
	private readonly ITaggable caseFirstBinding;
	private readonly ICheckBinding numericOrderingBinding;
	private readonly ITaggable alternateBinding;
	private readonly ITaggable maxVariableBinding;
	private readonly ICheckBinding backwardsBinding;
	private readonly ICheckBinding normalizationBinding;

	private LabelControl laLocale;
	private ComboBoxEdit edLocale;
	private LabelControl laStrength;
	private ComboBoxEdit edStrength;
	private CheckEdit ceCaseLevel;
	private LabelControl laCaseFirst;
	private ComboBoxEdit edCaseFirst;
	private CheckEdit ceNumericOrdering;
	private LabelControl laAlternate;
	private ComboBoxEdit edAlternate;
	private LabelControl laMaxVariable;
	private ComboBoxEdit edMaxVariable;
	private CheckEdit ceBackwards;
	private CheckEdit ceNormalization;

	public CollationEditorControl()
	{
		InitializeComponent();
	}

	public CollationEditorControl(IControlBinder binder) : this()
	{
		localeBinding = binder.CreateComboEditBinding(edLocale, laLocale);
		strengthBinding = binder.CreateComboEditBinding(edStrength, laStrength);
		caseLevelBinding = binder.CreateCheckBinding(ceCaseLevel, null);
		caseFirstBinding = binder.CreateComboEditBinding(edCaseFirst, laCaseFirst);
		numericOrderingBinding = binder.CreateCheckBinding(ceNumericOrdering, null);
		alternateBinding = binder.CreateComboEditBinding(edAlternate, laAlternate);
		maxVariableBinding = binder.CreateComboEditBinding(edMaxVariable, laMaxVariable);
		backwardsBinding = binder.CreateCheckBinding(ceBackwards, null);
		normalizationBinding = binder.CreateCheckBinding(ceNormalization, null);
	}

	public ITaggable NameOptionsBox()
	{
		return localeBinding;
	}

	public ITaggable RefreshSecondsBox()
	{
		return strengthBinding;
	}

	public ICheckBinding LocksEnabledCheck()
	{
		return caseLevelBinding;
	}

	public ITaggable OutputFormatBox()
	{
		return caseFirstBinding;
	}

	public ICheckBinding SelectAllCheck()
	{
		return numericOrderingBinding;
	}

	public ITaggable SortFieldBox()
	{
		return alternateBinding;
	}

	public ITaggable EncodingModeBox()
	{
		return maxVariableBinding;
	}

	public ICheckBinding HideEmptyCheck()
	{
		return backwardsBinding;
	}

	public ICheckBinding VerboseCheck()
	{
		return normalizationBinding;
	}

	private void InitializeComponent()
	{
		laLocale = new LabelControl();
		edLocale = new ComboBoxEdit();
		laStrength = new LabelControl();
		edStrength = new ComboBoxEdit();
		ceCaseLevel = new CheckEdit();
		laCaseFirst = new LabelControl();
		edCaseFirst = new ComboBoxEdit();
		ceNumericOrdering = new CheckEdit();
		laAlternate = new LabelControl();
		edAlternate = new ComboBoxEdit();
		laMaxVariable = new LabelControl();
		edMaxVariable = new ComboBoxEdit();
		ceBackwards = new CheckEdit();
		ceNormalization = new CheckEdit();
		SuspendLayout();
		// One row per option, labels on the left and editors from x = 120.
		AddListRow(laLocale, edLocale, "Locale", 0);
		AddListRow(laStrength, edStrength, "Strength", 1);
		AddCheckRow(ceCaseLevel, "Case level", 2);
		AddListRow(laCaseFirst, edCaseFirst, "Case first", 3);
		AddCheckRow(ceNumericOrdering, "Numeric ordering", 4);
		AddListRow(laAlternate, edAlternate, "Alternate", 5);
		AddListRow(laMaxVariable, edMaxVariable, "Max variable", 6);
		AddCheckRow(ceBackwards, "Backwards", 7);
		AddCheckRow(ceNormalization, "Normalization", 8);
		Font = new Font("Tahoma", 10F);
		Name = "CollationEditorControl";
		Size = new Size(400, 9 * 30);
		ResumeLayout(false);
	}

	private void AddListRow(LabelControl label, ComboBoxEdit edit, string caption, int row)
	{
		label.Text = caption;
		label.Location = new Point(0, row * 30 + 3);
		edit.Location = new Point(120, row * 30);
		edit.Size = new Size(260, 22);
		edit.TabIndex = row;
		Controls.Add(label);
		Controls.Add(edit);
	}

	private void AddCheckRow(CheckEdit check, string caption, int row)
	{
		check.Properties.Caption = caption;
		check.Location = new Point(118, row * 30);
		check.Size = new Size(262, 22);
		check.TabIndex = row;
		Controls.Add(check);
	}
}
