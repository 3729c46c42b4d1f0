// Stand-in for FastColoredTextBox (FastColoredTextBoxNS): writes a range as HTML with its style colours.
using System.Drawing;
using System.Net;
using System.Text;

namespace FastColoredTextBoxNS
{
	public class ExportToHTML
	{
		/// <summary>Spaces as &amp;nbsp;.</summary>
		public bool UseNbsp { get; set; } = true;
		/// <summary>Styles as CSS classes in a style tag instead of inline style attributes.</summary>
		public bool UseStyleTag { get; set; } = true;
		/// <summary>Line breaks as &lt;br&gt; instead of CR LF.</summary>
		public bool UseBr { get; set; } = true;
		public bool UseOriginalFont { get; set; }

		public string GetHtml(Range r)
		{
			FastColoredTextBox tb = r.tb;
			var body = new StringBuilder();
			var css = new StringBuilder();
			Place from = r.From, to = r.To;
			for (int line = from.iLine; line <= to.iLine && line < tb.LinesCount; line++)
			{
				if (line > from.iLine)
					body.Append(UseBr ? "<br>" : "\r\n");
				int a = line == from.iLine ? from.iChar : 0;
				int b = line == to.iLine ? to.iChar : tb.GetLineLength(line);
				int i = a;
				while (i < b)
				{
					StyleIndex mask = tb[new Place(i, line)].style;
					int j = i;
					var text = new StringBuilder();
					while (j < b && tb[new Place(j, line)].style == mask)
					{
						char c = tb[new Place(j, line)].c;
						text.Append(c == ' ' && UseNbsp ? "&nbsp;" : WebUtility.HtmlEncode(c.ToString()));
						j++;
					}
					string declarations = Css(tb, mask);
					if (declarations.Length == 0)
						body.Append(text);
					else if (UseStyleTag)
					{
						string name = "fctb" + (int)mask;
						if (css.ToString().IndexOf("." + name + "{") < 0)
							css.Append('.').Append(name).Append('{').Append(declarations).Append('}');
						body.Append("<span class=\"").Append(name).Append("\">").Append(text).Append("</span>");
					}
					else
						body.Append("<span style=\"").Append(declarations).Append("\">").Append(text).Append("</span>");
					i = j;
				}
			}
			var html = new StringBuilder();
			if (UseStyleTag && css.Length > 0)
				html.Append("<style type=\"text/css\">").Append(css).Append("</style>");
			if (UseOriginalFont)
				html.Append("<font style=\"font-family: ").Append(tb.Font.Name).Append("; font-size: ").Append(tb.Font.SizeInPoints).Append("pt\">");
			html.Append(body);
			if (UseOriginalFont)
				html.Append("</font>");
			return html.ToString();
		}

		/// <summary>CSS of the first text style and first background among the character's styles.</summary>
		private static string Css(FastColoredTextBox tb, StyleIndex mask)
		{
			var sb = new StringBuilder();
			bool fore = false, back = false;
			for (int i = 0; i < 16; i++)
			{
				Style s = tb.Styles[i];
				if (((int)mask & (1 << i)) == 0 || s == null)
					continue;
				if (!back && s.BackgroundBrush is SolidBrush bb)
				{
					back = true;
					sb.Append("background-color:").Append(ColorTranslator.ToHtml(bb.Color)).Append(';');
				}
				if (!fore && s is TextStyle ts)
				{
					fore = true;
					if (ts.ForeBrush is SolidBrush fb)
						sb.Append("color:").Append(ColorTranslator.ToHtml(fb.Color)).Append(';');
					if ((ts.FontStyle & FontStyle.Bold) != 0)
						sb.Append("font-weight:bold;");
					if ((ts.FontStyle & FontStyle.Italic) != 0)
						sb.Append("font-style:italic;");
					if ((ts.FontStyle & FontStyle.Underline) != 0)
						sb.Append("text-decoration:underline;");
				}
			}
			return sb.ToString();
		}
	}
}
