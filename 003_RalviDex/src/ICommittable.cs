/// <summary>
/// A string-valued text binding with page flags that also notifies handlers of commits.
/// </summary>
internal interface ICommittable : IValueChangedArgs<string>, ITextBinding, IPageFlags {
    void AddCommittedHandler(SummaryCommittedHandler handler);
    void RemoveCommittedHandler(SummaryCommittedHandler handler);
}
