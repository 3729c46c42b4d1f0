/*
 * Keeps two objects in step: the object from GetFirst and the one from GetSecond. The constructor
 * binds enable flags and editor values of the first to members of the second, then subscribes to
 * events on both. Events from the first (reset, completed, started, results ready) push state,
 * names and converted hits into the second, while added, removed and loaded events from the second
 * call back into the first. OnInitialize pushes the current state and source path once, and
 * DetachHandlers undoes every binding and subscription the constructor made.
 */
using System.Collections.Generic;


internal sealed class ConnectionPresenter :
    ViewPresenterBase<ITreeView, IPageCatalogWriter>,
    IConnectionView,
    IPresenterBinding<ITreeView, IPageCatalogWriter>,
    IBindingSource<ITreeView, IPageCatalogWriter>
{
    public ConnectionPresenter(ITreeView control, IPageCatalogWriter model, ViewContext layout) :
        base(control, model, layout)
    {
        // These binders are created only for their side effect of binding and are not kept.
        // DetachHandlers releases them through the targets' Refresh and Connect, which raise the
        // events they detach on.
        _ = new SourceBinder(GetFirst().PrimaryTargetAccess(), model.GetCursor());
        _ = new ListSynchronizer(GetFirst().SecondaryTargetAccess(), model.GetStore());
        // Four enable flags of the first object are bound to the second's indexes here, and the
        // editor bindings below pair three flags and three values with its tables and stores.
        BindingExtensions22.BindOptions(GetFirst().StopEnabled(), GetSecond().GetThirdIndex());
        BindingExtensions22.BindOptions(GetFirst().ResumeEnabled(), GetSecond().GetFourthIndex());
        BindingExtensions22.BindOptions(GetFirst().SaveEnabled(), GetSecond().GetFirstIndex());
        BindingExtensions22.BindOptions(GetFirst().PauseEnabled(), GetSecond().GetSecondIndex());
        BindingExtensions3.BindEditor(GetFirst().PrimaryEnabled(), GetSecond().GetFirstTable());
        BindingExtensions3.BindEditor(GetFirst().SecondaryEnabled(), GetSecond().GetSecondTable());
        BindingExtensions3.BindEditor(GetFirst().ParallelismEnabled(), GetSecond().GetFourthTable());
        BindingExtensions3.BindEditor(GetFirst().ThreadLimitValue(), GetSecond().GetFirstStore());
        BindingExtensions3.BindEditor(GetFirst().BatchSizeValue(), GetSecond().GetSecondStore());
        BindingExtensions3.BindEditor(GetFirst().RetryEnabledValue(), GetSecond().GetFifthTable());
        // Each handler is wrapped in a new delegate. DetachHandlers can remove it with another new
        // delegate because C# delegate equality compares target and method, not instance.
        GetFirst().AddResetHandler(new ResetHandler2(___onReset));
        GetFirst().AddCompletedHandler(new PlainHandler2(___onCompleted));
        GetFirst().AddStartedHandler(new ClosedHandler(___onStarted));
        GetFirst().AddResultsReadyHandler(new BatchCallback(___onResultsReady));
        GetSecond().AddHandler(new KeyCallback(___onItemAdded));
        GetSecond().AddStateHandler(new NotifyHandler3(___onItemRemoved));
        GetSecond().AddLoadHandler(new StringPairHandler(___onValueLoaded));
    }


    /// <summary>
    /// Forwards a name and value loaded in the second object into the first, keyed by that name.
    /// </summary>
    private void ___onValueLoaded(string name, string value)
    {
        GetFirst().UpdateItemValue(name, value);
    }


    /// <summary>
    /// On completion, the first object's keys are added to the second as names.
    /// </summary>
    private void ___onCompleted()
    {
        GetSecond().AddNames(GetFirst().Keys());
    }


    /// <summary>
    /// The name/value pairs are added only for Completed, and always before the entry. For example,
    /// RawState.Completed maps to Completed, so AddNamePairs runs and then AddEntry(Completed).
    /// RawState.Paused skips straight to AddEntry(Paused).
    /// </summary>
    private void ___onReset()
    {
        ConnectionState state = ___takeState(GetFirst().State());

        if (state == ConnectionState.Completed)
        {
            GetSecond().AddNamePairs(GetFirst().Names(), GetFirst().Values());
        }

        GetSecond().AddEntry(state);
    }


    private void ___onItemAdded(string name)
    {
        GetFirst().AddItem(name);
    }


    private void ___onItemRemoved(string name)
    {
        GetFirst().RemoveItem(name);
    }


    /// <summary>
    /// Seeds the second object with the current mapped state and the source path, so it does not
    /// wait for the first reset event.
    /// </summary>
    protected override void OnInitialize()
    {
        GetSecond().AddEntry(___takeState(GetFirst().State()));
        GetSecond().SetName(GetFirst().SourcePath());
    }


    /// <summary>
    /// Flags are deactivated and editors unbound before the handlers are removed. Refresh and
    /// Connect come last, after no presenter handler is still attached.
    /// </summary>
    protected override void DetachHandlers()
    {
        GetFirst().StopEnabled().Deactivate();
        GetFirst().ResumeEnabled().Deactivate();
        GetFirst().SaveEnabled().Deactivate();
        GetFirst().PauseEnabled().Deactivate();
        GetFirst().PrimaryEnabled().Unbind();
        GetFirst().SecondaryEnabled().Unbind();
        GetFirst().ParallelismEnabled().Unbind();
        GetFirst().ThreadLimitValue().Unbind();
        GetFirst().BatchSizeValue().Unbind();
        GetFirst().RetryEnabledValue().Unbind();
        GetFirst().RemoveResetHandler(new ResetHandler2(___onReset));
        GetFirst().RemoveCompletedHandler(new PlainHandler2(___onCompleted));
        GetFirst().RemoveStartedHandler(new ClosedHandler(___onStarted));
        GetFirst().RemoveResultsReadyHandler(new BatchCallback(___onResultsReady));
        GetSecond().RemoveHandler(new KeyCallback(___onItemAdded));
        GetSecond().RemoveStateHandler(new NotifyHandler3(___onItemRemoved));
        GetSecond().RemoveLoadHandler(new StringPairHandler(___onValueLoaded));
        GetFirst().PrimaryTargetAccess().Refresh();
        GetFirst().SecondaryTargetAccess().Connect();
    }


    /// <summary>
    /// The inverse of the completed step: when a run starts, the first object's names are removed
    /// from the second.
    /// </summary>
    private void ___onStarted()
    {
        GetSecond().RemoveNames(GetFirst().Names());
    }


    /// <summary>
    /// Builds a full list instead of yielding lazily, so every request is converted exactly once
    /// before AddItems receives the hits.
    /// </summary>
    private IEnumerable<SearchHit> ___takeHits(IEnumerable<ImportRequest> requests)
    {
        var result = new List<SearchHit>();

        foreach (var request in requests)
        {
            result.Add(___takeHit(request));
        }

        return result;
    }


    /// <summary>
    /// The first matching flag wins, in this order: read-only, enabled, defaulted, hidden. A
    /// request that is both read-only and enabled gives CreateNamed with label and path. A request
    /// with none of the flags set gives CreateFromText from its path.
    /// </summary>
    private static SearchHit ___takeHit(ImportRequest request)
    {
        if (request.IsReadOnly())
        {
            return SearchHit.CreateNamed(request.GetLabel(), request.GetPath());
        }

        if (request.IsEnabled())
        {
            return SearchHit.CreateRanged(request.GetLabel(), request.GetLength(), request.GetOffset());
        }

        if (request.IsDefaulted())
        {
            return SearchHit.CreateTagged(request.GetLabel(), request.GetOwner());
        }

        if (request.IsHidden())
        {
            return SearchHit.CreateMatch(request.GetPath());
        }

        return SearchHit.CreateFromText(request.GetPath());
    }


    /// <summary>
    /// Each listed RawState maps to the ConnectionState of the same name. Any other value reaches
    /// the throw below.
    /// </summary>
    private static ConnectionState ___takeState(RawState state)
    {
        switch (state)
        {
            case RawState.Idle:
                return ConnectionState.Idle;

            case RawState.Running:
                return ConnectionState.Running;

            case RawState.Paused:
                return ConnectionState.Paused;

            case RawState.Stopping:
                return ConnectionState.Stopping;

            case RawState.Stopped:
                return ConnectionState.Stopped;

            case RawState.Failed:
                return ConnectionState.Failed;

            case RawState.Completed:
                return ConnectionState.Completed;
        }

        throw new System.ArgumentOutOfRangeException(StringLookup.GetString(-1399658049));
    }


    /// <summary>
    /// Converts a batch of finished requests into hits and adds them to the second object in one
    /// call.
    /// </summary>
    private void ___onResultsReady(IEnumerable<ImportRequest> requests)
    {
        GetSecond().AddItems(___takeHits(requests));
    }
}
