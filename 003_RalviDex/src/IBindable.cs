/// <summary>
/// Command provider with string assignment, window entry binding, three sections and five commands.
/// </summary>
internal interface IBindable : IWidget {
    void SetRowKey(string value);
    void SetRowValues(System.Collections.Generic.IEnumerable<WindowEntry> entries);
    IControlBinding GetRowHeader();
    IControlBinding GetRowFooter();
    IControlBinding GetRowSelector();
    IActivatable GetRowCheck();
    IActivatable GetRowIcon();
    IActivatable GetRowLink();
    IActivatable GetRowStatus();
    IActivatable GetRowMenu();
    void AddRowClickedHandler(ItemOpenHandler handler);
    void RemoveRowClickedHandler(ItemOpenHandler handler);
}
