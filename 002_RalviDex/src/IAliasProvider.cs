/// <summary>
/// Extends IPageActions with eight parameterless getters, each returning a string.
/// </summary>
internal interface IAliasProvider : IPageActions
{
    string GetAlias();
    string GetLabel();
    string GetTarget();
    string GetSourceName();
    string GetSchema();
    string GetOwner();
    string GetNotes();
    string GetScope();
}
