/// <summary>
/// Title and summary taggables, primary and secondary checks, before and after text bindings and an
/// extent range, plus paired expanded and collapsed handler registrations.
/// </summary>
internal interface IExpandable {
    ITaggable Title();
    ICheckBinding Primary();
    ICheckBinding Secondary();
    ITextBinding Before();
    ITextBinding After();
    INumericBinding ExtentRange();
    ITaggable Summary();
    void AddExpandedHandler(ExpandedHandler handler);
    void RemoveExpandedHandler(ExpandedHandler handler);
    void AddCollapsedHandler(CollapsedHandler handler);
    void RemoveCollapsedHandler(CollapsedHandler handler);
}
