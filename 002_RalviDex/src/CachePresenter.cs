/*
 * Links an editor pane to a page store in both directions. The constructor subscribes four pane
 * events, and each handler passes the event's data straight to one store call. It then pairs pane
 * controls with store bindings, one to one. PushToView copies three pane states into the store.
 * OnBeforeResync detaches the four handlers so they stop forwarding pane events.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Windows.Forms;

internal sealed class CachePresenter : BindingBase<IEditorPane, IPageStore>, IView, IBindingSource<IEditorPane, IPageStore>
{
	/// <summary>
	/// GetFirst supplies the pane side and GetSecond the store side, as the calls below use them.
	/// Each of the four subscriptions here has a matching removal in OnBeforeResync, so a handler
	/// added here must be removed there too.
	/// </summary>
	public CachePresenter(IEditorPane httpRequest, IPageStore maintenanceStatus)
		: base(httpRequest, maintenanceStatus)
	{
		this.GetFirst().AddShowHandler(new ShowHandler2(OnShow));
		this.GetFirst().AddHideHandler(new SimpleHandler2(OnHide));
		this.GetFirst().AddIndexHandler(new IndexHandler2(OnIndexChanged));
		this.GetFirst().AddValidateHandler(new StringSequenceHandler(OnValidate));
		// The open and save buttons go through BindOptions to two store handles. Every control
		// after them goes through BindEditor, each to its own store binding.
		BindingExtensions22.BindOptions(this.GetFirst().GetOpenButton(), this.GetSecond().Handle());
		BindingExtensions22.BindOptions(this.GetFirst().GetSaveButton(), this.GetSecond().OwnerHandle());
		BindingExtensions3.BindEditor(this.GetFirst().GetTitleLabel(), this.GetSecond().NameBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetBodyPanel(), this.GetSecond().SkipHiddenBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetHeaderPanel(), this.GetSecond().ScanOnSaveBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetSidePanel(), this.GetSecond().ExtraOptionBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetFirstField(), this.GetSecond().ListBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetFooterPanel(), this.GetSecond().ShowHintsBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetThirdField(), this.GetSecond().TitleBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetSecondField(), this.GetSecond().PathBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetFourthField(), this.GetSecond().BodyBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetFifthField(), this.GetSecond().SourceBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetSixthField(), this.GetSecond().CodeBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetSeventhField(), this.GetSecond().SuffixBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetEighthField(), this.GetSecond().PrefixBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetPanel(), this.GetSecond().EnableLoggingBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetGrid(), this.GetSecond().LimitBinding());
		BindingExtensions3.BindEditor(this.GetFirst().GetNinthField(), this.GetSecond().IncludeListBinding());
	}

	/// <summary>
	/// This handler and the three below hold no state. Each passes its event argument unchanged to
	/// a single store method and checks nothing first.
	/// </summary>
	private void OnValidate(IEnumerable<string> eulaIds)
	{
		this.GetSecond().SetListItems(eulaIds);
	}

	private void OnIndexChanged(int daysBeforeShowEula)
	{
		this.GetSecond().SetActivePage(daysBeforeShowEula);
	}

	private void OnHide()
	{
		this.GetSecond().HideBusyPanel();
	}

	private void OnShow()
	{
		this.GetSecond().ShowBusyPanel();
	}

	/// <summary>
	/// Pushes three pane states into the store. The ninth field's selection decides whether the
	/// advanced page shows. The dirty flag is handed to SetDialogTitle. The read-only flag decides
	/// whether the source page shows.
	/// </summary>
	protected override void PushToView()
	{
		this.GetSecond().SetAdvancedPageVisible(this.GetFirst().GetNinthField().IsSelected());
		this.GetSecond().SetDialogTitle(this.GetFirst().IsDirty());
		this.GetSecond().SetSourcePageVisible(this.GetFirst().IsReadOnly());
	}

	/// <summary>
	/// The base call runs before the handlers come off. Each removal builds a new delegate, which
	/// still works because C# delegate removal matches on target object and method, not on the
	/// delegate instance. Leaving out any of the four removals would keep that handler subscribed.
	/// </summary>
	protected override void OnBeforeResync()
	{
		base.OnBeforeResync();
		this.GetFirst().RemoveShowHandler(new ShowHandler2(OnShow));
		this.GetFirst().RemoveHideHandler(new SimpleHandler2(OnHide));
		this.GetFirst().RemoveIndexHandler(new IndexHandler2(OnIndexChanged));
		this.GetFirst().RemoveValidateHandler(new StringSequenceHandler(OnValidate));
	}
}
