using System;

/// <summary>
/// Names of the document UUID representation (RuntimeKind): stored settings keep the kind's name,
/// the option lists show the platform names (RuntimeKindNames), and BsonConverter takes the kind
/// as its Platform.
/// </summary>
internal static class LanguageConverter
{
    public static Platform ToRuntimeKind(RuntimeKind kind)
    {
        switch (kind)
        {
            case RuntimeKind.Native: return Platform.Native;
            case RuntimeKind.Net: return Platform.Net;
            case RuntimeKind.Java: return Platform.Java;
            case RuntimeKind.Python: return Platform.Python;
            default: throw new ArgumentOutOfRangeException("kind", kind, null);
        }
    }

    private static RuntimeKind FromPlatform(Platform platform)
    {
        switch (platform)
        {
            case Platform.Net: return RuntimeKind.Net;
            case Platform.Java: return RuntimeKind.Java;
            case Platform.Python: return RuntimeKind.Python;
            default: return RuntimeKind.Native;
        }
    }

    public static string ToKey(RuntimeKind kind)
    {
        return RuntimeKindNames.ToName(ToRuntimeKind(kind));
    }

    public static RuntimeKind FromKey(string name)
    {
        return FromPlatform(RuntimeKindNames.FromName(name));
    }

    public static string ToDisplayName(RuntimeKind kind)
    {
        return kind.ToString();
    }

    /// <summary>
    /// An unknown or empty name gives Native, as RuntimeKindNames.FromName does.
    /// </summary>
    public static RuntimeKind FromDisplayName(string name)
    {
        RuntimeKind kind;
        return Enum.TryParse(name, false, out kind) && Enum.IsDefined(typeof(RuntimeKind), kind) ? kind : RuntimeKind.Native;
    }
}
