// Stand-in for HtmlRenderer.WinForms (TheArtOfDev.HtmlRenderer.WinForms): a tooltip that shows HTML
// text. The stand-in renders the text content (tags dropped, line breaks and entities kept) with GDI+
// within MaximumSize; links are not clickable in a Windows Forms tooltip, so LinkClicked stays silent.
using System;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TheArtOfDev.HtmlRenderer.WinForms
{
	public sealed class HtmlLinkClickedEventArgs : EventArgs
	{
		public HtmlLinkClickedEventArgs(string link)
		{
			Link = link;
		}

		public string Link { get; }
		public bool Handled { get; set; }
	}

	public class HtmlToolTip : ToolTip
	{
		private const int Pad = 4;

		public HtmlToolTip()
		{
			OwnerDraw = true;
			Popup += OnToolTipPopup;
			Draw += OnToolTipDraw;
		}

		public Size MaximumSize { get; set; } = new Size(600, 400);

		/// <summary>CSS applied to every tooltip; the stand-in keeps it but draws plain text.</summary>
		public string BaseStylesheet { get; set; }

		public bool AllowLinksHandling { get; set; } = true;

		public event EventHandler<HtmlLinkClickedEventArgs> LinkClicked;

		/// <summary>The text shown for an HTML fragment: block tags become line breaks, other tags go.</summary>
		public static string ToPlainText(string html)
		{
			if (string.IsNullOrEmpty(html))
				return string.Empty;
			string s = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"\s*[\r\n]+\s*", " ");
			s = Regex.Replace(s, @"<\s*(br|/p|/div|/li|/tr|/h\d)\s*/?>", "\n", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"<\s*li[^>]*>", "\u2022 ", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, "<[^>]*>", string.Empty);
			return WebUtility.HtmlDecode(s).Trim();
		}

		private Font TipFont => SystemFonts.StatusFont ?? Control.DefaultFont;

		/// <summary>The size measured for the raw text, kept within MaximumSize.</summary>
		private void OnToolTipPopup(object sender, PopupEventArgs e)
		{
			e.ToolTipSize = new Size(Math.Min(MaximumSize.Width, e.ToolTipSize.Width), Math.Min(MaximumSize.Height, e.ToolTipSize.Height));
		}

		private void OnToolTipDraw(object sender, DrawToolTipEventArgs e)
		{
			e.DrawBackground();
			e.DrawBorder();
			Rectangle r = Rectangle.Inflate(e.Bounds, -Pad, -Pad);
			if (!string.IsNullOrEmpty(ToolTipTitle))
			{
				using (var bold = new Font(TipFont, FontStyle.Bold))
					TextRenderer.DrawText(e.Graphics, ToolTipTitle, bold, r.Location, SystemColors.InfoText);
				r.Y += TipFont.Height + Pad;
				r.Height -= TipFont.Height + Pad;
			}
			TextRenderer.DrawText(e.Graphics, ToPlainText(e.ToolTipText), TipFont, r, SystemColors.InfoText,
				TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
		}
	}
}
