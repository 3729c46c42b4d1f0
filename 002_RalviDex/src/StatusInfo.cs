/*
 * Immutable record of two flags and a note string that can be compared by value and printed as a
 * short report. IsEnabled returns the first flag, and IsActive returns the second.
 */
using System;
using System.Text;

internal sealed class StatusInfo
{
    #region vpcs

    private readonly bool isPrimary;
    private readonly bool hasServerStatusCmd;
    private readonly string note;
    #endregion

    internal StatusInfo(bool isPrimary, bool hasServerStatusCmdFlag, string packageFilePath)
    {
        if (packageFilePath == null)
        {
            throw new ArgumentNullException(nameof(packageFilePath));
        }

        this.isPrimary = isPrimary;
        hasServerStatusCmd = hasServerStatusCmdFlag;
        note = packageFilePath;
    }

    /// <summary>
    /// other must not be null, and the note is compared by string value.
    /// </summary>
    internal bool IsEquivalentTo(StatusInfo other)
    {
        return isPrimary == other.isPrimary &&
               hasServerStatusCmd == other.hasServerStatusCmd &&
               note == other.note;
    }

    internal string ToReport()
    {
        StringBuilder sb = new StringBuilder();

        sb.AppendLine("IsPrimary = " + FormatFlag(isPrimary));
        sb.AppendLine("hasServerStatusCmdFlag = " + FormatFlag(hasServerStatusCmd));

        // An empty note adds no line. For example, true, false and "" give only the lines
        // "IsPrimary = true" and "hasServerStatusCmdFlag = false".
        if (note != string.Empty)
        {
            sb.AppendLine(note);
        }

        return sb.ToString();
    }

    private static string FormatFlag(bool flag)
    {
        if (!flag) return "false";

        return "true";
    }

    internal bool IsEnabled()
    {
        return isPrimary;
    }

    internal bool IsActive()
    {
        return hasServerStatusCmd;
    }

    internal string GetNote()
    {
        return note;
    }
}
