/*
 * Accumulates a multi-line message that starts with a required first line, along with a verbose
 * flag fixed at construction. GetText returns all the lines, each ending in a newline.
 */
using System;
using System.Text;

internal sealed class TextReport
{
    private readonly bool verbose;

    private readonly StringBuilder text = new StringBuilder();

    internal TextReport(string message, bool executing)
    {
        if (message == null)
        {
            throw new ArgumentNullException(nameof(message));
        }

        text.AppendLine(message);
        verbose = executing;
    }

    internal void AppendLine(string sub_message)
    {
        text.AppendLine(sub_message);
    }

    internal string GetText()
    {
        return text.ToString();
    }

    internal bool IsVerbose()
    {
        return verbose;
    }
}
