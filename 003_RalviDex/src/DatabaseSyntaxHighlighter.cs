/*
 * Colors database shell scripts in a FastColoredTextBox: comments, strings, numbers, script
 * keywords, type constructors, method names after a dot, table names after "db." and user
 * procedure names, and sets up brace and block-comment folding. Keyword patterns are built once
 * per instance from the Keywords lists. Table and procedure patterns are rebuilt on every pass
 * from whatever the setters last received. In minimal mode a pass styles only line comments,
 * strings and numbers within the given range.
 */
using FastColoredTextBoxNS;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

internal class DatabaseSyntaxHighlighter : SyntaxHighlighter
{
    /// <summary>
    /// When true, a pass skips whole-text comment styling, keywords, tables, procedures and
    /// folding.
    /// </summary>
    private bool minimal;
    private readonly Regex stringRegex = new Regex("\"[^\"]*\"|'[^']*'", SyntaxHighlighter.RegexCompiledOption);
    private readonly Style tableStyle = new TextStyle(new SolidBrush(Palette.GetTableColor()), null, FontStyle.Regular);
    private readonly List<string> tableNames = new List<string>();
    private readonly Regex numberRegex = new Regex("\\b\\d+[\\.]?\\d*([eE]\\-?\\d+)?\\b", SyntaxHighlighter.RegexCompiledOption);
    private readonly Style procedureStyle = new TextStyle(new SolidBrush(Palette.GetProcedureColor()), null, FontStyle.Regular);
    private readonly List<string> procedureNames = new List<string>();
    private readonly Regex lineCommentRegex = new Regex("//.*$", RegexOptions.Multiline | SyntaxHighlighter.RegexCompiledOption);
    private readonly Regex blockCommentRegex = new Regex("(?s:/\\*((?!\\*/).)*\\*/)", RegexOptions.Singleline | SyntaxHighlighter.RegexCompiledOption);
    /// <summary>
    /// The lookbehind needs start of text, whitespace or a non-word character before the word, and
    /// \b ends it, so a keyword embedded inside a longer identifier is not colored.
    /// </summary>
    private readonly Regex primaryKeywordRegex = new Regex(string.Format("(?<=(^|\\s|[^\\w\\d])){0}\\b", DatabaseSyntaxHighlighter.BuildAlternation(Keywords.GetScriptKeywords())), SyntaxHighlighter.RegexCompiledOption);
    private readonly Regex secondaryKeywordRegex = new Regex(string.Format("(?<=(^|\\s|[^\\w\\d])){0}\\b", DatabaseSyntaxHighlighter.BuildAlternation(Keywords.GetTypeConstructorNames())), SyntaxHighlighter.RegexCompiledOption);
    /// <summary>
    /// The name must follow a dot and be followed by a parenthesised part: in "db.orders.find({})"
    /// only "find" is colored.
    /// </summary>
    private readonly Regex methodRegex = new Regex(string.Format("(?<=\\.){0}(?=\\((\\w|\\W)*\\))", DatabaseSyntaxHighlighter.BuildAlternation(Keywords.GetMethodNames())), SyntaxHighlighter.RegexCompiledOption);

    internal void SetTableNames(IEnumerable<string> names)
    {
        this.tableNames.Clear();
        this.tableNames.AddRange(names);
    }

    internal void SetProcedureNames(IEnumerable<string> names)
    {
        this.procedureNames.Clear();
        this.procedureNames.AddRange(names);
    }

    /// <summary>
    /// Sets the editor's comment prefix and bracket pairs, then clears every style this class
    /// applies within host, so a repeated pass leaves no stale colors.
    /// </summary>
    public override void HighlightSyntax(FastColoredTextBoxNS.Language mode, Range host)
    {
        host.tb.CommentPrefix = "//";
        host.tb.LeftBracket = '(';
        host.tb.RightBracket = ')';
        host.tb.LeftBracket2 = '{';
        host.tb.RightBracket2 = '}';
        host.ClearStyle(new Style[]
        {
            this.GreenStyle,
            this.MaroonStyle,
            this.BrownStyle,
            this.BlueStyle,
            this.BlueBoldStyle,
            this.RedStyle,
            this.tableStyle,
            this.procedureStyle
        });
        host.SetStyle(this.GreenStyle, this.lineCommentRegex);
        if (!this.GetMinimal())
        {
            // Comments are restyled over the whole text, not just host, because a block comment
            // can start or end outside the range being redrawn.
            Range commentHost = host.tb.Range;
            commentHost.ClearStyle(new Style[]
            {
                this.GreenStyle
            });
            commentHost.SetStyle(this.GreenStyle, this.lineCommentRegex);
            commentHost.SetStyle(this.GreenStyle, this.blockCommentRegex);
        }
        host.SetStyle(this.MaroonStyle, this.stringRegex);
        host.SetStyle(this.BrownStyle, this.numberRegex);
        if (!this.GetMinimal())
        {
            host.SetStyle(this.BlueStyle, this.primaryKeywordRegex);
            host.SetStyle(this.BlueBoldStyle, this.secondaryKeywordRegex);
            host.SetStyle(this.RedStyle, this.methodRegex);
            // BuildAlternation of an empty list gives "()", which matches the empty string
            // everywhere, so empty lists are skipped.
            if (this.tableNames.Count != 0)
            {
                // The trailing lookahead accepts any following text, so only the "db." prefix
                // limits a match.
                Regex tableRegex = new Regex(string.Format("(?<=db\\.){0}(?=(\\w|\\W)*)", DatabaseSyntaxHighlighter.BuildAlternation(this.tableNames)), SyntaxHighlighter.RegexCompiledOption);
                host.SetStyle(this.tableStyle, tableRegex);
            }
            if (this.procedureNames.Count != 0)
            {
                // The plain pattern has no lookarounds, so a procedure name is colored wherever
                // its text appears.
                host.SetStyle(this.procedureStyle, DatabaseSyntaxHighlighter.BuildAlternation(this.procedureNames));
            }
            // Old markers are cleared first so that repeated passes do not stack them; folding
            // covers braces and block comments.
            host.ClearFoldingMarkers();
            host.SetFoldingMarkers("{", "}", RegexOptions.IgnoreCase);
            host.SetFoldingMarkers("/\\*", "\\*/");
        }
    }

    public void HighlightDefault(Range host)
    {
        this.HighlightSyntax(FastColoredTextBoxNS.Language.Custom, host);
    }

    /// <summary>
    /// Builds one parenthesised group of escaped words joined by "|": ["a.b", "c"] gives
    /// "(a\.b|c)".
    /// </summary>
    private static string BuildAlternation(IEnumerable<string> words)
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("(");
        bool flag = false;
        using (IEnumerator<string> enumerator = words.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                string current = enumerator.Current;
                if (flag)
                {
                    stringBuilder.Append("|");
                }
                flag = true;
                stringBuilder.Append(DatabaseSyntaxHighlighter.EscapeRegex(current));
            }
        }
        stringBuilder.Append(")");
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Puts a backslash before each character that IsRegexSpecial flags, so "a.b" becomes "a\.b"
    /// and the dot matches only itself.
    /// </summary>
    private static string EscapeRegex(string text)
    {
        StringBuilder stringBuilder = new StringBuilder();
        string value = text;
        for (int i = 0; i < value.Length; i++)
        {
            char character = value[i];
            if (DatabaseSyntaxHighlighter.IsRegexSpecial(character))
            {
                stringBuilder.Append("\\");
            }
            stringBuilder.Append(character);
        }
        return stringBuilder.ToString();
    }

    private static bool IsRegexSpecial(char character)
    {
        return character == '$' || character == '^' || character == '(' || character == ')' || character == '<' || character == '>' || character == '[' || character == ']' || character == '{' || character == '}' || character == '\\' || character == '|' || character == '.' || character == '*' || character == '+';
    }

    public bool GetMinimal()
    {
        return this.minimal;
    }

    /// <summary>
    /// Takes effect only on the next HighlightSyntax pass.
    /// </summary>
    public void SetMinimal(bool value)
    {
        this.minimal = value;
    }
}
