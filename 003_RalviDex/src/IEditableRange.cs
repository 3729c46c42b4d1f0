/// <summary>
/// A widget that takes a work state and string items through Include, Replace and Exclude, and
/// ItemInfo2 records through Merge. It exposes column views, check and numeric bindings for both
/// ends of the range, an expandable range and a movable window. Changing, modified and invalidated
/// events go through paired handler methods.
/// </summary>
internal interface IEditableRange : IWidget {
    void SetState(WorkState state);
    void Include(System.Collections.Generic.IEnumerable<string> items);
    /// <summary>
    /// Replace takes the outgoing items and the incoming items as two separate sequences, so the
    /// caller supplies both sides.
    /// </summary>
    void Replace(System.Collections.Generic.IEnumerable<string> oldItems, System.Collections.Generic.IEnumerable<string> newItems);
    void Exclude(System.Collections.Generic.IEnumerable<string> items);
    void Merge(System.Collections.Generic.IEnumerable<ItemInfo2> items);
    IColumnView Start();
    IColumnView Finish();
    IColumnView Cursor();
    IColumnView Anchor();
    ICheckBinding Head();
    ICheckBinding Tail();
    INumericBinding Begin();
    INumericBinding End();
    ICheckBinding Middle();
    IExpandable Range();
    IMovable Window();
    void Describe(string text);
    void AddChangingHandler(ChangingHandler handler);
    void RemoveChangingHandler(ChangingHandler handler);
    void AddModifiedHandler(ModifiedHandler handler);
    void RemoveModifiedHandler(ModifiedHandler handler);
    void AddInvalidatedHandler(InvalidatedHandler handler);
    void RemoveInvalidatedHandler(InvalidatedHandler handler);
}
