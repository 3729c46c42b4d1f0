/// <summary>
/// Name-keyed queries: ResolveState returns a CloseChoice, and IsActive returns a bool.
/// </summary>
internal interface ISchemaLookup
{
    CloseChoice ResolveState(string name);
    bool IsActive(string name);
}
