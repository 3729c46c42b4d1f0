/// <summary>
/// Contract with one Visit call accepting an IBindable6 node.
/// </summary>
internal interface IVisitor
{
    void Visit(IBindable6 node);
}
