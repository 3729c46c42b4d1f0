/// <summary>
/// Accessible item that filters by text and exposes scope and origin bindings.
/// </summary>
internal interface IFilterable : IAccessible {
    void Filter(string text);
    IColumnView Scope();
    ITextBinding Origin();
}
