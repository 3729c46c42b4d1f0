/*
 * Splits fixed-width text into groups of four-column rows. A header-regex match records where each
 * of the first four groups ends and takes group 5 as the current name. Following lines are cut at
 * those offsets into trimmed ConnectionCredentials until a blank line or another header closes the
 * group, and TryParseLine hands that group out through completed. A header must come before any
 * rows, since TryParseRow slices by the offsets it sets.
 */
using System.Text.RegularExpressions;

internal sealed class ColumnRowParser
{
    private string currentName;

    private readonly bool useAlternatePattern;

    private bool inSection;

    /// <summary>
    /// Rows of the open group; replaced by a new list whenever a group closes, so a list already
    /// handed out is never added to again.
    /// </summary>
    private System.Collections.Generic.List<ConnectionCredentials> rows;

    /// <summary>
    /// True until the first group closes; while true, every parsed row also returns the growing
    /// list through completed.
    /// </summary>
    private bool isFirstSection;

    /// <summary>
    /// Inclusive last character index of each column; for example, group 1 at index 0 with length
    /// 10 gives 9, so the first column is characters 0 to 9.
    /// </summary>
    private int firstColumnEnd;

    private int secondColumnEnd;

    private int thirdColumnEnd;

    private int fourthColumnEnd;

    private readonly Regex headerPattern = new Regex(StringLookup.GetString(-1399398204), RegexOptions.Compiled);

    private readonly Regex alternateHeaderPattern = new Regex(StringLookup.GetString(-1399398399), RegexOptions.Compiled);

    internal ColumnRowParser(bool useAlternatePattern)
    {
        this.useAlternatePattern = useAlternatePattern;
        this.rows = new System.Collections.Generic.List<ConnectionCredentials>();
        this.SetCurrentName(string.Empty);
        this.inSection = false;
        this.isFirstSection = true;
    }

    /// <summary>
    /// Returns true for a header, a blank line or a parsed row, and false for text outside a group
    /// or a row too short for the fourth column.
    /// </summary>
    internal bool TryParseLine(string line, out System.Collections.Generic.List<ConnectionCredentials> completed)
    {
        completed = null;
        if (this.TryParseHeader(line))
        {
            if (this.inSection)
            {
                completed = this.rows;
                this.rows = new System.Collections.Generic.List<ConnectionCredentials>();
                this.isFirstSection = false;
            }

            this.inSection = true;
            return true;
        }

        if (line == string.Empty)
        {
            if (this.inSection)
            {
                completed = this.rows;
                this.rows = new System.Collections.Generic.List<ConnectionCredentials>();
                this.isFirstSection = false;
            }

            this.inSection = false;
            return true;
        }

        if (!this.inSection)
            return false;
        if (!this.TryParseRow(line))
            return false;
        if (this.isFirstSection)
            completed = this.rows;
        return true;
    }

    internal string GetCurrentName()
    {
        return this.currentName;
    }

    private void SetCurrentName(string name)
    {
        this.currentName = name;
    }

    private bool TryParseHeader(string line)
    {
        Match match = (this.useAlternatePattern ? this.alternateHeaderPattern : this.headerPattern).Match(line);
        if (!match.Success)
            return false;
        this.firstColumnEnd = match.Groups[1].Index + match.Groups[1].Length - 1;
        this.secondColumnEnd = match.Groups[2].Index + match.Groups[2].Length - 1;
        this.thirdColumnEnd = match.Groups[3].Index + match.Groups[3].Length - 1;
        this.fourthColumnEnd = match.Groups[4].Index + match.Groups[4].Length - 1;
        this.SetCurrentName(match.Groups[5].Value);
        return true;
    }

    private bool TryParseRow(string line)
    {
        // A row needs at least fourthColumnEnd + 1 characters; any text after the fourth column is
        // ignored.
        if (line.Length <= this.fourthColumnEnd)
            return false;
        string text = line;
        string first = text.Substring(0, this.firstColumnEnd + 1);
        string second = text.Substring(this.firstColumnEnd + 1, this.secondColumnEnd - this.firstColumnEnd);
        string third = text.Substring(this.secondColumnEnd + 1, this.thirdColumnEnd - this.secondColumnEnd);
        string fourth = text.Substring(this.thirdColumnEnd + 1, this.fourthColumnEnd - this.thirdColumnEnd);
        ConnectionCredentials row = new ConnectionCredentials(first.Trim(), second.Trim(), third.Trim(), fourth.Trim());
        this.rows.Add(row);
        return true;
    }
}
