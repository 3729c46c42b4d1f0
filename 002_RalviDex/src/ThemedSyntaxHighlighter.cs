/*
 * Colors text in a FastColoredTextBox with regex-based styles whose colors follow the platform's
 * light or dark setting. The constructor compiles the comment, string, number, literal, keyword
 * and prefix patterns, turning word lists into escaped alternations, then calls ApplyTheme to
 * create the seven styles. Each HighlightSyntax call clears those styles from the range, reapplies
 * them in a fixed order, adds a pattern for the words given to SetUserWords and rebuilds the
 * folding markers. Calling ApplyTheme again recolors the existing style objects instead of
 * replacing them.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using FastColoredTextBoxNS;

internal sealed class ThemedSyntaxHighlighter : SyntaxHighlighter
{
    private ColorScheme _theme;
    private TextStyle MethodStyle;
    private readonly List<string> _customFunctions;
    private TextStyle MyCommentStyle;
    private TextStyle MyStringStyle;
    private TextStyle MyNumberStyle;
    private TextStyle MyLiteralStyle;
    private TextStyle MyKeywordStyle;
    private TextStyle PrefixStyle;
    private readonly Regex _stringRegex;
    private readonly Regex _numberRegex;
    private readonly Regex _commentRegex2;
    private readonly Regex _commentRegex3;
    private readonly Regex LiteralRegex;
    private readonly Regex MyKeywordRegex;
    private readonly Regex PrefixRegex;
    /// <summary>
    /// These words are matched case-sensitively, while the keyword pattern matches regardless of
    /// case.
    /// </summary>
    private readonly string[] LiteralKeywords = new string[]
    {
        StringLookup.GetString(-1399738023),
        StringLookup.GetString(-1399738015),
        StringLookup.GetString(-1399738007),
        StringLookup.GetString(-1399737999),
        StringLookup.GetString(-1399737990),
        StringLookup.GetString(-1399671815)
    };
    internal ThemedSyntaxHighlighter(FastColoredTextBoxNS.FastColoredTextBox fctb) : base(fctb)
    {
        this._stringRegex = new Regex(StringLookup.GetString(-1399813390), RegexOptions.Compiled);
        this._numberRegex = new Regex(StringLookup.GetString(-1399736701), RegexOptions.Compiled);
        this._commentRegex2 = new Regex(StringLookup.GetString(-1399736658), RegexOptions.Multiline | RegexOptions.Compiled);
        this._commentRegex3 = new Regex(StringLookup.GetString(-1399813559), RegexOptions.Compiled | RegexOptions.Singleline);
        // Each pattern is a looked-up format string whose placeholder receives the escaped
        // alternation of a word list, for example (a|b).
        this.LiteralRegex = new Regex(string.Format(StringLookup.GetString(-1399813522), BuildAlternation(this.LiteralKeywords)), SyntaxHighlighter.RegexCompiledOption);
        this.MyKeywordRegex = new Regex(string.Format(StringLookup.GetString(-1399813522), BuildAlternation(CatalogNames.ReservedKeywords)), SyntaxHighlighter.RegexCompiledOption | RegexOptions.IgnoreCase);
        this.PrefixRegex = new Regex(string.Format(StringLookup.GetString(-1399736654), BuildAlternation(CatalogNames.EnumerateNamePrefixes())), RegexOptions.Compiled);
        this._customFunctions = new List<string>();
        // Runs last so that every TextStyle exists before the first highlighting pass uses them.
        this.ApplyTheme();
    }
    public void SetUserWords(ICollection<string> words)
    {
        // Replaces the whole list; the new words take effect on the next HighlightSyntax call.
        this._customFunctions.Clear();
        this._customFunctions.AddRange(words);
    }
    public override void HighlightSyntax(FastColoredTextBoxNS.Language language, FastColoredTextBoxNS.Range range)
    {
        // The language argument is ignored. The comment prefix and both bracket pairs are set on
        // the box again on every pass.
        range.tb.CommentPrefix = StringLookup.GetString(-1399813202);
        range.tb.LeftBracket = '(';
        range.tb.RightBracket = ')';
        range.tb.LeftBracket2 = '{';
        range.tb.RightBracket2 = '}';
        // Only these seven styles are cleared, so any other style already on the range stays.
        range.ClearStyle(new FastColoredTextBoxNS.Style[]
        {
            this.MyCommentStyle,
            this.MyStringStyle,
            this.MyNumberStyle,
            this.MyLiteralStyle,
            this.MyKeywordStyle,
            this.PrefixStyle,
            this.MethodStyle
        });
        range.SetStyle(this.MyCommentStyle, this._commentRegex2);
        range.SetStyle(this.MyCommentStyle, this._commentRegex3);
        range.SetStyle(this.MyStringStyle, this._stringRegex);
        range.SetStyle(this.MyNumberStyle, this._numberRegex);
        range.SetStyle(this.MyLiteralStyle, this.LiteralRegex);
        range.SetStyle(this.MyKeywordStyle, this.MyKeywordRegex);
        range.SetStyle(this.PrefixStyle, this.PrefixRegex);
        // Example: words f and g give the list f, g, and then each word again wrapped on both
        // sides by a looked-up string. All entries are escaped, joined into one group and enclosed
        // by a second looked-up string. The regex is rebuilt on every pass.
        if (this._customFunctions.Count != 0)
        {
            List<string> list = new List<string>(this._customFunctions);
            foreach (string text in this._customFunctions)
            {
                list.Add(StringLookup.GetString(-1399736620) + text + StringLookup.GetString(-1399736620));
            }
            string pattern = StringLookup.GetString(-1399736612) + BuildAlternation(list) + StringLookup.GetString(-1399736612);
            Regex regex = new Regex(pattern, SyntaxHighlighter.RegexCompiledOption);
            range.SetStyle(this.MethodStyle, regex);
        }
        range.ClearFoldingMarkers();
        // There are two folding pairs, and only the first matches case-insensitively.
        range.SetFoldingMarkers(StringLookup.GetString(-1399736603), StringLookup.GetString(-1399736599), RegexOptions.IgnoreCase);
        range.SetFoldingMarkers(StringLookup.GetString(-1399736579), StringLookup.GetString(-1399736825));
    }
    public void HighlightDefault(FastColoredTextBoxNS.Range range)
    {
        // Runs the same pass as HighlightSyntax, where the language value has no effect.
        this.HighlightSyntax(FastColoredTextBoxNS.Language.Custom, range);
    }
    public void ApplyTheme()
    {
        ColorScheme theme;
        // Any platform kind other than Dark gets the light scheme.
        if (ThemedForm.GetPlatformKind() != PlatformKind.Dark)
        {
            theme = new LightColorScheme();
        }
        else
        {
            theme = new DarkColorScheme();
        }
        this.SetTheme(theme);
        // The first call creates the styles. Later calls only swap brushes, so the same style
        // objects, already in use by the box, show the new colors.
        if (this.MyCommentStyle == null)
        {
            this.MyCommentStyle = new FastColoredTextBoxNS.TextStyle(new SolidBrush(this.Theme().GetCommentColor()), null, FontStyle.Regular);
            this.MethodStyle = new FastColoredTextBoxNS.TextStyle(new SolidBrush(this.Theme().GetHighlightColor()), null, FontStyle.Regular);
            this.MyStringStyle = new FastColoredTextBoxNS.TextStyle(new SolidBrush(this.Theme().GetDisabledColor()), null, FontStyle.Regular);
            this.MyNumberStyle = new FastColoredTextBoxNS.TextStyle(new SolidBrush(this.Theme().GetAccentColor()), null, FontStyle.Regular);
            this.MyLiteralStyle = new FastColoredTextBoxNS.TextStyle(new SolidBrush(this.Theme().GetFocusColor()), null, FontStyle.Regular);
            this.MyKeywordStyle = new FastColoredTextBoxNS.TextStyle(new SolidBrush(this.Theme().GetTextColor()), null, FontStyle.Regular);
            this.PrefixStyle = new FastColoredTextBoxNS.TextStyle(new SolidBrush(this.Theme().GetBaseColor()), null, FontStyle.Regular);
            return;
        }
        this.MyCommentStyle.ForeBrush = new SolidBrush(this.Theme().GetCommentColor());
        this.MethodStyle.ForeBrush = new SolidBrush(this.Theme().GetHighlightColor());
        this.MyStringStyle.ForeBrush = new SolidBrush(this.Theme().GetDisabledColor());
        this.MyNumberStyle.ForeBrush = new SolidBrush(this.Theme().GetAccentColor());
        this.MyLiteralStyle.ForeBrush = new SolidBrush(this.Theme().GetFocusColor());
        this.MyKeywordStyle.ForeBrush = new SolidBrush(this.Theme().GetTextColor());
        this.PrefixStyle.ForeBrush = new SolidBrush(this.Theme().GetBaseColor());
    }
    private static string BuildAlternation(IEnumerable<string> words)
    {
        StringBuilder stringBuilder = new StringBuilder();
        // Example: a.b and c give (a\.b|c). An empty list gives (), which matches the empty
        // string.
        stringBuilder.Append('(');
        bool flag = false;
        foreach (string word in words)
        {
            if (flag)
            {
                stringBuilder.Append('|');
            }
            flag = true;
            stringBuilder.Append(EscapeRegex(word));
        }
        stringBuilder.Append(')');
        return stringBuilder.ToString();
    }
    private static string EscapeRegex(string text)
    {
        StringBuilder stringBuilder = new StringBuilder();
        foreach (char c in text)
        {
            // Each character in the IsRegexSpecial set gets a backslash in front so it matches
            // literally.
            if (IsRegexSpecial(c))
            {
                stringBuilder.Append('\\');
            }
            stringBuilder.Append(c);
        }
        return stringBuilder.ToString();
    }
    private static bool IsRegexSpecial(char character)
    {
        char c = character;
        return c == '$' || c == '^' || c == '(' || c == ')' || c == '<' || c == '>' || c == '[' || c == ']' || c == '{' || c == '}' || c == '\\' || c == '|' || c == '.' || c == '*' || c == '+' || c == '>';
    }
    public ColorScheme Theme()
    {
        return this._theme;
    }
    private void SetTheme(ColorScheme theme)
    {
        this._theme = theme;
    }
}
