/// <summary>
/// Fixed messages of the insertion code (AbortException).
/// </summary>
internal static class This
{
	internal const string mNeedReset = "The insertion failed and has to be reset.";
}
