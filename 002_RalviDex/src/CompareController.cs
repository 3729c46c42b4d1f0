/// <summary>
/// Couples a job with a metric source. The constructor binds the job's title, footer and entries to
/// the metric rows, state and count, and compares the job's status with the metric phase.
/// PushToView later binds the job's selection to the metric value.
/// </summary>
internal sealed class CompareController : BindingBase<IJob, IMetricSource>, IController, IHandlePair<IJob, IMetricSource>
{
    public CompareController(IJob job, IMetricSource metrics)
        : base(job, metrics)
    {
        BindingExtensions3.BindEditor(GetFirst().GetTitle(), GetSecond().GetMetricRows());
        BindingExtensions3.BindEditor(GetFirst().GetFooter(), GetSecond().GetMetricState());
        BindingExtensions22.BindOptions(GetFirst().GetEntries(), GetSecond().GetMetricCount());
        StateComparer.CompareStates(GetFirst().GetStatus(), GetSecond().GetMetricPhase());
    }

    protected override void PushToView()
    {
        BindingExtensions3.BindEditor(GetFirst().GetSelection(), GetSecond().GetMetricValue());
    }
}
