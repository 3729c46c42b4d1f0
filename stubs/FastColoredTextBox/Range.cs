// Stand-in for FastColoredTextBox (FastColoredTextBoxNS): a span of text between two places.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
	/// <summary>
	/// Start is the moving end (the caret for the selection), End the anchor; they may be in either
	/// order. Setting Start collapses the range onto it.
	/// </summary>
	public class Range
	{
		public readonly FastColoredTextBox tb;
		private Place start;
		private Place end;
		private int updating;

		public Range(FastColoredTextBox tb)
		{
			this.tb = tb;
		}

		public Range(FastColoredTextBox tb, Place start, Place end) : this(tb)
		{
			this.start = start;
			this.end = end;
		}

		public Range(FastColoredTextBox tb, int iStartChar, int iStartLine, int iEndChar, int iEndLine)
			: this(tb, new Place(iStartChar, iStartLine), new Place(iEndChar, iEndLine))
		{
		}

		private bool IsSelection => ReferenceEquals(tb.Selection, this);

		public Place Start
		{
			get => start;
			set
			{
				start = end = tb.Clamp(value);
				Changed();
			}
		}

		public Place End
		{
			get => end;
			set
			{
				end = tb.Clamp(value);
				Changed();
			}
		}

		internal void Set(Place newStart, Place newEnd)
		{
			start = tb.Clamp(newStart);
			end = tb.Clamp(newEnd);
			Changed();
		}

		internal Place From => start < end ? start : end;
		internal Place To => start < end ? end : start;

		public bool IsEmpty => start == end;

		public string Text
		{
			get
			{
				Place from = From, to = To;
				var sb = new StringBuilder();
				for (int line = from.iLine; line <= to.iLine && line < tb.LinesCount; line++)
				{
					string s = tb.GetLineText(line);
					int a = line == from.iLine ? Math.Min(from.iChar, s.Length) : 0;
					int b = line == to.iLine ? Math.Min(to.iChar, s.Length) : s.Length;
					if (line > from.iLine)
						sb.Append("\r\n");
					if (b > a)
						sb.Append(s, a, b - a);
				}
				return sb.ToString();
			}
		}

		/// <summary>The character just before Start; a line start gives '\n'.</summary>
		public char CharBeforeStart
		{
			get
			{
				if (start.iChar == 0 || start.iLine >= tb.LinesCount)
					return '\n';
				string s = tb.GetLineText(start.iLine);
				return start.iChar - 1 < s.Length ? s[start.iChar - 1] : '\n';
			}
		}

		public char CharAfterStart
		{
			get
			{
				if (start.iLine >= tb.LinesCount)
					return '\n';
				string s = tb.GetLineText(start.iLine);
				return start.iChar < s.Length ? s[start.iChar] : '\n';
			}
		}

		public void BeginUpdate()
		{
			updating++;
		}

		public void EndUpdate()
		{
			if (updating > 0 && --updating == 0)
				Changed();
		}

		private void Changed()
		{
			if (updating == 0 && IsSelection)
				tb.OnSelectionChangedInternal();
		}

		/// <summary>Moves Start one character right, across line ends; false at the end of text.</summary>
		public bool GoRightThroughFolded() => GoRight(false);

		public bool GoRight(bool shift)
		{
			Place p = start;
			if (p.iChar < tb.GetLineLength(p.iLine))
				p.iChar++;
			else if (p.iLine < tb.LinesCount - 1)
				p = new Place(0, p.iLine + 1);
			else
				return false;
			Move(p, shift);
			return true;
		}

		public bool GoLeft(bool shift)
		{
			Place p = start;
			if (p.iChar > 0)
				p.iChar--;
			else if (p.iLine > 0)
				p = new Place(tb.GetLineLength(p.iLine - 1), p.iLine - 1);
			else
				return false;
			Move(p, shift);
			return true;
		}

		internal void Move(Place p, bool shift)
		{
			if (shift)
				Set(p, end);
			else
				Set(p, p);
		}

		/// <summary>
		/// Grows from Start to the run of characters matching allowedCharPattern (one character
		/// each) on the same line.
		/// </summary>
		public Range GetFragment(string allowedCharPattern)
		{
			var regex = new Regex(allowedCharPattern);
			string s = start.iLine < tb.LinesCount ? tb.GetLineText(start.iLine) : string.Empty;
			int a = Math.Min(start.iChar, s.Length), b = a;
			while (a > 0 && regex.IsMatch(s[a - 1].ToString()))
				a--;
			while (b < s.Length && regex.IsMatch(s[b].ToString()))
				b++;
			return new Range(tb, new Place(a, start.iLine), new Place(b, start.iLine));
		}

		/// <summary>Grows from Start to the run of characters carrying the style.</summary>
		public Range GetFragment(Style style, bool allowLineBreaks)
		{
			StyleIndex mask = tb.GetStyleIndexMask(new[] { style });
			Place a = start, b = start;
			while (true)
			{
				Place p = Before(a, allowLineBreaks);
				if (p == a || (tb[p].style & mask) == 0)
					break;
				a = p;
			}
			while (b.iLine < tb.LinesCount && b.iChar < tb.GetLineLength(b.iLine) && (tb[b].style & mask) != 0)
			{
				b.iChar++;
				if (b.iChar == tb.GetLineLength(b.iLine) && allowLineBreaks && b.iLine < tb.LinesCount - 1
					&& tb.GetLineLength(b.iLine + 1) > 0 && (tb[new Place(0, b.iLine + 1)].style & mask) != 0)
					b = new Place(0, b.iLine + 1);
			}
			return new Range(tb, a, b);
		}

		private Place Before(Place p, bool allowLineBreaks)
		{
			if (p.iChar > 0)
				return new Place(p.iChar - 1, p.iLine);
			if (allowLineBreaks && p.iLine > 0 && tb.GetLineLength(p.iLine - 1) > 0)
				return new Place(tb.GetLineLength(p.iLine - 1) - 1, p.iLine - 1);
			return p;
		}

		/// <summary>The range's lines joined by '\n', with the place of each of its characters.</summary>
		private string Flatten(out List<Place> places)
		{
			Place from = From, to = To;
			var sb = new StringBuilder();
			places = new List<Place>();
			for (int line = from.iLine; line <= to.iLine && line < tb.LinesCount; line++)
			{
				string s = tb.GetLineText(line);
				int a = line == from.iLine ? Math.Min(from.iChar, s.Length) : 0;
				int b = line == to.iLine ? Math.Min(to.iChar, s.Length) : s.Length;
				if (line > from.iLine)
				{
					sb.Append('\n');
					places.Add(new Place(tb.GetLineLength(line - 1), line - 1));
				}
				for (int i = a; i < b; i++)
				{
					sb.Append(s[i]);
					places.Add(new Place(i, line));
				}
			}
			return sb.ToString();
		}

		/// <summary>Ranges of the regex matches (the "range" group when the pattern has one).</summary>
		public IEnumerable<Range> GetRanges(Regex regex)
		{
			string text = Flatten(out List<Place> places);
			int group = regex.GroupNumberFromName("range");
			foreach (Match m in regex.Matches(text))
			{
				IEnumerable<Capture> caps = group >= 0 ? (IEnumerable<Capture>)EnumCaptures(m.Groups[group]) : new Capture[] { m };
				foreach (Capture c in caps)
				{
					if (c.Length == 0)
						continue;
					Place a = places[c.Index];
					Place last = places[c.Index + c.Length - 1];
					yield return new Range(tb, a, new Place(last.iChar + 1, last.iLine));
				}
			}
		}

		private static IEnumerable<Capture> EnumCaptures(Group g)
		{
			foreach (Capture c in g.Captures)
				yield return c;
		}

		public void SetStyle(Style style)
		{
			tb.SetStyleBits(From, To, tb.GetStyleIndexMask(new[] { style }), true);
		}

		public void SetStyle(Style style, string regexPattern)
		{
			SetStyle(style, regexPattern, RegexOptions.None);
		}

		public void SetStyle(Style style, string regexPattern, RegexOptions options)
		{
			SetStyle(style, new Regex(regexPattern, options));
		}

		public void SetStyle(Style style, Regex regex)
		{
			StyleIndex mask = tb.GetStyleIndexMask(new[] { style });
			foreach (Range r in GetRanges(regex))
				tb.SetStyleBits(r.From, r.To, mask, true);
		}

		public void ClearStyle(params Style[] styles)
		{
			ClearStyle(tb.GetStyleIndexMask(styles));
		}

		public void ClearStyle(StyleIndex styleIndex)
		{
			tb.SetStyleBits(new Place(0, From.iLine), new Place(tb.GetLineLength(To.iLine), To.iLine), styleIndex, false);
		}

		/// <summary>Marks lines where a foldable block starts and ends (the stand-in does not fold them).</summary>
		public void SetFoldingMarkers(string startFoldingPattern, string finishFoldingPattern)
		{
			SetFoldingMarkers(startFoldingPattern, finishFoldingPattern, RegexOptions.None);
		}

		public void SetFoldingMarkers(string startFoldingPattern, string finishFoldingPattern, RegexOptions options)
		{
			string marker = startFoldingPattern + "\u0001" + finishFoldingPattern;
			foreach (Range r in GetRanges(new Regex(startFoldingPattern, options)))
				tb.SetFoldingMarker(r.From.iLine, marker, true);
			foreach (Range r in GetRanges(new Regex(finishFoldingPattern, options)))
				tb.SetFoldingMarker(r.From.iLine, marker, false);
		}

		public void ClearFoldingMarkers()
		{
			for (int line = From.iLine; line <= To.iLine && line < tb.LinesCount; line++)
				tb.ClearFoldingMarker(line);
		}

		public override string ToString() => "Start: " + start + " End: " + end;
	}
}
