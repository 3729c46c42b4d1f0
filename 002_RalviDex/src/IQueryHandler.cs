/// <summary>
/// Acts on the given IUserEditor through Handle and returns nothing.
/// </summary>
internal interface IQueryHandler {
    void Handle(IUserEditor editor);
}
