/// <summary>
/// Page actions exposing names, a path, owner, alias and scope as strings.
/// </summary>
internal interface IAliasProvider : IPageActions
{
    string GetName();
    string GetLabel();
    string GetPath();
    string GetSourceName();
    string GetTargetName();
    string GetOwner();
    string GetAlias();
    string GetScope();
}
