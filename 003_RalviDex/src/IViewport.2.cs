/// <summary>
/// Accessible viewport that pushes and pops names, resizes, and exposes viewport and canvas views.
/// </summary>
internal interface IViewport : IAccessible {
    void Push(string name);
    void Pop(string name);
    void Resize(int width, int height);
    IColumnView Viewport();
    IColumnView Canvas();
}
