using FastColoredTextBoxNS;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Colours script text by regex; earlier rules are applied first, so a comment or string is styled
/// before keywords inside it can be.
/// </summary>
internal class DatabaseSyntaxHighlighter : SyntaxHighlighter
{
    private bool minimal;
    private readonly Regex stringRegex = new Regex("\"[^\"]*\"|'[^']*'", SyntaxHighlighter.smethod_0());
    private readonly TextStyleBase tableStyle = new TextStyle(new SolidBrush(Palette.GetTableColor()), null, FontStyle.Regular);
    private readonly List<string> tableNames = new List<string>();
    /// <summary>
    /// Matches integers, decimals and exponents such as "12", "3.5" and "1e-3".
    /// </summary>
    private readonly Regex numberRegex = new Regex("\\b\\d+[\\.]?\\d*([eE]\\-?\\d+)?\\b", SyntaxHighlighter.smethod_0());
    private readonly TextStyleBase procedureStyle = new TextStyle(new SolidBrush(Palette.GetProcedureColor()), null, FontStyle.Regular);
    private readonly List<string> procedureNames = new List<string>();
    private readonly Regex lineCommentRegex = new Regex("//.*$", RegexOptions.Multiline | SyntaxHighlighter.smethod_0());
    private readonly Regex blockCommentRegex = new Regex("(?s:/\\*((?!\\*/).)*\\*/)", RegexOptions.Singleline | SyntaxHighlighter.smethod_0());
    /// <summary>
    /// The lookbehind requires the keyword to start the line or follow a non-word character, so
    /// "xfind" does not colour "find".
    /// </summary>
    private readonly Regex primaryKeywordRegex = new Regex(string.Format("(?<=(^|\\s|[^\\w\\d])){0}\\b", DatabaseSyntaxHighlighter.BuildAlternation(Keywords.smethod_10())), SyntaxHighlighter.smethod_0());
    private readonly Regex secondaryKeywordRegex = new Regex(string.Format("(?<=(^|\\s|[^\\w\\d])){0}\\b", DatabaseSyntaxHighlighter.BuildAlternation(Keywords.smethod_9())), SyntaxHighlighter.smethod_0());
    /// <summary>
    /// Methods are coloured only after a dot and when an opening and a closing parenthesis follow.
    /// </summary>
    private readonly Regex methodRegex = new Regex(string.Format("(?<=\\.){0}(?=\\((\\w|\\W)*\\))", DatabaseSyntaxHighlighter.BuildAlternation(Keywords.smethod_11())), SyntaxHighlighter.smethod_0());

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

    public override void Highlight(HighlightMode mode, EditorHost host)
    {
        host.fastColoredTextBox_0.method_116("//");
        host.fastColoredTextBox_0.method_108('(');
        host.fastColoredTextBox_0.method_110(')');
        host.fastColoredTextBox_0.method_112('{');
        host.fastColoredTextBox_0.method_114('}');
        // Registers every style used below, in this order, before any rule applies them.
        host.method_42(new TextStyleBase[]
        {
            this.class963_5,
            this.class963_8,
            this.class963_6,
            this.class963_0,
            this.class963_1,
            this.class963_7,
            this.tableStyle,
            this.procedureStyle
        });
        // Line comments are applied before strings so text like "// 'a'" stays a comment.
        host.method_28(this.class963_5, this.lineCommentRegex);
        // Minimal mode skips block comments, keywords, collection and procedure names and folding,
        // leaving line comments, strings and numbers.
        if (!this.GetMinimal())
        {
            EditorHost commentHost = host.fastColoredTextBox_0.method_150();
            commentHost.method_42(new TextStyleBase[]
            {
                this.class963_5
            });
            commentHost.method_28(this.class963_5, this.lineCommentRegex);
            commentHost.method_28(this.class963_5, this.blockCommentRegex);
        }
        host.method_28(this.class963_8, this.stringRegex);
        host.method_28(this.class963_6, this.numberRegex);
        if (!this.GetMinimal())
        {
            host.method_28(this.class963_0, this.primaryKeywordRegex);
            host.method_28(this.class963_1, this.secondaryKeywordRegex);
            host.method_28(this.class963_7, this.methodRegex);
            // An empty list would build "()", an empty alternative matching everywhere, so the
            // regex is built only when names exist. It is rebuilt on every call so changed names
            // take effect.
            if (this.tableNames.Count != 0)
            {
                Regex tableRegex = new Regex(string.Format("(?<=db\\.){0}(?=(\\w|\\W)*)", DatabaseSyntaxHighlighter.BuildAlternation(this.tableNames)), SyntaxHighlighter.smethod_0());
                host.method_28(this.tableStyle, tableRegex);
            }
            if (this.procedureNames.Count != 0)
            {
                host.method_27(this.procedureStyle, DatabaseSyntaxHighlighter.BuildAlternation(this.procedureNames));
            }
            host.method_44();
            host.method_34("\\b{\\b", "\\b}\\b", RegexOptions.IgnoreCase);
            host.method_33("/\\*", "\\*/");
        }
    }

    public void HighlightDefault(EditorHost host)
    {
        this.Highlight(HighlightMode.const_0, host);
    }

    /// <summary>
    /// Joins escaped words as "(a|b|c)"; an empty sequence yields "()".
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

    /// <summary>
    /// Characters not listed here, such as '?', are passed to the pattern unescaped.
    /// </summary>
    private static bool IsRegexSpecial(char character)
    {
        return character == '$' || character == '^' || character == '(' || character == ')' || character == '<' || character == '>' || character == '[' || character == ']' || character == '{' || character == '}' || character == '\\' || character == '|' || character == '.' || character == '*' || character == '+';
    }

    public bool GetMinimal()
    {
        return this.minimal;
    }

    public void SetMinimal(bool value)
    {
        this.minimal = value;
    }
}
