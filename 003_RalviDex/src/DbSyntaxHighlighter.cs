/*
 * Colors database-shell script text in a FastColoredTextBox editor. The constructor compiles fixed
 * patterns for strings, numbers and comments, and escaped keyword, type and method lists from
 * Keywords. It also creates two styles for names the caller supplies. SetTableNames and
 * SetMethodNames store those names. Each HighlightSyntax or Highlight call then clears and
 * reapplies styles on the given range in a fixed order, building the name patterns afresh.
 * MinimalMode limits a pass to comments, strings and numbers, skipping keywords, names and folding
 * markers.
 */
using FastColoredTextBoxNS;
using System.Collections.Generic;
using System.Text;

internal class DbSyntaxHighlighter : SyntaxHighlighter
{
    #region 公共构造函数,加载代码文本配置
    /// <summary>
    /// 公共构造函数,加载代码文本配置
    /// </summary>
    internal DbSyntaxHighlighter()
    {
        // Matches text between two double quotes or between two single quotes; the body cannot
        // hold the opening quote character, so "a'b" is one match.
        this.quotedRegex = new System.Text.RegularExpressions.Regex("\"[^\"]*\"|'[^']*'", SyntaxHighlighter.RegexCompiledOption);
        // For example, 42, 3.14 and 1.5e-3 all match, and the exponent allows only an optional
        // minus sign.
        this.numberRegex = new System.Text.RegularExpressions.Regex("\\b\\d+[\\.]?\\d*([eE]\\-?\\d+)?\\b", SyntaxHighlighter.RegexCompiledOption);
        // Multiline makes $ stop at each line end, so a match runs from // only to the end of its
        // own line.
        this.lineCommentRegex = new System.Text.RegularExpressions.Regex("//.*$", System.Text.RegularExpressions.RegexOptions.Multiline | SyntaxHighlighter.RegexCompiledOption);
        this.blockCommentRegex = new System.Text.RegularExpressions.Regex("(?s:/\\*((?!\\*/).)*\\*/)", System.Text.RegularExpressions.RegexOptions.Singleline | SyntaxHighlighter.RegexCompiledOption);
        // The lookbehind needs the start of text, whitespace or a non-word character before the
        // word, and \b is needed after it, so a keyword k inside xk or kx is not colored.
        this.keywordRegex = new System.Text.RegularExpressions.Regex(string.Format("(?<=(^|\\s|[^\\w\\d])){0}\\b", BuildAlternation(Keywords.GetScriptKeywords())), SyntaxHighlighter.RegexCompiledOption);
        this.bsonTypeRegex = new System.Text.RegularExpressions.Regex(string.Format("(?<=(^|\\s|[^\\w\\d])){0}\\b", BuildAlternation(Keywords.GetTypeConstructorNames())), SyntaxHighlighter.RegexCompiledOption);
        // A name counts only right after a dot, and only when an opening parenthesis follows with
        // a closing one somewhere later in the text, as with find in .find(x).
        this.methodCallRegex = new System.Text.RegularExpressions.Regex(string.Format("(?<=\\.){0}(?=\\((\\w|\\W)*\\))", BuildAlternation(Keywords.GetMethodNames())), SyntaxHighlighter.RegexCompiledOption);
        // Both name lists start empty, so no name colors apply until SetTableNames or
        // SetMethodNames is called.
        this.tableNames = new List<string>();
        this.tableNameStyle = new TextStyle(new System.Drawing.SolidBrush(ColorPalette.GetSteelBlue()), null, System.Drawing.FontStyle.Regular);
        this.methodNames = new List<string>();
        this.methodNameStyle = new TextStyle(new System.Drawing.SolidBrush(ColorPalette.GetGreen()), null, System.Drawing.FontStyle.Regular);
    }
    #endregion

    #region 主要触发区--以下全部是公开的方法和属性
    /// <summary>
    /// 为编辑区域设置注释、括号、着色规则及代码折叠
    /// </summary>
    /// <param name="model">编辑器语言</param>
    /// <param name="style">着色上下文</param>
    public override void HighlightSyntax(FastColoredTextBoxNS.Language model, Range style)
    {
        // These settings give the editor the prefix its comment command uses and the bracket pairs
        // it highlights.
        style.tb.CommentPrefix = "//";
        style.tb.LeftBracket = '(';
        style.tb.RightBracket = ')';
        style.tb.LeftBracket2 = '{';
        style.tb.RightBracket2 = '}';
        // Every style this class applies is removed from the range first, so a re-highlight leaves
        // no stale colors where the text changed.
        style.ClearStyle(new Style[] { this.GreenStyle, this.MaroonStyle, this.BrownStyle, this.BlueStyle, this.BlueBoldStyle, this.RedStyle, this.tableNameStyle, this.methodNameStyle });
        style.SetStyle(this.GreenStyle, this.lineCommentRegex);
        if (!this.MinimalMode)
        {
            // Block comments can start or end outside the given range, so comment green is cleared
            // and reapplied over the whole text instead.
            Range e = style.tb.Range;
            e.ClearStyle(new Style[1]
            {
      this.GreenStyle
            });
            e.SetStyle(this.GreenStyle, this.lineCommentRegex);
            e.SetStyle(this.GreenStyle, this.blockCommentRegex);
        }
        style.SetStyle(this.MaroonStyle, this.quotedRegex);
        style.SetStyle(this.BrownStyle, this.numberRegex);
        if (!this.MinimalMode)
        {
            style.SetStyle(this.BlueStyle, this.keywordRegex);
            style.SetStyle(this.BlueBoldStyle, this.bsonTypeRegex);
            style.SetStyle(this.RedStyle, this.methodCallRegex);
            // An empty list would give the pattern (), which matches the empty string everywhere,
            // so the pattern is built only when names exist.
            if (this.tableNames.Count != 0)
            {
                // Rebuilt on every call, so names given to SetTableNames apply at the next
                // HighlightSyntax. A name is matched only right after "db.".
                System.Text.RegularExpressions.Regex as1 = new System.Text.RegularExpressions.Regex(string.Format("(?<=db\\.){0}(?=(\\w|\\W)*)", BuildAlternation(this.tableNames)), SyntaxHighlighter.RegexCompiledOption);
                style.SetStyle(this.tableNameStyle, as1);
            }
            if (this.methodNames.Count != 0)
                style.SetStyle(this.methodNameStyle, BuildAlternation(this.methodNames));
            // Old markers are dropped before the brace and block-comment pairs are registered, so
            // folding regions follow the current text.
            style.ClearFoldingMarkers();
            style.SetFoldingMarkers("{", "}", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            style.SetFoldingMarkers("/\\*", "\\*/");
        }
    }

    /// <summary>
    /// 使用默认语言为编辑区域着色
    /// </summary>
    /// <param name="style">着色上下文</param>
    public void Highlight(Range style)
    {
        // HighlightSyntax does not read the language argument.
        this.HighlightSyntax(FastColoredTextBoxNS.Language.Custom, style);
    }
    #endregion
    #region 静态方法
    /// <summary>
    /// Escapes each word and joins the words as one regex group; for find and a.b the result is
    /// (find|a\.b). The flag puts | only between words.
    /// </summary>
    private static string BuildAlternation(IEnumerable<string> words)
    {
        StringBuilder e = new StringBuilder();
        e.Append("(");
        bool flag = false;
        foreach (string word in words)
        {
            if (flag)
                e.Append("|");
            flag = true;
            e.Append(DbSyntaxHighlighter.EscapeRegex(word));
        }
        e.Append(")");
        return e.ToString();
    }

    /// <summary>
    /// Puts a backslash before each character that IsRegexSpecial accepts, so a name such as a+b
    /// becomes a\+b and is matched literally.
    /// </summary>
    private static string EscapeRegex(string text)
    {
        StringBuilder e = new StringBuilder();
        string str = text;
        for (int index = 0; index < str.Length; ++index)
        {
            char ch = str[index];
            if (DbSyntaxHighlighter.IsRegexSpecial(ch))
                e.Append("\\");
            e.Append(ch);
        }
        return e.ToString();
    }

    /// <summary>
    /// Returns true for $ ^ ( ) &lt; &gt; [ ] { } \ | . * + and ?, where $ and ^ reach the final
    /// return through their break statements, and false for all other characters.
    /// </summary>
    private static bool IsRegexSpecial(char ch)
    {
        switch (ch)
        {
            case '$':
                break;
            case '^':
                break;
            default:
                if (ch != '(' && ch != ')' && ch != '<' && ch != '>' && ch != '[' && ch != ']' && ch != '{' && ch != '}' && ch != '\\' && ch != '|' && ch != '.' && ch != '*' && ch != '+')
                    return ch == '?';
                break;
        }
        return true;
    }
    #endregion
    #region 公开的可访问的属性值
    /// <summary>
    /// 精简模式：仅进行基本着色
    /// </summary>
    public bool MinimalMode
    {
        get { return this.minimalMode; }
        set { this.minimalMode = value; }
    }
    #endregion
    #region 私有常量-容器
    /// <summary>
    /// 布尔选项
    /// </summary>
    private bool minimalMode;
    /// <summary>
    /// 常量类型表达式：引号类型的匹配模式
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex quotedRegex;
    /// <summary>
    /// 常量类型表达式：数字类型的匹配模式
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex numberRegex;
    /// <summary>
    /// 常量类型表达式：单行注释模式
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex lineCommentRegex;
    /// <summary>
    /// 常量类型表达式：多行注释模式
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex blockCommentRegex;
    /// <summary>
    /// 常量类型表达式：逻辑关键词过滤
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex keywordRegex;
    /// <summary>
    /// 常量类型表达式：BSON类型关键词过滤
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex bsonTypeRegex;
    /// <summary>
    /// 常量类型表达式：全局方法名称过滤
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex methodCallRegex;
    /// <summary>
    /// 常量委托名称组-Collections
    /// </summary>
    private readonly List<string> tableNames;
    /// <summary>
    /// 画笔图层：Collections
    /// </summary>
    private readonly TextStyle tableNameStyle;
    /// <summary>
    /// 常量委托名称组-Function
    /// </summary>
    private readonly List<string> methodNames;
    /// <summary>
    /// 画笔图层：Function
    /// </summary>
    private readonly TextStyle methodNameStyle;
    #endregion

    #region 公开的方法---使用配置常量方法实例化
    /// <summary>
    /// 公开的方法---自定义集合名称列表
    /// </summary>
    /// <param name="names">自定义集合名称列表</param>
    internal void SetTableNames(IEnumerable<string> names)
    {
        // The list is replaced, not merged. A null argument makes AddRange throw after the list
        // has already been emptied.
        this.tableNames.Clear();
        this.tableNames.AddRange(names);
    }

    /// <summary>
    /// 公开的方法---自定义方法名称列表
    /// </summary>
    /// <param name="names">自定义方法名称列表</param>
    internal void SetMethodNames(IEnumerable<string> names)
    {
        // Uses the same replacement rule as SetTableNames; these names feed the unanchored pattern
        // built in HighlightSyntax.
        this.methodNames.Clear();
        this.methodNames.AddRange(names);
    }
    #endregion

}
