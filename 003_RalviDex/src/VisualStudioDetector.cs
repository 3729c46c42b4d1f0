/*
 * Checks once, in the static constructor, whether the current process is named devenv in any
 * letter case, and returns that cached result.
 */
using System.Diagnostics;

/// <summary>
/// 用于存储当前是否在设计模式中
/// </summary>
internal static class VisualStudioDetector
{
    private static bool _isInDesignMode;

    static VisualStudioDetector()
    {
        _isInDesignMode = Process.GetCurrentProcess().ProcessName.ToLower() == "devenv";
    }

    public static bool IsVisualStudio()
    {
        return _isInDesignMode;
    }
}
