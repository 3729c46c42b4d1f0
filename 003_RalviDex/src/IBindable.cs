/// <summary>
/// A widget that takes a row key and row values built from window entries, and exposes the row's
/// header, footer and selector bindings and its check, icon, link, status and menu column views;
/// row clicks reach paired handler methods.
/// </summary>
internal interface IBindable : IWidget {
    void SetRowKey(string value);
    void SetRowValues(System.Collections.Generic.IEnumerable<WindowEntry> entries);
    IControlBinding GetRowHeader();
    IControlBinding GetRowFooter();
    IControlBinding GetRowSelector();
    IColumnView GetRowCheck();
    IColumnView GetRowIcon();
    IColumnView GetRowLink();
    IColumnView GetRowStatus();
    IColumnView GetRowMenu();
    void AddRowClickedHandler(ItemOpenHandler handler);
    void RemoveRowClickedHandler(ItemOpenHandler handler);
}
