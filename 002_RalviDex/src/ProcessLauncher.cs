/*
 * Starts an external process from a program name, parameter text and a script. The script is
 * normalized first by replacing three different substrings with the same text and removing a
 * fourth, and the parts are then joined into one start string.
 */
using System.Diagnostics;

internal static class ProcessLauncher
{
    public static void LaunchProcess(string program, string parameters, string script)
    {
        // The replacements run left to right, so text produced by an earlier replacement can be
        // matched by a later one.
        string arguments = script.Replace(StringLookup.GetString(-1399676686), StringLookup.GetString(-1399411080)).Replace(StringLookup.GetString(-1399676280), StringLookup.GetString(-1399411080)).Replace(StringLookup.GetString(-1399676272), StringLookup.GetString(-1399411080))
            .Replace(StringLookup.GetString(-1399736620), string.Empty);
        Process.Start($"{StringLookup.GetString(-1399410803)}{program}{StringLookup.GetString(-1399410797)}{parameters}{StringLookup.GetString(-1399410781)}{arguments}");
    }
}
