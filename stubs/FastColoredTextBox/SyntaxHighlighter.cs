// Stand-in for FastColoredTextBox (FastColoredTextBoxNS): the highlighter called on each text change;
// the base class colours JavaScript/JSON, subclasses override HighlightSyntax.
using System.Drawing;
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
	public class SyntaxHighlighter
	{
		public static RegexOptions RegexCompiledOption => RegexOptions.Compiled;

		protected readonly FastColoredTextBox currentTb;

		public readonly Style BlueStyle = new TextStyle(Brushes.Blue, null, FontStyle.Regular);
		public readonly Style BlueBoldStyle = new TextStyle(Brushes.Blue, null, FontStyle.Bold);
		public readonly Style BoldStyle = new TextStyle(null, null, FontStyle.Bold | FontStyle.Underline);
		public readonly Style GrayStyle = new TextStyle(Brushes.Gray, null, FontStyle.Regular);
		public readonly Style MagentaStyle = new TextStyle(Brushes.Magenta, null, FontStyle.Regular);
		public readonly Style GreenStyle = new TextStyle(Brushes.Green, null, FontStyle.Italic);
		public readonly Style BrownStyle = new TextStyle(Brushes.Brown, null, FontStyle.Italic);
		public readonly Style RedStyle = new TextStyle(Brushes.Red, null, FontStyle.Regular);
		public readonly Style MaroonStyle = new TextStyle(Brushes.Maroon, null, FontStyle.Regular);

		public readonly Style StringStyle = new TextStyle(Brushes.Brown, null, FontStyle.Regular);
		public readonly Style CommentStyle = new TextStyle(Brushes.Green, null, FontStyle.Italic);
		public readonly Style NumberStyle = new TextStyle(Brushes.Magenta, null, FontStyle.Regular);
		public readonly Style KeywordStyle = new TextStyle(Brushes.Blue, null, FontStyle.Regular);

		private static readonly Regex JsString = new Regex(@"""""|''|"".*?[^\\]""|'.*?[^\\]'", RegexOptions.Compiled);
		private static readonly Regex JsComment1 = new Regex(@"//.*$", RegexOptions.Multiline | RegexOptions.Compiled);
		private static readonly Regex JsComment2 = new Regex(@"/\*.*?\*/", RegexOptions.Singleline | RegexOptions.Compiled);
		private static readonly Regex JsNumber = new Regex(@"\b\d+[\.]?\d*([eE]\-?\d+)?[lLdDfF]?\b|\b0x[a-fA-F\d]+\b", RegexOptions.Compiled);
		private static readonly Regex JsKeyword = new Regex(@"\b(true|false|null|undefined|break|case|catch|const|continue|default|delete|do|else|finally|for|function|if|in|instanceof|let|new|return|switch|this|throw|try|typeof|var|void|while|with)\b", RegexOptions.Compiled);

		public SyntaxHighlighter()
		{
		}

		public SyntaxHighlighter(FastColoredTextBox currentTb)
		{
			this.currentTb = currentTb;
		}

		public virtual void HighlightSyntax(Language language, Range range)
		{
			switch (language)
			{
				case Language.JS:
				case Language.JSON:
					JScriptSyntaxHighlight(range);
					break;
			}
		}

		/// <summary>Strings and comments first, so numbers and keywords inside them keep their colour.</summary>
		public virtual void JScriptSyntaxHighlight(Range range)
		{
			range.tb.CommentPrefix = "//";
			range.tb.LeftBracket = '(';
			range.tb.RightBracket = ')';
			range.tb.LeftBracket2 = '{';
			range.tb.RightBracket2 = '}';
			range.ClearStyle(StringStyle, CommentStyle, NumberStyle, KeywordStyle);
			range.SetStyle(StringStyle, JsString);
			range.SetStyle(CommentStyle, JsComment1);
			range.tb.Range.SetStyle(CommentStyle, JsComment2);
			range.SetStyle(NumberStyle, JsNumber);
			range.SetStyle(KeywordStyle, JsKeyword);
			range.ClearFoldingMarkers();
			range.SetFoldingMarkers("{", "}");
		}
	}
}
