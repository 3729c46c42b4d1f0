/*
 * Builds the map-reduce editor. The binder constructor wraps each toolbar button, input field and
 * script editor in a binding from the supplied binder and keeps it in a field. The public getters
 * hand those bindings out, so other code can read the inputs and react to the buttons. Results
 * come back through ShowDataResult and ShowLogResult, which clear and refill the log editor, pick
 * a result tab and open the result panel. The supplied data viewer is placed in the Result tab
 * once and is exposed as a document writer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

internal partial class MapReduceEditorForm : BaseChildForm, IFolderNode, IWidget
{
	/// <summary>
	/// Returned by GetDataViewer as an IDocumentWriter. It lives inside tpData, so it can be seen
	/// only while that tab page is visible.
	/// </summary>
	private readonly DataViewerControl _dataViewer;

	private IColumnView _executeBinding;

	private IColumnView _loadBinding;

	private IColumnView _saveBinding;

	private ITaggable _collectionBinding;

	private ICheckBinding _useLimitBinding;

	private INumericBinding _limitBinding;

	private ITaggable _outputBinding;

	private ITextBinding _collectionNameBinding;

	private ITextBinding _databaseNameBinding;

	/// <summary>
	/// The six script bindings are readonly and set only in the binder constructor. With the
	/// parameterless constructor, these and all other bindings stay null, and their getters return
	/// null.
	/// </summary>
	private readonly IScriptEditorBinding _mapEditor;

	private readonly IScriptEditorBinding _reduceEditor;

	private readonly IScriptEditorBinding _finalizationEditor;

	private readonly IScriptEditorBinding _queryEditor;

	private readonly IScriptEditorBinding _scopeEditor;

	private readonly IScriptEditorBinding _sortEditor;

	/// <summary>
	/// Builds the layout only; no bindings are made and no data viewer is attached.
	/// </summary>
	public MapReduceEditorForm()
	{
		InitializeComponent_1();
	}

	public MapReduceEditorForm(IControlBinder binder, DataViewerControl dataViewerControl)
	{
		// Checked before InitializeComponent_1, so no controls are built when the viewer is
		// missing.
		if (dataViewerControl == null)
		{
			throw new ArgumentNullException("dataViewerControl");
		}
		this._dataViewer = dataViewerControl;
		InitializeComponent_1();

		// Bindings must be made after InitializeComponent_1, since they wrap the controls it
		// creates.
		this.SetExecuteBinding(binder.CreateBarItemBinding(this.bbExecute));
		this.SetLoadBinding(binder.CreateBarItemBinding(this.bbLoad));
		this.SetSaveBinding(binder.CreateBarItemBinding(this.bbSave));

		this.SetCollectionBinding(binder.CreateComboEditBinding(this.edCollection, null));
		this.SetUseLimitBinding(binder.CreateCheckBinding(this.cbUseLimit, null));
		this.SetLimitBinding(binder.CreateSpinEditBinding(this.edLimit, null));

		this.SetOutputBinding(binder.CreateComboEditBinding(this.cbOutput, null));
		this.SetCollectionNameBinding(binder.CreateTextEditBinding(this.edCollectionName, null));
		this.SetDatabaseNameBinding(binder.CreateTextEditBinding(this.edDatabaseName, null));

		this._mapEditor = binder.CreateScriptEditorBinding(this.seMap, null);
		this._reduceEditor = binder.CreateScriptEditorBinding(this.seReduce, null);
		this._finalizationEditor = binder.CreateScriptEditorBinding(this.seFinalization, null);
		this._queryEditor = binder.CreateScriptEditorBinding(this.seQuery, null);
		this._scopeEditor = binder.CreateScriptEditorBinding(this.seScope, null);
		this._sortEditor = binder.CreateScriptEditorBinding(this.seSort, null);

		// Start state: the result panel is collapsed, the Log tab is selected and the Result tab
		// is hidden until a data result is shown.
		this.scMain.Collapsed = true;
		this.tcResult.SelectedTabPage = this.tpLog;
		this.tpData.PageVisible = false;

		// The viewer is moved into tpData after the layout exists and fills that page; 170 is the
		// document column width passed to it.
		this._dataViewer.Parent = this.tpData;
		this._dataViewer.Dock = DockStyle.Fill;
		this._dataViewer.SetDocumentColumnWidth(170);
	}

	public void Activate()
	{
	}

	public void Deactivate()
	{
	}

	/// <summary>
	/// Both show methods clear the log editor first, so each call replaces the earlier output
	/// instead of adding to it. This one also makes the Result tab visible and selects it.
	/// </summary>
	public void ShowDataResult(string text)
	{
		this.edLog.GetEditor().Clear();
		this.edLog.AppendText(text);
		this.tpData.PageVisible = true;
		this.tcResult.SelectedTabPage = this.tpData;
		this.ExpandResultPanel();
	}

	/// <summary>
	/// Writes through AppendColoredText rather than AppendText and hides the Result tab again, so a
	/// log shown after a data result leaves only the Log tab visible.
	/// </summary>
	public void ShowLogResult(string text)
	{
		this.edLog.GetEditor().Clear();
		this.edLog.AppendColoredText(text);
		this.tpData.PageVisible = false;
		this.tcResult.SelectedTabPage = this.tpLog;
		this.ExpandResultPanel();
	}

	protected override Image GetIconImage()
	{
		return ImageResources2.GetMapReduceIcon();
	}

	public IColumnView GetExecuteBinding()
	{
		return this._executeBinding;
	}

	private void SetExecuteBinding(IColumnView binding)
	{
		this._executeBinding = binding;
	}
	public IColumnView GetLoadBinding()
	{
		return this._loadBinding;
	}

	private void SetLoadBinding(IColumnView binding)
	{
		this._loadBinding = binding;
	}
	public IColumnView GetSaveBinding()
	{
		return this._saveBinding;
	}

	private void SetSaveBinding(IColumnView binding)
	{
		this._saveBinding = binding;
	}

	public ITaggable GetCollectionBinding()
	{
		return this._collectionBinding;
	}

	private void SetCollectionBinding(ITaggable binding)
	{
		this._collectionBinding = binding;
	}
	public ICheckBinding GetUseLimitBinding()
	{
		return this._useLimitBinding;
	}

	private void SetUseLimitBinding(ICheckBinding binding)
	{
		this._useLimitBinding = binding;
	}
	public INumericBinding GetLimitBinding()
	{
		return this._limitBinding;
	}

	private void SetLimitBinding(INumericBinding binding)
	{
		this._limitBinding = binding;
	}

	public ITaggable GetOutputBinding()
	{
		return this._outputBinding;
	}

	private void SetOutputBinding(ITaggable binding)
	{
		this._outputBinding = binding;
	}
	public ITextBinding GetCollectionNameBinding()
	{
		return this._collectionNameBinding;
	}

	private void SetCollectionNameBinding(ITextBinding binding)
	{
		this._collectionNameBinding = binding;
	}
	public ITextBinding GetDatabaseNameBinding()
	{
		return this._databaseNameBinding;
	}

	private void SetDatabaseNameBinding(ITextBinding binding)
	{
		this._databaseNameBinding = binding;
	}

	public IScriptEditorBinding GetMapScriptBinding()
	{
		return this._mapEditor;
	}

	public IScriptEditorBinding GetReduceScriptBinding()
	{
		return this._reduceEditor;
	}

	public IScriptEditorBinding GetFinalizationScriptBinding()
	{
		return this._finalizationEditor;
	}

	public IScriptEditorBinding GetQueryScriptBinding()
	{
		return this._queryEditor;
	}

	public IScriptEditorBinding GetScopeScriptBinding()
	{
		return this._scopeEditor;
	}

	public IScriptEditorBinding GetSortScriptBinding()
	{
		return this._sortEditor;
	}

	public IDocumentWriter GetDataViewer()
	{
		return this._dataViewer;
	}

	/// <summary>
	/// Never collapses the panel. Once a result has opened it, it stays open for all later calls.
	/// </summary>
	private void ExpandResultPanel()
	{
		if (this.scMain.Collapsed)
		{
			this.scMain.Collapsed = false;
		}
	}
	/// <summary>
	/// Returns seven managers: the form's own, plus the one that each of the six script editors
	/// provides.
	/// </summary>
	protected override BarManager[] GetBarManagers()
	{
		return new BarManager[]
		{
			this.barManager,
			this.seQuery.GetBarManager(),
			this.seScope.GetBarManager(),
			this.seSort.GetBarManager(),
			this.seMap.GetBarManager(),
			this.seReduce.GetBarManager(),
			this.seFinalization.GetBarManager()
		};
	}
}
