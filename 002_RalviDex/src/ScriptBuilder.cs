/// <summary>
/// A named entity that builds create and drop text by appending fixed looked-up suffixes to its
/// name.
/// </summary>
sealed class ScriptBuilder : EntityBase
{
    internal ScriptBuilder(string name) : base(name) { }

    public string BuildCreateScript() => GetName() + StringLookup.GetString(-1399715768);
    public string BuildDropScript() => GetName() + StringLookup.GetString(-1399442402);
}
