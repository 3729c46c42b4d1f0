/// <summary>
/// Command provider with string assignment, window entry binding, three sections and five commands.
/// </summary>
internal interface IBindable : IWidget {
    void Assign(string value);
    void Bind(System.Collections.Generic.IEnumerable<WindowEntry> entries);
    IControlBinding Main();
    IControlBinding Aside();
    IControlBinding FooterSection();
    IActivatable First();
    IActivatable Second();
    IActivatable Third();
    IActivatable Fourth();
    IActivatable Fifth();
    void AddResolvedHandler(ResolvedHandler handler);
    void RemoveResolvedHandler(ResolvedHandler handler);
}
