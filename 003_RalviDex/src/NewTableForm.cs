/*
 * Builds the create-collection dialog on top of the designer layout. The constructor wraps each
 * editor in a binding from the supplied binder and keeps it in a field, and the public getters
 * hand those bindings out. For example, GetHeaderPanel returns the collection-name binding and
 * GetStatusPanel returns the collation editor. Three flags decide which of the storage engine,
 * validation and collation tabs are shown, and SetLayoutFlags may change them after construction.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

internal partial class NewTableForm : DialogForm, IPanelLayout, IAccessible
{
	private ITextBinding tableNameBinding;

	private ICheckBinding cappedBinding;

	private ITextBinding maxBinding;

	private ITextBinding sizeBinding;

	private ICheckBinding autoIndexIdBinding;

	private ICheckBinding noPaddingBinding;

	private IScriptEditorBinding storageEngineBinding;

	private readonly IScriptEditorBinding validatorBinding;

	private readonly ITaggable validationLevelBinding;

	private readonly ITaggable validationActionBinding;

	private readonly IColumnView showCommandButton;

	private readonly ICollationEditor collationEditor;

	/// <summary>
	/// These flags hold the requested visibility of the optional tabs; UpdatePageVisibility is the
	/// only place that applies them to the pages.
	/// </summary>
	private bool storageEnginePageVisible;

	private bool validatorPageVisible;

	private bool collationPageVisible;

	/// <summary>
	/// InitializeComponent must run first, since every binding wraps a control it creates. The size
	/// and max bindings also receive their labels; the other bindings get null.
	/// </summary>
	public NewTableForm(IControlBinder binder, Form owner) : base(binder, owner)
	{
		this.InitializeComponent();
		this.SetTableNameBinding(binder.CreateTextEditBinding(this.edTableName, null));
		this.SetCappedBinding(binder.CreateCheckBinding(this.ceCapped, null));
		this.SetSizeBinding(binder.CreateTextEditBinding(this.edSize, this.laSize as Control));
		this.SetMaxBinding(binder.CreateTextEditBinding(this.edMax, this.laMax as Control));
		this.SetAutoIndexIdBinding(binder.CreateCheckBinding(this.edAutoIndexId, null));
		this.SetNoPaddingBinding(binder.CreateCheckBinding(this.edNoPadding, null));
		this.SetStorageEngineBinding(binder.CreateScriptEditorBinding(this.edStorageEngine, null));
		this.validatorBinding = binder.CreateScriptEditorBinding(this.edValidator, null);
		this.validationLevelBinding = binder.CreateComboEditBinding(this.edValidationLevel, null);
		this.validationActionBinding = binder.CreateComboEditBinding(this.edValidationAction, null);
		this.showCommandButton = binder.CreateSimpleButtonBinding(this.bShowCommand);
		// The collation tab has no designer controls, so its editor is built here and placed on
		// that tab by setting Parent.
		CollationEditorControl collationEditorControl = new CollationEditorControl(binder);
		collationEditorControl.Parent = this.tpCollation;
		collationEditorControl.Location = new Point(15, 14);
		this.collationEditor = collationEditorControl;
		// The dialog opens on the Options tab, and all three optional tabs start visible until
		// SetLayoutFlags says otherwise.
		this.tcOptions.SelectedTabPage = this.tpOptions;
		this.storageEnginePageVisible = true;
		this.validatorPageVisible = true;
		this.collationPageVisible = true;
		this.UpdatePageVisibility();
	}

	public override void ShowForm()
	{
		// Focus is put on the name box before the base ShowForm call runs.
		this.edTableName.Focus();
		this.edTableName.Select();
		base.ShowForm();
	}

	/// <summary>
	/// Overwrites all three flags at once and reapplies them; a false hides that tab without
	/// clearing what its editor holds.
	/// </summary>
	public void SetLayoutFlags(bool showStorageEngine, bool showValidator, bool showCollation)
	{
		this.storageEnginePageVisible = showStorageEngine;
		this.validatorPageVisible = showValidator;
		this.collationPageVisible = showCollation;
		this.UpdatePageVisibility();
	}

	protected override int GetHelpTopicId()
	{
		return 210;
	}

	/// <summary>
	/// Copies the flags onto the tab pages; the Options tab has no flag and is never hidden here.
	/// </summary>
	private void UpdatePageVisibility()
	{
		this.tpStorageEngine.PageVisible = this.storageEnginePageVisible;
		this.tpValidator.PageVisible = this.validatorPageVisible;
		this.tpCollation.PageVisible = this.collationPageVisible;
	}

	/// <summary>
	/// Each getter below returns the binding or editor stored by the constructor, without creating
	/// or checking anything.
	/// </summary>
	public ITextBinding GetHeaderPanel()
	{
		return this.tableNameBinding;
	}

	private void SetTableNameBinding(ITextBinding value)
	{
		this.tableNameBinding = value;
	}

	public ICheckBinding GetBodyPanel()
	{
		return this.cappedBinding;
	}

	private void SetCappedBinding(ICheckBinding value)
	{
		this.cappedBinding = value;
	}

	public ITextBinding GetFooterPanel()
	{
		return this.maxBinding;
	}

	private void SetMaxBinding(ITextBinding value)
	{
		this.maxBinding = value;
	}

	public ITextBinding GetSidePanel()
	{
		return this.sizeBinding;
	}

	private void SetSizeBinding(ITextBinding value)
	{
		this.sizeBinding = value;
	}

	public ICheckBinding GetLeftPanel()
	{
		return this.autoIndexIdBinding;
	}

	private void SetAutoIndexIdBinding(ICheckBinding value)
	{
		this.autoIndexIdBinding = value;
	}

	public ICheckBinding GetRightPanel()
	{
		return this.noPaddingBinding;
	}

	private void SetNoPaddingBinding(ICheckBinding value)
	{
		this.noPaddingBinding = value;
	}

	public IScriptEditorBinding GetTopBorder()
	{
		return this.storageEngineBinding;
	}

	private void SetStorageEngineBinding(IScriptEditorBinding value)
	{
		this.storageEngineBinding = value;
	}

	public IScriptEditorBinding GetBottomBorder()
	{
		return this.validatorBinding;
	}

	public ITaggable GetHorizontalSpacing()
	{
		return this.validationLevelBinding;
	}

	public ITaggable GetVerticalSpacing()
	{
		return this.validationActionBinding;
	}

	public IColumnView GetContentPanel()
	{
		return this.showCommandButton;
	}

	public ICollationEditor GetStatusPanel()
	{
		return this.collationEditor;
	}
}
