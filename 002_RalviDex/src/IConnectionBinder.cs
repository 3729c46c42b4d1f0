/// <summary>
/// Single-method contract: Bind takes an INodeBase and returns nothing.
/// </summary>
internal interface IConnectionBinder
{
    void Bind(INodeBase node);
}
