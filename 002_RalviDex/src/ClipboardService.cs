/// <summary>
/// Holds one process-wide NamedItem6 in a static field: SetContext replaces it, ClearContext sets
/// it to null, and HasContext tests for null.
/// </summary>
internal static class ClipboardService
{
    private static NamedItem6 context;

    public static void SetContext(NamedItem6 value)
    {
        context = value;
    }

    public static void ClearContext()
    {
        context = null;
    }

    public static NamedItem6 GetContext()
    {
        return context;
    }

    public static bool HasContext()
    {
        return context != null;
    }
}
