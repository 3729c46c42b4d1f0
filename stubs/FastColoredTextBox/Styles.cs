// Stand-in for FastColoredTextBox (FastColoredTextBoxNS): text styles and the per-character style mask.
using System;
using System.Drawing;

namespace FastColoredTextBoxNS
{
	/// <summary>Bit mask of the styles on a character; bit n is the style registered at index n.</summary>
	[Flags]
	public enum StyleIndex : ushort
	{
		None = 0,
		Style0 = 1, Style1 = 2, Style2 = 4, Style3 = 8, Style4 = 16, Style5 = 32, Style6 = 64, Style7 = 128,
		Style8 = 256, Style9 = 512, Style10 = 1024, Style11 = 2048, Style12 = 4096, Style13 = 8192, Style14 = 16384, Style15 = 32768,
		All = 0xffff
	}

	/// <summary>One character of the text with its style mask.</summary>
	public struct Char
	{
		public char c;
		public StyleIndex style;

		public Char(char c)
		{
			this.c = c;
			style = StyleIndex.None;
		}
	}

	public abstract class Style : IDisposable
	{
		/// <summary>Background drawn behind the characters, or null.</summary>
		public Brush BackgroundBrush { get; set; }

		public virtual void Dispose()
		{
		}
	}

	public class TextStyle : Style
	{
		public Brush ForeBrush { get; set; }
		public FontStyle FontStyle { get; set; }

		public TextStyle(Brush foreBrush, Brush backgroundBrush, FontStyle fontStyle)
		{
			ForeBrush = foreBrush;
			BackgroundBrush = backgroundBrush;
			FontStyle = fontStyle;
		}
	}

	/// <summary>A style that paints a background (and, when given, a text colour) to mark text.</summary>
	public class SelectionStyle : Style
	{
		public Brush ForegroundBrush { get; set; }

		public SelectionStyle(Brush backgroundBrush, Brush foregroundBrush = null)
		{
			BackgroundBrush = backgroundBrush;
			ForegroundBrush = foregroundBrush;
		}
	}

	/// <summary>Colours of the service parts (folding markers, etc.); kept for designer resources.</summary>
	[Serializable]
	public class ServiceColors
	{
		public Color CollapseMarkerForeColor { get; set; } = Color.Silver;
		public Color CollapseMarkerBackColor { get; set; } = Color.White;
		public Color CollapseMarkerBorderColor { get; set; } = Color.Silver;
		public Color ExpandMarkerForeColor { get; set; } = Color.Red;
		public Color ExpandMarkerBackColor { get; set; } = Color.White;
		public Color ExpandMarkerBorderColor { get; set; } = Color.Silver;
	}
}
