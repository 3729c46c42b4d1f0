/*
 * Connects a page controller to a collection view. The constructor subscribes seven controller
 * events, binds five options and three editors to view adapters, and registers a completion source
 * on the view. Each event handler forwards its arguments to one view method, so data flows from
 * controller to view, while the completion source pulls from the controller whenever the view
 * asks. DetachHandlers removes the event and completion subscriptions again. A second presenter
 * binds two field columns to a session's source and target.
 */
using System.Collections.Generic;

internal sealed class ProfilePresenter3 : ControllerBase<IPageController, ICollectionView>, IViewBindable, IModelBinding<IPageController, ICollectionView>, IPresenterBinding<IPageController, ICollectionView>, IBindingSource<IPageController, ICollectionView>
{
	public ProfilePresenter3(IPageController controller, ICollectionView view, ViewContext context) : base(controller, view, context)
	{
		// Every event subscribed here is removed in DetachHandlers; when adding a handler, add its
		// removal there too or the presenter stays subscribed after detaching.
		GetFirst().AddRefreshed(new PageResetHandler(OnRefreshed));
		GetFirst().AddProgressChanged(new LevelCallback(OnProgressChanged));
		GetFirst().AddFinished(new ToggleHandler2(OnFinished));
		GetFirst().AddStatusChanged(new PairHandler(OnStatusChanged));
		GetFirst().AddItemChanged(new FlagsHandler(OnItemChanged));
		GetFirst().AddItemStarting(new IntPairHandler(OnItemStarting));
		GetFirst().AddInfoRaised(new StringNotifyHandler(OnInfoRaised));
		BindingExtensions22.BindOptions(GetFirst().StopCommand(), GetSecond().PrimaryButtonAdapter());
		BindingExtensions22.BindOptions(GetFirst().ResultsPane(), GetSecond().ToolsMenuAdapter());
		BindingExtensions22.BindOptions(GetFirst().StatusPane(), GetSecond().ThirdItemAdapter());
		BindingExtensions22.BindOptions(GetFirst().ErrorPane(), GetSecond().SecondItemAdapter());
		BindingExtensions22.BindOptions(GetFirst().ToolbarPane(), GetSecond().FirstItemAdapter());
		BindingExtensions3.BindEditor(GetFirst().PreferenceStore(), GetSecond().CheckBoxAdapter());
		BindingExtensions3.BindEditor(GetFirst().ReportCache(), GetSecond().FilterBoxAdapter());
		BindingExtensions3.BindEditor(GetFirst().ContextPreferences(), GetSecond().OptionCheckAdapter());
		GetSecond().AddPageSourceHandler(new GroupProvider(FindCompletions));
	}

	private void OnItemStarting(int current, int total)
	{
		GetSecond().ReportProgress(current, total);
	}

	private void OnRefreshed()
	{
		// Both name lists are reread from the controller on every refresh, replacing what the view
		// showed before.
		GetSecond().SetIncludedNames(GetFirst().EnumerateChildNames());
		GetSecond().SetExcludedNames(GetFirst().EnumerateItemNames());
	}

	private void OnFinished(bool visible)
	{
		GetSecond().SetDetailVisible(visible);
	}

	private void OnInfoRaised(string text)
	{
		GetSecond().SetFilterText(text);
	}

	protected override void DetachHandlers()
	{
		base.DetachHandlers();
		// Removal builds new delegate instances; C# delegate removal matches on target and method,
		// so these remove the ones added in the constructor.
		GetFirst().RemoveRefreshed(new PageResetHandler(OnRefreshed));
		GetFirst().RemoveProgressChanged(new LevelCallback(OnProgressChanged));
		GetFirst().RemoveFinished(new ToggleHandler2(OnFinished));
		GetFirst().RemoveStatusChanged(new PairHandler(OnStatusChanged));
		GetFirst().RemoveItemChanged(new FlagsHandler(OnItemChanged));
		GetFirst().RemoveItemStarting(new IntPairHandler(OnItemStarting));
		GetFirst().RemoveInfoRaised(new StringNotifyHandler(OnInfoRaised));
		GetSecond().RemovePageSourceHandler(new GroupProvider(FindCompletions));
	}

	private void OnProgressChanged(int count)
	{
		GetSecond().UpdateCount(count);
	}

	private void OnItemChanged(int index, string text, bool first, bool second)
	{
		GetSecond().RebuildBar(index, text, first, second);
	}

	private void OnStatusChanged(string text, int value)
	{
		// The view takes the value before the text, the reverse of the event's argument order.
		GetSecond().SetStatus(value, text);
	}

	private IEnumerable<StringTriple> FindCompletions(string prefix, string context)
	{
		// Results are copied into a list at once, so the controller's enumeration finishes inside
		// this call rather than while the view iterates.
		List<StringTriple> result = new List<StringTriple>();
		foreach (TemplateInfo template in GetFirst().GetCompletions(prefix, context))
		{
			result.Add(new StringTriple(template.GetTemplate(), template.GetPath(), template.GetSuffix()));
		}
		return result;
	}
}

internal sealed class DetailPresenter3 : RequiredPair<IPageFieldSet, IPageSession>, IDetailContract, IPresenterBinding<IPageFieldSet, IPageSession>, IBindingSource<IPageFieldSet, IPageSession>
{
	public DetailPresenter3(IPageFieldSet fields, IPageSession session) : base(fields, session)
	{
		// The order pairs the first column with the session's source and the second with its
		// target.
		BindingExtensions22.BindOptions(GetFirst().GetFirstColumn(), GetSecond().GetSource());
		BindingExtensions22.BindOptions(GetFirst().GetSecondColumn(), GetSecond().GetTarget());
	}
}
