/// <summary>
/// Contract for types that take an IUserEditor through a single Accept method.
/// </summary>
internal interface IAcceptor
{
    void Accept(IUserEditor editor);
}
