/// <summary>
/// Pairs a loader with a selection sink; pushing to the view hands the loader's names to the sink
/// as its selection.
/// </summary>
internal sealed class ApplyCommand : BindingBase<IDataLoader, ISelectionSink>, IApplyable, IHandlePair<IDataLoader, ISelectionSink>
{
    public ApplyCommand(IDataLoader loader, ISelectionSink sink) : base(loader, sink)
    {
    }

    protected override void PushToView()
    {
        GetSecond().SetSelection(GetFirst().GetNames());
    }
}
