/*
 * Colours query text in a FastColoredTextBox by applying regex-matched text styles to a range each
 * time it is highlighted. The constructor compiles the fixed patterns once, three of them built
 * from operator catalogs, and InitStyles creates ten styles from a light or dark colour scheme.
 * The three setters replace word lists that `HighlightSyntax` turns into fresh alternation
 * patterns on every pass. A single flag switches bracket matching off and cuts the pass down to
 * the multi-line, number, comment and regex patterns. `RuleTable` holds fourteen link descriptors
 * of four looked-up strings each, all sharing the same first argument.
 */
using FastColoredTextBoxNS;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

static class RuleTable
{
    /// <summary>
    /// Fourteen entries; each is built from four looked-up strings, and every entry passes the same
    /// lookup as its first argument.
    /// </summary>
    internal static readonly LinkDescriptor[] Rules = new LinkDescriptor[] {
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399682210), StringLookup.GetString(-1399814592), StringLookup.GetString(-1399814546)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399814764), StringLookup.GetString(-1399814759), StringLookup.GetString(-1399814698)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399784892), StringLookup.GetString(-1399784881), StringLookup.GetString(-1399784547)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399784592), StringLookup.GetString(-1399785339), StringLookup.GetString(-1399785241)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399682853), StringLookup.GetString(-1399785122), StringLookup.GetString(-1399783766)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399783541), StringLookup.GetString(-1399783526), StringLookup.GetString(-1399783495)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399650334), StringLookup.GetString(-1399650555), StringLookup.GetString(-1399783967)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399620759), StringLookup.GetString(-1399621495), StringLookup.GetString(-1399786936)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399786632), StringLookup.GetString(-1399787377), StringLookup.GetString(-1399787281)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399608566), StringLookup.GetString(-1399785886), StringLookup.GetString(-1399785531)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399786067), StringLookup.GetString(-1399786061), StringLookup.GetString(-1399786219)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399788806), StringLookup.GetString(-1399789041), StringLookup.GetString(-1399788999)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399789416), StringLookup.GetString(-1399789393), StringLookup.GetString(-1399789323)),
        new LinkDescriptor(StringLookup.GetString(-1399814593), StringLookup.GetString(-1399787931), StringLookup.GetString(-1399787916), StringLookup.GetString(-1399787615))
    };
}

/// <summary>
/// Provides syntax highlighting for mongodb queries.
/// </summary>
internal sealed class CustomSyntaxHighlighter : SyntaxHighlighter
{
    /// <summary>
    /// Read through `IsBracketsDisabled`; when true, `HighlightSyntax` clears the bracket
    /// characters and skips the visible-range pass and all operator and word-list patterns.
    /// </summary>
    private bool _disableSyntaxHighlighting;

    private ColorScheme _colorScheme;

    private TextStyle _databaseMethodStyle;
    /// <summary>
    /// Word list replaced by `SetKeywords` and highlighted with `_databaseMethodStyle`.
    /// </summary>
    private readonly List<string> _collections;
    private TextStyle _booleanStyle;
    /// <summary>
    /// Word list replaced by `SetTypeNames` and highlighted with `_booleanStyle`.
    /// </summary>
    private readonly List<string> _databases;
    private TextStyle _nullStyle;
    /// <summary>
    /// Word list replaced by `SetLiterals` and highlighted with `_nullStyle`.
    /// </summary>
    private readonly List<string> _servers;

    private TextStyle _stringStyle;
    private TextStyle _numberStyle;
    private TextStyle _commentStyle;
    private TextStyle _regexStyle;
    private TextStyle _databaseStyle;
    private TextStyle _serverStyle;
    private TextStyle _serverMethodStyle;

    private readonly Regex _numberRegex;

    private readonly Regex _commentRegex;

    private readonly Regex _regexRegex;

    private readonly Regex _multiLineCommentRegex;

    private readonly Regex _multiLineRegexRegex;

    private readonly Regex _databaseRegex;

    private readonly Regex _dbRegex;
    private readonly Regex _serverRegex;

    internal CustomSyntaxHighlighter(FastColoredTextBox textBox) : base(textBox)
    {
        _numberRegex = new Regex(StringLookup.GetString(-1399813404), RegexOptions.Compiled);
        _commentRegex = new Regex(StringLookup.GetString(-1399813390), RegexOptions.Compiled);
        _regexRegex = new Regex(StringLookup.GetString(-1399813620), RegexOptions.Compiled);
        _multiLineRegexRegex = new Regex(StringLookup.GetString(-1399813563), RegexOptions.Multiline | RegexOptions.Compiled);
        _multiLineCommentRegex = new Regex(StringLookup.GetString(-1399813559), RegexOptions.Compiled | RegexOptions.Singleline);
        // `_databaseRegex` and `_dbRegex` share one format template and differ only in the
        // operator set inserted as an escaped alternation.
        _databaseRegex = new Regex(string.Format(StringLookup.GetString(-1399813522), MethodsToChoice(OperatorCatalog.GetGroupOperators())), RegexOptions.Compiled);
        _dbRegex = new Regex(string.Format(StringLookup.GetString(-1399813522), MethodsToChoice(OperatorCatalog.GetStageOperators())), RegexOptions.Compiled);
        _serverRegex = new Regex(string.Format(StringLookup.GetString(-1399813235), MethodsToChoice(OperatorCatalog.GetAllOperators())), RegexOptions.Compiled);
        _collections = new List<string>();
        _databases = new List<string>();
        _servers = new List<string>();
        // Runs last so that all ten styles exist before the first highlight pass.
        InitStyles();
    }

    internal void SetKeywords(IEnumerable<string> patterns)
    {
        // Clearing before adding makes each call a full replacement rather than a merge; the new
        // list is used from the next highlight pass.
        _collections.Clear();
        _collections.AddRange(patterns);
    }

    internal void SetTypeNames(IEnumerable<string> patterns)
    {
        _databases.Clear();
        _databases.AddRange(patterns);
    }

    internal void SetLiterals(IEnumerable<string> patterns)
    {
        _servers.Clear();
        _servers.AddRange(patterns);
    }

    public override void HighlightSyntax(FastColoredTextBoxNS.Language language, FastColoredTextBoxNS.Range range)
    {
        // The textbox settings are rewritten on every pass, so toggling the flag takes effect the
        // next time highlighting runs.
        range.tb.CommentPrefix = StringLookup.GetString(-1399813202);
        if (!IsBracketsDisabled())
        {
            range.tb.LeftBracket = '(';
            range.tb.RightBracket = ')';
            range.tb.LeftBracket2 = '{';
            range.tb.RightBracket2 = '}';
        }
        else
        {
            // A NUL character stands in for "no bracket", so the textbox has nothing to pair.
            range.tb.LeftBracket = '\x0';
            range.tb.RightBracket = '\x0';
            range.tb.LeftBracket2 = '\x0';
            range.tb.RightBracket2 = '\x0';
        }
        // Removes every style this class owns from the range before reapplying them, so edited
        // text does not keep colouring from an earlier match.
        range.ClearStyle(_stringStyle, _numberStyle, _commentStyle, _regexStyle, _databaseStyle, _serverStyle, _serverMethodStyle, _databaseMethodStyle, _nullStyle, _booleanStyle);

        if (!IsBracketsDisabled())
        {
            // The multi-line patterns are re-run over the whole visible range rather than only the
            // changed range, so a construct spanning lines outside the edit is restyled as a
            // whole.
            FastColoredTextBoxNS.Range visibleRange = range.tb.VisibleRange;
            // Only the string style is cleared here; the other styles on the visible lines are
            // left as they are.
            visibleRange.ClearStyle(_stringStyle);
            visibleRange.SetStyle(_stringStyle, _multiLineRegexRegex);
            visibleRange.SetStyle(_stringStyle, _multiLineCommentRegex);
        }
        else
        {
            // With brackets disabled, only the multi-line regex pattern is applied, and only to
            // the passed range; the multi-line comment pattern is not used.
            range.SetStyle(_stringStyle, _multiLineRegexRegex);
        }

        range.SetStyle(_numberStyle, _numberRegex);
        range.SetStyle(_commentStyle, _commentRegex);
        range.SetStyle(_regexStyle, _regexRegex);

        if (!IsBracketsDisabled())
        {
            range.SetStyle(_databaseStyle, _databaseRegex);
            // `_dbRegex` matches are coloured with `_serverStyle`, and `_serverRegex` matches with
            // `_serverMethodStyle`.
            range.SetStyle(_serverStyle, _dbRegex);
            range.SetStyle(_serverMethodStyle, _serverRegex);

            // Each word-list pattern is rebuilt on every pass from the list's current contents.
            // The count check prevents an empty list from producing the pattern `()`.
            if (_collections.Count > 0)
            {
                Regex collectionRegex = new Regex(string.Format(StringLookup.GetString(-1399813193), MethodsToChoice(_collections)), RegexCompiledOption);
                range.SetStyle(_databaseMethodStyle, collectionRegex);
            }

            if (_databases.Count > 0)
            {
                Regex databaseRegex = new Regex(string.Format(StringLookup.GetString(-1399813193), MethodsToChoice(_databases)), RegexCompiledOption);
                range.SetStyle(_booleanStyle, databaseRegex);
            }

            if (_servers.Count > 0)
            {
                // The alternation is passed directly as the pattern string, without the format
                // template used for the other two lists.
                range.SetStyle(_nullStyle, MethodsToChoice(_servers));
            }
        }
    }

    public void Highlight(FastColoredTextBoxNS.Range range)
    {
        // Convenience entry point that always runs the pass as `Language.Custom`.
        HighlightSyntax(FastColoredTextBoxNS.Language.Custom, range);
    }

    /// <summary>
    /// Creates text styles
    /// </summary>
    public void InitStyles()
    {
        ColorScheme colorScheme;
        // Any platform kind other than `Dark` gets the light scheme.
        if (ThemedForm.GetPlatformKind() != PlatformKind.Dark)
        {
            colorScheme = new LightColorScheme();
        }
        else
        {
            colorScheme = new DarkColorScheme();
        }
        SetColorScheme(colorScheme);

        // `_stringStyle` acts as the marker for all ten styles because they are created together.
        // Later calls only swap each `ForeBrush`, so the same `TextStyle` objects stay in use and
        // their references remain valid.
        if (_stringStyle == null)
        {
            _stringStyle = new TextStyle(new SolidBrush(GetColorScheme().GetMarkerColor()), null, FontStyle.Regular);
            _nullStyle = new TextStyle(new SolidBrush(GetColorScheme().GetHoverColor()), null, FontStyle.Regular);
            _booleanStyle = new TextStyle(new SolidBrush(GetColorScheme().GetShadowColor()), null, FontStyle.Regular);
            _databaseMethodStyle = new TextStyle(new SolidBrush(GetColorScheme().GetHighlightColor()), null, FontStyle.Regular);
            _numberStyle = new TextStyle(new SolidBrush(GetColorScheme().GetDisabledColor()), null, FontStyle.Regular);
            _commentStyle = new TextStyle(new SolidBrush(GetColorScheme().GetErrorColor()), null, FontStyle.Regular);
            _regexStyle = new TextStyle(new SolidBrush(GetColorScheme().GetAccentColor()), null, FontStyle.Regular);
            _databaseStyle = new TextStyle(new SolidBrush(GetColorScheme().GetFocusColor()), null, FontStyle.Regular);
            _serverStyle = new TextStyle(new SolidBrush(GetColorScheme().GetTextColor()), null, FontStyle.Regular);
            _serverMethodStyle = new TextStyle(new SolidBrush(GetColorScheme().GetBaseColor()), null, FontStyle.Regular);
        }
        else
        {
            _stringStyle.ForeBrush = new SolidBrush(GetColorScheme().GetMarkerColor());
            _nullStyle.ForeBrush = new SolidBrush(GetColorScheme().GetHoverColor());
            _booleanStyle.ForeBrush = new SolidBrush(GetColorScheme().GetShadowColor());
            _databaseMethodStyle.ForeBrush = new SolidBrush(GetColorScheme().GetHighlightColor());
            _numberStyle.ForeBrush = new SolidBrush(GetColorScheme().GetDisabledColor());
            _commentStyle.ForeBrush = new SolidBrush(GetColorScheme().GetErrorColor());
            _regexStyle.ForeBrush = new SolidBrush(GetColorScheme().GetAccentColor());
            _databaseStyle.ForeBrush = new SolidBrush(GetColorScheme().GetFocusColor());
            _serverStyle.ForeBrush = new SolidBrush(GetColorScheme().GetTextColor());
            _serverMethodStyle.ForeBrush = new SolidBrush(GetColorScheme().GetBaseColor());
        }
    }

    /// <summary>
    /// Joins the escaped patterns into one parenthesised alternation. For example, `["find",
    /// "a.b"]` becomes `(find|a\.b)`. The `delim` flag puts a bar before every item except the
    /// first. An empty input yields `()`.
    /// </summary>
    private static string MethodsToChoice(IEnumerable<string> patterns)
    {
        var sb = new StringBuilder();
        sb.Append('(');
        var delim = false;
        foreach (var pattern in patterns)
        {
            if (delim)
            {
                sb.Append('|');
            }

            delim = true;
            sb.Append(PatternToString(pattern));
        }
        sb.Append(')');
        return sb.ToString();
    }

    /// <summary>
    /// Prefixes each character listed in `NeedEscapeRegExChar` with a backslash, so `x.y*` becomes
    /// `x\.y\*`. Every other character is copied unchanged.
    /// </summary>
    private static string PatternToString(string pattern)
    {
        var result = new StringBuilder();
        foreach (var c in pattern)
        {
            if (NeedEscapeRegExChar(c))
            {
                result.Append('\\');
            }

            result.Append(c);
        }
        return result.ToString();
    }

    /// <summary>
    /// Only the fifteen characters in this switch are escaped; every other character is treated as
    /// literal text.
    /// </summary>
    private static bool NeedEscapeRegExChar(char c)
    {
        switch (c)
        {
            case '^':
            case '$':
            case '(':
            case ')':
            case '<':
            case '>':
            case '[':
            case ']':
            case '{':
            case '}':
            case '\\':
            case '|':
            case '.':
            case '+':
            case '*':
                return true;

            default:
                return false;
        }
    }

    public bool IsBracketsDisabled()
    {
        return _disableSyntaxHighlighting;
    }

    /// <summary>
    /// The stored value is only read by the next `HighlightSyntax` call; nothing is re-highlighted
    /// here.
    /// </summary>
    public void SetBracketsDisabled(bool disable)
    {
        _disableSyntaxHighlighting = disable;
    }

    public ColorScheme GetColorScheme()
    {
        return _colorScheme;
    }

    /// <summary>
    /// Called from `InitStyles` before the styles read their colours through `GetColorScheme`.
    /// </summary>
    private void SetColorScheme(ColorScheme colorScheme)
    {
        _colorScheme = colorScheme;
    }
}
