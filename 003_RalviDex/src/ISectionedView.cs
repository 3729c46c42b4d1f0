/// <summary>
/// Accessible view that selects a section by name and exposes eight control bindings for its parts.
/// </summary>
internal interface ISectionedView : IAccessible {
    void Select(string name);
    IControlBinding Header();
    IControlBinding Footer();
    IControlBinding Body();
    IControlBinding Sidebar();
    IControlBinding Toolbar();
    IControlBinding Menu();
    IControlBinding Panel();
    IControlBinding Overlay();
}
