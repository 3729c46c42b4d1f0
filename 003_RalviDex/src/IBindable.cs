/// <summary>
/// Command provider with string assignment, window entry binding, three sections and five commands.
/// </summary>
internal interface IBindable : IWidget {
<<<<<<< HEAD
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
=======
    void Assign(string value);
    void Bind(System.Collections.Generic.IEnumerable<WindowEntry> entries);
    IControlBinding Main();
    IControlBinding Aside();
    IControlBinding FooterSection();
    IColumnView First();
    IColumnView Second();
    IColumnView Third();
    IColumnView Fourth();
    IColumnView Fifth();
    void AddResolvedHandler(ResolvedHandler handler);
    void RemoveResolvedHandler(ResolvedHandler handler);
>>>>>>> core2
}
