// Stand-in for FastColoredTextBox (FastColoredTextBoxNS): a Windows Forms code editor that draws its
// own text with per-character styles, line numbers, selection, undo and the callers' commands.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
	public class FastColoredTextBox : UserControl, ISupportInitialize
	{
		private readonly List<List<Char>> lines = new List<List<Char>> { new List<Char>() };
		private readonly Dictionary<int, string> foldingStart = new Dictionary<int, string>();
		private readonly Dictionary<int, string> foldingEnd = new Dictionary<int, string>();
		private readonly List<Snapshot> undo = new List<Snapshot>();
		private readonly List<Snapshot> redo = new List<Snapshot>();
		private readonly Timer delayTimer = new Timer { Interval = 100 };
		private readonly Timer blinkTimer = new Timer { Interval = 500 };
		private readonly Timer hoverTimer = new Timer { Interval = 500 };
		private readonly Dictionary<FontStyle, Font> fonts = new Dictionary<FontStyle, Font>();
		private bool caretOn = true;
		private bool typing;
		private bool mouseSelecting;
		private Point lastMouse;
		private int updating;
		private int changedFrom = -1, changedTo = -1;
		private SyntaxHighlighter syntaxHighlighter;
		private Language language = Language.Custom;
		private int charHeight, charWidth;
		private int leftPadding;
		private bool showLineNumbers = true;
		private Padding paddings;
		internal AutocompleteMenu AttachedMenu;

		public readonly Style[] Styles = new Style[16];

		public FastColoredTextBox()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			base.BackColor = Color.White;
			Cursor = Cursors.IBeam;
			AutoScroll = true;
			Selection = new Range(this);
			syntaxHighlighter = new SyntaxHighlighter(this);
			HotkeysMapping = DefaultHotkeys();
			Font = new Font("Courier New", 9.75f);
			delayTimer.Tick += (s, e) => { delayTimer.Stop(); VisibleRangeChangedDelayed?.Invoke(this, EventArgs.Empty); };
			blinkTimer.Tick += (s, e) => { caretOn = !caretOn || !CaretBlinking; InvalidateCaretLine(); };
			hoverTimer.Tick += (s, e) => { hoverTimer.Stop(); OnToolTip(); };
		}

		#region Properties

		/// <summary>The selection; its Start is the caret.</summary>
		public Range Selection { get; }

		public Range Range => new Range(this, new Place(0, 0), new Place(GetLineLength(LinesCount - 1), LinesCount - 1));

		public int LinesCount => lines.Count;

		public IList<string> Lines => Enumerable.Range(0, LinesCount).Select(GetLineText).ToList();

		public Char this[Place place]
		{
			get => lines[place.iLine][place.iChar];
			set => lines[place.iLine][place.iChar] = value;
		}

		[Browsable(true)]
		public override string Text
		{
			get => string.Join("\r\n", Lines);
			set
			{
				ResetText(value ?? string.Empty);
				ClearUndo();
			}
		}

		public override Font Font
		{
			get => base.Font;
			set
			{
				base.Font = value;
				foreach (Font f in fonts.Values)
					f.Dispose();
				fonts.Clear();
				using (var bmp = new Bitmap(1, 1))
				using (Graphics g = Graphics.FromImage(bmp))
				{
					SizeF one = g.MeasureString("M", value, int.MaxValue, StringFormat.GenericTypographic);
					SizeF ten = g.MeasureString("MMMMMMMMMM", value, int.MaxValue, StringFormat.GenericTypographic);
					charWidth = Math.Max(1, (int)Math.Round(ten.Width / 10));
					charHeight = Math.Max((int)Math.Ceiling(one.Height), value.Height) + LineInterval;
				}
				UpdateScrollSize();
				Invalidate();
			}
		}

		public int LineInterval { get; set; }

		public int CharHeight
		{
			get => charHeight;
			set { charHeight = Math.Max(1, value); UpdateScrollSize(); Invalidate(); }
		}

		public int CharWidth
		{
			get => charWidth;
			set { charWidth = Math.Max(1, value); UpdateScrollSize(); Invalidate(); }
		}

		public bool ReadOnly { get; set; }
		/// <summary>True after an edit; callers reset it after loading.</summary>
		public bool IsChanged { get; set; }
		public bool WordWrap { get; set; }
		public bool AutoIndent { get; set; } = true;
		public string AutoIndentCharsPatterns { get; set; }
		public char[] AutoCompleteBracketsList { get; set; } = new char[0];
		public bool AutoCompleteBrackets { get; set; }
		public int TabLength { get; set; } = 4;
		public string CommentPrefix { get; set; } = "//";
		public char LeftBracket { get; set; }
		public char RightBracket { get; set; }
		public char LeftBracket2 { get; set; }
		public char RightBracket2 { get; set; }
		public Brush BackBrush { get; set; }
		public Color CurrentLineColor { get; set; } = Color.Transparent;
		public Color DisabledColor { get; set; } = Color.FromArgb(100, 180, 180, 180);
		public Color IndentBackColor { get; set; } = Color.WhiteSmoke;
		public Color LineNumberColor { get; set; } = Color.Teal;
		public Color SelectionColor { get; set; } = Color.FromArgb(60, 0, 0, 255);
		public Color BracketsColor { get; set; } = Color.FromArgb(80, Color.Lime);
		public ServiceColors ServiceColors { get; set; } = new ServiceColors();
		public bool IsReplaceMode { get; set; }
		public bool ShowCaretWhenInactive { get; set; }
		public bool CaretBlinking { get; set; } = true;
		public ToolTip ToolTip { get; set; } = new ToolTip();
		public HotkeysMapping HotkeysMapping { get; set; }

		public string Hotkeys
		{
			get => HotkeysMapping.ToString();
			set => HotkeysMapping = HotkeysMapping.Parse(value);
		}

		public bool ShowLineNumbers
		{
			get => showLineNumbers;
			set { showLineNumbers = value; UpdateScrollSize(); Invalidate(); }
		}

		public int LeftPadding
		{
			get => leftPadding;
			set { leftPadding = value; UpdateScrollSize(); Invalidate(); }
		}

		public Padding Paddings
		{
			get => paddings;
			set { paddings = value; UpdateScrollSize(); Invalidate(); }
		}

		/// <summary>Zoom in percent; the font is scaled from the size it had at 100.</summary>
		public int Zoom
		{
			get => zoom;
			set
			{
				value = Math.Max(20, Math.Min(400, value));
				if (value == zoom)
					return;
				float baseSize = Font.SizeInPoints * 100f / zoom;
				zoom = value;
				Font = new Font(Font.FontFamily, baseSize * zoom / 100f, Font.Style);
			}
		}
		private int zoom = 100;

		public Language Language
		{
			get => language;
			set { language = value; OnSyntaxHighlight(Range); Invalidate(); }
		}

		public SyntaxHighlighter SyntaxHighlighter
		{
			get => syntaxHighlighter;
			set { syntaxHighlighter = value; if (value != null) OnSyntaxHighlight(Range); Invalidate(); }
		}

		public int SelectionStart
		{
			get => PlaceToPosition(Selection.From);
			set => Selection.Start = PositionToPlace(value);
		}

		public int SelectionLength
		{
			get => PlaceToPosition(Selection.To) - PlaceToPosition(Selection.From);
			set
			{
				Place from = Selection.From;
				Selection.Set(PositionToPlace(PlaceToPosition(from) + Math.Max(0, value)), from);
			}
		}

		public string SelectedText
		{
			get => Selection.Text;
			set => InsertText(value);
		}

		public bool UndoEnabled => undo.Count > 0;
		public bool RedoEnabled => redo.Count > 0;

		/// <summary>Left edge of the text: padding, line numbers and the left padding.</summary>
		public int LeftIndent => LeftPadding + (ShowLineNumbers ? (LinesCount.ToString().Length + 1) * CharWidth + 4 : 0) + 2;

		public Range VisibleRange
		{
			get
			{
				int first = Math.Max(0, (-AutoScrollPosition.Y - Paddings.Top) / CharHeight);
				int last = Math.Min(LinesCount - 1, first + ClientSize.Height / CharHeight + 1);
				first = Math.Min(first, LinesCount - 1);
				return new Range(this, new Place(0, first), new Place(GetLineLength(last), last));
			}
		}

		#endregion

		#region Events

		public new event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler SelectionChanged;
		public event EventHandler VisibleRangeChangedDelayed;
		public event EventHandler<PaintLineEventArgs> PaintLine;
		public event EventHandler<ToolTipNeededEventArgs> ToolTipNeeded;
		public event EventHandler<CustomActionEventArgs> CustomAction;
		public event EventHandler<LineRemovedEventArgs> LineRemoved;
		/// <summary>Raised after a typed character went into the text.</summary>
		public event KeyPressEventHandler KeyPressed;

		#endregion

		#region Text model

		public string GetLineText(int line) => new string(lines[line].Select(c => c.c).ToArray());

		public int GetLineLength(int line) => line >= 0 && line < lines.Count ? lines[line].Count : 0;

		internal Place Clamp(Place p)
		{
			int line = Math.Max(0, Math.Min(p.iLine, LinesCount - 1));
			return new Place(Math.Max(0, Math.Min(p.iChar, GetLineLength(line))), line);
		}

		public Range GetRange(Place fromPlace, Place toPlace) => new Range(this, Clamp(fromPlace), Clamp(toPlace));

		public Range GetRange(int fromPos, int toPos) => GetRange(PositionToPlace(fromPos), PositionToPlace(toPos));

		/// <summary>Position counting each line break as two characters (CR LF), like Text.</summary>
		public int PlaceToPosition(Place place)
		{
			place = Clamp(place);
			int pos = 0;
			for (int i = 0; i < place.iLine; i++)
				pos += lines[i].Count + 2;
			return pos + place.iChar;
		}

		public Place PositionToPlace(int pos)
		{
			if (pos < 0)
				return new Place(0, 0);
			for (int i = 0; i < lines.Count; i++)
			{
				int len = lines[i].Count;
				if (pos <= len)
					return new Place(pos, i);
				pos -= len + 2;
				if (pos < 0)
					return new Place(len, i);
			}
			return new Place(GetLineLength(LinesCount - 1), LinesCount - 1);
		}

		public Place PointToPlace(Point point)
		{
			int line = (point.Y - AutoScrollPosition.Y - Paddings.Top) / CharHeight;
			line = Math.Max(0, Math.Min(line, LinesCount - 1));
			int col = (int)Math.Round((point.X - AutoScrollPosition.X - LeftIndent - Paddings.Left) / (double)CharWidth);
			return Clamp(new Place(col, line));
		}

		public int PointToPosition(Point point) => PlaceToPosition(PointToPlace(point));

		public Point PlaceToPoint(Place place)
		{
			return new Point(LeftIndent + Paddings.Left + place.iChar * CharWidth + AutoScrollPosition.X,
				Paddings.Top + place.iLine * CharHeight + AutoScrollPosition.Y);
		}

		/// <summary>Index in styles of the style, registering it in the first free slot.</summary>
		public int GetOrSetStyleLayerIndex(Style style)
		{
			int i = Array.IndexOf(Styles, style);
			if (i >= 0)
				return i;
			i = Array.IndexOf(Styles, null);
			if (i < 0)
				throw new InvalidOperationException("Maximum count of styles is exceeded");
			Styles[i] = style;
			return i;
		}

		public int AddStyle(Style style) => GetOrSetStyleLayerIndex(style);

		public StyleIndex GetStyleIndexMask(Style[] styles)
		{
			StyleIndex mask = StyleIndex.None;
			foreach (Style s in styles)
				if (s != null)
					mask |= (StyleIndex)(1 << GetOrSetStyleLayerIndex(s));
			return mask;
		}

		internal void SetStyleBits(Place from, Place to, StyleIndex mask, bool set)
		{
			from = Clamp(from);
			to = Clamp(to);
			for (int line = from.iLine; line <= to.iLine; line++)
			{
				List<Char> l = lines[line];
				int a = line == from.iLine ? from.iChar : 0;
				int b = line == to.iLine ? to.iChar : l.Count;
				for (int i = a; i < b; i++)
				{
					Char c = l[i];
					c.style = set ? c.style | mask : c.style & ~mask;
					l[i] = c;
				}
			}
			if (updating == 0)
				Invalidate();
		}

		internal void SetFoldingMarker(int line, string marker, bool isStart)
		{
			(isStart ? foldingStart : foldingEnd)[line] = marker;
		}

		internal void ClearFoldingMarker(int line)
		{
			foldingStart.Remove(line);
			foldingEnd.Remove(line);
		}

		private void ResetText(string text)
		{
			lines.Clear();
			foreach (string s in SplitLines(text))
				lines.Add(s.Select(ch => new Char(ch)).ToList());
			foldingStart.Clear();
			foldingEnd.Clear();
			Selection.Set(new Place(0, 0), new Place(0, 0));
			OnTextChanged(0, LinesCount - 1);
		}

		private static string[] SplitLines(string text) => text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');

		/// <summary>Replaces the text between two places and returns the place after the new text.</summary>
		private Place Replace(Place from, Place to, string text)
		{
			from = Clamp(from);
			to = Clamp(to);
			if (to < from)
			{
				Place t = from;
				from = to;
				to = t;
			}
			List<Char> first = lines[from.iLine];
			List<Char> tail = lines[to.iLine].GetRange(to.iChar, lines[to.iLine].Count - to.iChar);
			first.RemoveRange(from.iChar, first.Count - from.iChar);
			if (to.iLine > from.iLine)
				lines.RemoveRange(from.iLine + 1, to.iLine - from.iLine);
			string[] parts = SplitLines(text);
			first.AddRange(parts[0].Select(ch => new Char(ch)));
			int line = from.iLine;
			for (int i = 1; i < parts.Length; i++)
				lines.Insert(++line, parts[i].Select(ch => new Char(ch)).ToList());
			Place end = new Place(lines[line].Count, line);
			lines[line].AddRange(tail);
			int removed = to.iLine - from.iLine;
			ShiftMarkers(from.iLine, parts.Length - 1 - removed);
			IsChanged = true;
			OnTextChanged(from.iLine, line);
			if (removed > 0)
				LineRemoved?.Invoke(this, new LineRemovedEventArgs(from.iLine + 1, removed));
			return end;
		}

		private void ShiftMarkers(int afterLine, int delta)
		{
			if (delta == 0)
				return;
			foreach (Dictionary<int, string> d in new[] { foldingStart, foldingEnd })
			{
				var moved = d.Where(p => p.Key > afterLine).ToList();
				foreach (var p in moved)
					d.Remove(p.Key);
				foreach (var p in moved)
					if (p.Key + delta > afterLine)
						d[p.Key + delta] = p.Value;
			}
		}

		#endregion

		#region Editing

		private sealed class Snapshot
		{
			public string Text;
			public Place Start, End;
		}

		private Snapshot Take() => new Snapshot { Text = Text, Start = Selection.Start, End = Selection.End };

		private void SaveUndo(bool isTyping)
		{
			if (!(isTyping && typing))
				undo.Add(Take());
			typing = isTyping;
			redo.Clear();
		}

		public void ClearUndo()
		{
			undo.Clear();
			redo.Clear();
			typing = false;
		}

		private void Restore(Snapshot s)
		{
			ResetText(s.Text);
			Selection.Set(s.Start, s.End);
			DoSelectionVisible();
		}

		public void Undo()
		{
			if (undo.Count == 0)
				return;
			redo.Add(Take());
			Snapshot s = undo[undo.Count - 1];
			undo.RemoveAt(undo.Count - 1);
			typing = false;
			Restore(s);
		}

		public void Redo()
		{
			if (redo.Count == 0)
				return;
			undo.Add(Take());
			Snapshot s = redo[redo.Count - 1];
			redo.RemoveAt(redo.Count - 1);
			typing = false;
			Restore(s);
		}

		/// <summary>Replaces the selection with the text and puts the caret after it.</summary>
		public void InsertText(string text)
		{
			InsertText(text, false);
		}

		private void InsertText(string text, bool isTyping)
		{
			if (text == null)
				return;
			SaveUndo(isTyping);
			BeginUpdate();
			Place end = Replace(Selection.Start, Selection.End, text);
			Selection.Set(end, end);
			EndUpdate();
			DoCaretVisible();
		}

		/// <summary>Adds the text at the end, styled when a style is given; the selection stays.</summary>
		public void AppendText(string text)
		{
			AppendText(text, null);
		}

		public void AppendText(string text, Style style)
		{
			if (string.IsNullOrEmpty(text))
				return;
			SaveUndo(false);
			BeginUpdate();
			Place last = new Place(GetLineLength(LinesCount - 1), LinesCount - 1);
			Place end = Replace(last, last, text);
			if (style != null)
				SetStyleBits(last, end, GetStyleIndexMask(new[] { style }), true);
			Selection.Set(Selection.Start, Selection.End);
			EndUpdate();
		}

		/// <summary>Deletes the selected text.</summary>
		public void ClearSelected()
		{
			if (!Selection.IsEmpty)
				InsertText(string.Empty);
		}

		/// <summary>Shows a file's text; the stand-in reads it whole instead of line by line on demand.</summary>
		public void OpenBindingFile(string fileName, Encoding encoding)
		{
			Text = System.IO.File.ReadAllText(fileName, encoding);
			IsChanged = false;
		}

		public void CloseBindingFile()
		{
			Clear();
			IsChanged = false;
		}

		public void Clear()
		{
			Text = string.Empty;
		}

		public void SelectAll()
		{
			Selection.Set(new Place(GetLineLength(LinesCount - 1), LinesCount - 1), new Place(0, 0));
		}

		public void Copy()
		{
			if (!Selection.IsEmpty)
				Clipboard.SetText(Selection.Text);
		}

		public void Cut()
		{
			if (Selection.IsEmpty || ReadOnly)
				return;
			Copy();
			InsertText(string.Empty);
		}

		public void Paste()
		{
			if (!ReadOnly && Clipboard.ContainsText())
				InsertText(Clipboard.GetText());
		}

		public void UpperCase() => ChangeSelectedText(s => s.ToUpper());

		public void LowerCase() => ChangeSelectedText(s => s.ToLower());

		private void ChangeSelectedText(Func<string, string> change)
		{
			if (Selection.IsEmpty || ReadOnly)
				return;
			Place start = Selection.Start, end = Selection.End;
			InsertText(change(Selection.Text));
			Selection.Set(start, end);
		}

		/// <summary>Applies a change to each line the selection touches, keeping the selection on those lines.</summary>
		private void ChangeSelectedLines(Func<string, string> change)
		{
			if (ReadOnly)
				return;
			int a = Selection.From.iLine, b = Selection.To.iLine;
			var sb = new StringBuilder();
			for (int i = a; i <= b; i++)
			{
				if (i > a)
					sb.Append('\n');
				sb.Append(change(GetLineText(i)));
			}
			SaveUndo(false);
			BeginUpdate();
			Place end = Replace(new Place(0, a), new Place(GetLineLength(b), b), sb.ToString());
			Selection.Set(end, new Place(0, a));
			EndUpdate();
		}

		/// <summary>Comments the selected lines with CommentPrefix, or uncomments them when all are commented.</summary>
		public void CommentSelected()
		{
			string prefix = CommentPrefix;
			if (string.IsNullOrEmpty(prefix))
				return;
			bool all = true;
			for (int i = Selection.From.iLine; i <= Selection.To.iLine; i++)
				if (GetLineText(i).Trim().Length > 0 && !GetLineText(i).TrimStart().StartsWith(prefix))
					all = false;
			ChangeSelectedLines(s =>
			{
				int indent = s.Length - s.TrimStart().Length;
				if (all)
				{
					int at = s.IndexOf(prefix, StringComparison.Ordinal);
					if (at < 0)
						return s;
					s = s.Remove(at, prefix.Length);
					return at < s.Length && s[at] == ' ' ? s.Remove(at, 1) : s;
				}
				return s.Trim().Length == 0 ? s : s.Insert(indent, prefix + " ");
			});
		}

		public void IncreaseIndent() => ChangeSelectedLines(s => new string(' ', TabLength) + s);

		public void DecreaseIndent() => ChangeSelectedLines(s =>
		{
			int n = 0;
			while (n < TabLength && n < s.Length && s[n] == ' ')
				n++;
			if (n == 0 && s.Length > 0 && s[0] == '\t')
				n = 1;
			return s.Substring(n);
		});

		/// <summary>Indents the line like the previous non-empty line, one step more after an opening bracket.</summary>
		public void DoAutoIndent(int line)
		{
			if (line <= 0 || line >= LinesCount)
				return;
			int prev = line - 1;
			while (prev > 0 && GetLineText(prev).Trim().Length == 0)
				prev--;
			string p = GetLineText(prev);
			int indent = p.Length - p.TrimStart().Length;
			string pt = p.TrimEnd();
			if (pt.EndsWith("{") || pt.EndsWith("(") || pt.EndsWith("["))
				indent += TabLength;
			string s = GetLineText(line);
			string trimmed = s.TrimStart();
			if (trimmed.StartsWith("}") || trimmed.StartsWith(")") || trimmed.StartsWith("]"))
				indent = Math.Max(0, indent - TabLength);
			int old = s.Length - trimmed.Length;
			if (old == indent)
				return;
			Place caret = Selection.Start;
			BeginUpdate();
			Replace(new Place(0, line), new Place(old, line), new string(' ', indent));
			if (caret.iLine == line)
				caret.iChar = Math.Max(indent, caret.iChar - old + indent);
			Selection.Set(caret, caret);
			EndUpdate();
		}

		#endregion

		#region Update, change notification, highlighting

		public void BeginUpdate()
		{
			updating++;
		}

		public void EndUpdate()
		{
			if (updating == 0 || --updating > 0)
				return;
			if (changedFrom >= 0)
			{
				int a = Math.Min(changedFrom, LinesCount - 1), b = Math.Min(changedTo, LinesCount - 1);
				changedFrom = changedTo = -1;
				var range = new Range(this, new Place(0, a), new Place(GetLineLength(b), b));
				OnSyntaxHighlight(range);
				TextChanged?.Invoke(this, new TextChangedEventArgs(range));
				base.OnTextChanged(EventArgs.Empty);
				StartDelayed();
			}
			UpdateScrollSize();
			Invalidate();
		}

		private void OnTextChanged(int fromLine, int toLine)
		{
			changedFrom = changedFrom < 0 ? fromLine : Math.Min(changedFrom, fromLine);
			changedTo = Math.Max(changedTo, toLine);
			if (updating == 0)
			{
				updating = 1;
				EndUpdate();
			}
		}

		/// <summary>Runs the highlighter over the range; the built-in one handles the Language.</summary>
		public virtual void OnSyntaxHighlight(Range range)
		{
			syntaxHighlighter?.HighlightSyntax(Language, range);
		}

		internal void OnSelectionChangedInternal()
		{
			caretOn = true;
			Invalidate();
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		private void StartDelayed()
		{
			delayTimer.Stop();
			delayTimer.Start();
		}

		#endregion

		#region Scrolling

		private void UpdateScrollSize()
		{
			if (charWidth == 0)
				return;
			int max = 0;
			foreach (List<Char> l in lines)
				max = Math.Max(max, l.Count);
			AutoScrollMinSize = new Size(LeftIndent + Paddings.Horizontal + (max + 2) * CharWidth,
				Paddings.Vertical + (LinesCount + 1) * CharHeight);
		}

		/// <summary>Scrolls so the caret is in view.</summary>
		public void DoSelectionVisible() => DoCaretVisible();

		public void DoCaretVisible()
		{
			if (charHeight == 0)
				return;
			Place p = Selection.Start;
			int y = Paddings.Top + p.iLine * CharHeight, x = LeftIndent + Paddings.Left + p.iChar * CharWidth;
			int top = -AutoScrollPosition.Y, left = -AutoScrollPosition.X;
			if (y < top)
				top = y;
			else if (y + CharHeight > top + ClientSize.Height)
				top = y + CharHeight - ClientSize.Height;
			if (x < left + LeftIndent)
				left = Math.Max(0, x - LeftIndent - CharWidth * 4);
			else if (x + CharWidth > left + ClientSize.Width)
				left = x + CharWidth * 4 - ClientSize.Width;
			AutoScrollPosition = new Point(left, top);
			Invalidate();
			StartDelayed();
		}

		/// <summary>Selects the start of the line and scrolls to it.</summary>
		public void Navigate(int iLine)
		{
			if (iLine < 0 || iLine >= LinesCount)
				return;
			Selection.Start = new Place(0, iLine);
			DoSelectionVisible();
		}

		public void ScrollLeft()
		{
			AutoScrollPosition = new Point(0, -AutoScrollPosition.Y);
			Invalidate();
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			Invalidate();
			StartDelayed();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			Invalidate();
			StartDelayed();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			StartDelayed();
		}

		#endregion

		#region Painting

		private Font StyleFont(FontStyle style)
		{
			if (!fonts.TryGetValue(style, out Font f))
				fonts[style] = f = new Font(Font, style);
			return f;
		}

		/// <summary>The lowest registered style of each kind wins: its fore brush, font style and background.</summary>
		private void Resolve(StyleIndex mask, out Brush fore, out FontStyle fontStyle, out Brush back)
		{
			fore = null;
			back = null;
			fontStyle = FontStyle.Regular;
			bool haveText = false;
			for (int i = 0; i < 16 && mask != 0; i++)
			{
				if (((int)mask & (1 << i)) == 0 || Styles[i] == null)
					continue;
				if (back == null)
					back = Styles[i].BackgroundBrush;
				if (!haveText && Styles[i] is SelectionStyle ss && ss.ForegroundBrush != null)
				{
					haveText = true;
					fore = ss.ForegroundBrush;
				}
				if (!haveText && Styles[i] is TextStyle ts)
				{
					haveText = true;
					fore = ts.ForeBrush;
					fontStyle = ts.FontStyle;
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			if (!Enabled)
				using (var b = new SolidBrush(DisabledColor))
					g.FillRectangle(b, ClientRectangle);
			else if (BackBrush != null)
				g.FillRectangle(BackBrush, ClientRectangle);
			int left = LeftIndent + Paddings.Left;
			Range visible = VisibleRange;
			Place from = Selection.From, to = Selection.To, caret = Selection.Start;
			using (var foreBrush = new SolidBrush(ForeColor))
			using (var selBrush = new SolidBrush(SelectionColor))
			using (var indentBrush = new SolidBrush(IndentBackColor))
			using (var numberBrush = new SolidBrush(LineNumberColor))
			{
				for (int line = visible.Start.iLine; line <= visible.End.iLine; line++)
				{
					int y = Paddings.Top + line * CharHeight + AutoScrollPosition.Y;
					var lineRect = new Rectangle(LeftIndent, y, ClientSize.Width, CharHeight);
					if (line == caret.iLine && CurrentLineColor != Color.Transparent && Focused)
						using (var pen = new Pen(CurrentLineColor))
							g.DrawRectangle(pen, left - 1, y, ClientSize.Width - left, CharHeight - 1);
					List<Char> l = lines[line];
					for (int i = 0; i < l.Count; i++)
					{
						int x = left + i * CharWidth + AutoScrollPosition.X;
						if (x + CharWidth < LeftIndent || x > ClientSize.Width)
							continue;
						Resolve(l[i].style, out Brush fore, out FontStyle fs, out Brush back);
						var cell = new Rectangle(x, y, CharWidth, CharHeight);
						if (back != null)
							g.FillRectangle(back, cell);
						if (!char.IsWhiteSpace(l[i].c))
							g.DrawString(l[i].c.ToString(), StyleFont(fs), fore ?? foreBrush, x, y, StringFormat.GenericTypographic);
					}
					if (!Selection.IsEmpty && line >= from.iLine && line <= to.iLine)
					{
						int a = line == from.iLine ? from.iChar : 0;
						int b = line == to.iLine ? to.iChar : l.Count + 1;
						g.FillRectangle(selBrush, left + a * CharWidth + AutoScrollPosition.X, y, (b - a) * CharWidth, CharHeight);
					}
					// Gutter: back colour, line number, then the caller's line painting.
					g.FillRectangle(indentBrush, 0, y, LeftIndent, CharHeight);
					if (ShowLineNumbers)
					{
						string n = (line + 1).ToString();
						g.DrawString(n, Font, numberBrush, LeftIndent - 4 - n.Length * CharWidth, y, StringFormat.GenericTypographic);
					}
					PaintLine?.Invoke(this, new PaintLineEventArgs(line, lineRect, g, e.ClipRectangle));
				}
				if ((Focused || ShowCaretWhenInactive) && caretOn)
				{
					Point p = PlaceToPoint(caret);
					if (p.X >= LeftIndent)
						using (var pen = new Pen(ForeColor, IsReplaceMode ? CharWidth : 1))
							g.DrawLine(pen, p.X, p.Y, p.X, p.Y + CharHeight - 1);
				}
			}
			DrawBrackets(g);
			base.OnPaint(e);
		}

		/// <summary>Marks the bracket before the caret and its partner.</summary>
		private void DrawBrackets(Graphics g)
		{
			if (!Selection.IsEmpty)
				return;
			char before = Selection.CharBeforeStart;
			Place at = new Place(Selection.Start.iChar - 1, Selection.Start.iLine);
			Place? other = null;
			foreach (var pair in new[] { (LeftBracket, RightBracket), (LeftBracket2, RightBracket2) })
			{
				if (pair.Item1 == '\0')
					continue;
				if (before == pair.Item1)
					other = FindBracket(at, pair.Item1, pair.Item2, true);
				else if (before == pair.Item2)
					other = FindBracket(at, pair.Item2, pair.Item1, false);
			}
			if (other == null)
				return;
			using (var b = new SolidBrush(BracketsColor))
				foreach (Place p in new[] { at, other.Value })
				{
					Point pt = PlaceToPoint(p);
					g.FillRectangle(b, pt.X, pt.Y, CharWidth, CharHeight);
				}
		}

		private Place? FindBracket(Place p, char self, char partner, bool forward)
		{
			int depth = 0, steps = 0;
			int line = p.iLine, i = p.iChar;
			while (line >= 0 && line < LinesCount && steps++ < 100000)
			{
				List<Char> l = lines[line];
				if (i >= 0 && i < l.Count)
				{
					if (l[i].c == self)
						depth++;
					else if (l[i].c == partner && --depth == 0)
						return new Place(i, line);
				}
				i += forward ? 1 : -1;
				if (i >= l.Count && forward)
				{
					line++;
					i = 0;
				}
				else if (i < 0 && !forward)
				{
					line--;
					i = line >= 0 ? GetLineLength(line) - 1 : 0;
				}
			}
			return null;
		}

		private void InvalidateCaretLine()
		{
			Point p = PlaceToPoint(Selection.Start);
			Invalidate(new Rectangle(p.X - CharWidth, p.Y, CharWidth * 2 + 1, CharHeight));
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			blinkTimer.Start();
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			blinkTimer.Stop();
			caretOn = true;
			Invalidate();
		}

		#endregion

		#region Keyboard and mouse

		private static HotkeysMapping DefaultHotkeys()
		{
			var m = new HotkeysMapping
			{
				[Keys.Left] = FCTBAction.GoLeft, [Keys.Left | Keys.Shift] = FCTBAction.GoLeftWithSelection,
				[Keys.Right] = FCTBAction.GoRight, [Keys.Right | Keys.Shift] = FCTBAction.GoRightWithSelection,
				[Keys.Up] = FCTBAction.GoUp, [Keys.Up | Keys.Shift] = FCTBAction.GoUpWithSelection,
				[Keys.Down] = FCTBAction.GoDown, [Keys.Down | Keys.Shift] = FCTBAction.GoDownWithSelection,
				[Keys.Home] = FCTBAction.GoHome, [Keys.Home | Keys.Shift] = FCTBAction.GoHomeWithSelection,
				[Keys.End] = FCTBAction.GoEnd, [Keys.End | Keys.Shift] = FCTBAction.GoEndWithSelection,
				[Keys.Control | Keys.Home] = FCTBAction.GoFirstLine, [Keys.Control | Keys.End] = FCTBAction.GoLastLine,
				[Keys.PageUp] = FCTBAction.GoPageUp, [Keys.PageDown] = FCTBAction.GoPageDown,
				[Keys.PageUp | Keys.Shift] = FCTBAction.GoPageUpWithSelection, [Keys.PageDown | Keys.Shift] = FCTBAction.GoPageDownWithSelection,
				[Keys.Delete] = FCTBAction.DeleteCharRight, [Keys.Insert] = FCTBAction.ReplaceMode,
				[Keys.Control | Keys.C] = FCTBAction.Copy, [Keys.Control | Keys.Insert] = FCTBAction.Copy,
				[Keys.Control | Keys.X] = FCTBAction.Cut, [Keys.Shift | Keys.Delete] = FCTBAction.Cut,
				[Keys.Control | Keys.V] = FCTBAction.Paste, [Keys.Shift | Keys.Insert] = FCTBAction.Paste,
				[Keys.Control | Keys.A] = FCTBAction.SelectAll, [Keys.Control | Keys.Z] = FCTBAction.Undo,
				[Keys.Control | Keys.Y] = FCTBAction.Redo, [Keys.Control | Keys.F] = FCTBAction.FindDialog,
				[Keys.Control | Keys.H] = FCTBAction.ReplaceDialog, [Keys.Control | Keys.G] = FCTBAction.GoToDialog,
				[Keys.Control | Keys.Shift | Keys.U] = FCTBAction.UpperCase, [Keys.Control | Keys.U] = FCTBAction.LowerCase,
				[Keys.Control | Keys.Shift | Keys.C] = FCTBAction.CommentSelected,
				[Keys.Tab | Keys.Shift] = FCTBAction.IndentDecrease, [Keys.Control | Keys.Space] = FCTBAction.AutocompleteMenu,
				[Keys.Control | Keys.Oemplus] = FCTBAction.ZoomIn, [Keys.Control | Keys.OemMinus] = FCTBAction.ZoomOut,
				[Keys.Control | Keys.D0] = FCTBAction.ZoomNormal
			};
			return m;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			Keys k = keyData & Keys.KeyCode;
			if (k == Keys.Tab && (keyData & Keys.Control) == 0)
				return !ReadOnly || AttachedMenu != null;
			return k == Keys.Left || k == Keys.Right || k == Keys.Up || k == Keys.Down || k == Keys.Enter
				|| k == Keys.Escape || k == Keys.Home || k == Keys.End || k == Keys.PageUp || k == Keys.PageDown
				|| base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			if (AttachedMenu != null && AttachedMenu.ProcessKey(e.KeyData))
			{
				e.Handled = e.SuppressKeyPress = true;
				return;
			}
			if (HotkeysMapping.TryGetValue(e.KeyData, out FCTBAction action))
			{
				DoAction(action);
				e.Handled = e.SuppressKeyPress = true;
			}
			else if (e.KeyCode == Keys.Back && !ReadOnly)
			{
				if (Selection.IsEmpty)
					Selection.GoLeft(true);
				InsertText(string.Empty, true);
				e.Handled = e.SuppressKeyPress = true;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || ReadOnly)
				return;
			char c = e.KeyChar;
			if (c == '\r')
			{
				InsertText("\n", false);
				if (AutoIndent)
					DoAutoIndent(Selection.Start.iLine);
			}
			else if (c == '\t')
				InsertText(new string(' ', TabLength - Selection.Start.iChar % TabLength), true);
			else if (c >= ' ')
			{
				if (IsReplaceMode && Selection.IsEmpty && Selection.Start.iChar < GetLineLength(Selection.Start.iLine))
					Selection.GoRight(true);
				InsertText(c.ToString(), true);
				if (AutoIndent && (c == '}' || c == ')' || c == ']'))
					DoAutoIndent(Selection.Start.iLine);
			}
			else
				return;
			e.Handled = true;
			KeyPressed?.Invoke(this, e);
			AttachedMenu?.OnTextTyped();
		}

		/// <summary>Performs an editor action; custom actions are passed to the CustomAction event.</summary>
		public virtual void DoAction(FCTBAction action)
		{
			int page = Math.Max(1, ClientSize.Height / CharHeight - 1);
			typing = false;
			switch (action)
			{
				case FCTBAction.GoLeft: case FCTBAction.GoLeftWithSelection:
					if (!Selection.IsEmpty && action == FCTBAction.GoLeft)
						Selection.Start = Selection.From;
					else
						Selection.GoLeft(action == FCTBAction.GoLeftWithSelection);
					break;
				case FCTBAction.GoRight: case FCTBAction.GoRightWithSelection:
					if (!Selection.IsEmpty && action == FCTBAction.GoRight)
						Selection.Start = Selection.To;
					else
						Selection.GoRight(action == FCTBAction.GoRightWithSelection);
					break;
				case FCTBAction.GoUp: case FCTBAction.GoUpWithSelection: MoveLines(-1, action == FCTBAction.GoUpWithSelection); break;
				case FCTBAction.GoDown: case FCTBAction.GoDownWithSelection: MoveLines(1, action == FCTBAction.GoDownWithSelection); break;
				case FCTBAction.GoPageUp: case FCTBAction.GoPageUpWithSelection: MoveLines(-page, action == FCTBAction.GoPageUpWithSelection); break;
				case FCTBAction.GoPageDown: case FCTBAction.GoPageDownWithSelection: MoveLines(page, action == FCTBAction.GoPageDownWithSelection); break;
				case FCTBAction.GoHome: case FCTBAction.GoHomeWithSelection:
				{
					string s = GetLineText(Selection.Start.iLine);
					int indent = s.Length - s.TrimStart().Length;
					int col = Selection.Start.iChar == indent ? 0 : indent;
					Selection.Move(new Place(col, Selection.Start.iLine), action == FCTBAction.GoHomeWithSelection);
					break;
				}
				case FCTBAction.GoEnd: case FCTBAction.GoEndWithSelection:
					Selection.Move(new Place(GetLineLength(Selection.Start.iLine), Selection.Start.iLine), action == FCTBAction.GoEndWithSelection);
					break;
				case FCTBAction.GoFirstLine: case FCTBAction.GoFirstLineWithSelection: Selection.Move(new Place(0, 0), action == FCTBAction.GoFirstLineWithSelection); break;
				case FCTBAction.GoLastLine: case FCTBAction.GoLastLineWithSelection: Selection.Move(new Place(GetLineLength(LinesCount - 1), LinesCount - 1), action == FCTBAction.GoLastLineWithSelection); break;
				case FCTBAction.DeleteCharRight:
					if (ReadOnly)
						return;
					if (Selection.IsEmpty)
						Selection.GoRight(true);
					InsertText(string.Empty);
					break;
				case FCTBAction.ReplaceMode: IsReplaceMode = !IsReplaceMode; break;
				case FCTBAction.Copy: Copy(); break;
				case FCTBAction.Cut: Cut(); break;
				case FCTBAction.Paste: Paste(); break;
				case FCTBAction.SelectAll: SelectAll(); break;
				case FCTBAction.Undo: if (!ReadOnly) Undo(); break;
				case FCTBAction.Redo: if (!ReadOnly) Redo(); break;
				case FCTBAction.FindDialog: ShowFindDialog(); break;
				case FCTBAction.ReplaceDialog: if (!ReadOnly) ShowReplaceDialog(); break;
				case FCTBAction.GoToDialog: ShowGoToDialog(); break;
				case FCTBAction.UpperCase: UpperCase(); break;
				case FCTBAction.LowerCase: LowerCase(); break;
				case FCTBAction.CommentSelected: CommentSelected(); break;
				case FCTBAction.IndentIncrease: IncreaseIndent(); break;
				case FCTBAction.IndentDecrease: DecreaseIndent(); break;
				case FCTBAction.AutocompleteMenu: AttachedMenu?.Show(true); break;
				case FCTBAction.ZoomIn: Zoom += 10; break;
				case FCTBAction.ZoomOut: Zoom -= 10; break;
				case FCTBAction.ZoomNormal: Zoom = 100; break;
				default:
					if (action >= FCTBAction.CustomAction1)
						OnCustomAction(new CustomActionEventArgs(action));
					return;
			}
			DoCaretVisible();
		}

		protected virtual void OnCustomAction(CustomActionEventArgs e)
		{
			CustomAction?.Invoke(this, e);
		}

		private void MoveLines(int delta, bool shift)
		{
			Place p = Selection.Start;
			Selection.Move(Clamp(new Place(p.iChar, p.iLine + delta)), shift);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (!Focused)
				Focus();
			if (e.Button == MouseButtons.Left)
			{
				Place p = PointToPlace(e.Location);
				if ((ModifierKeys & Keys.Shift) != 0)
					Selection.Move(p, true);
				else if (e.Clicks == 2)
				{
					Range word = new Range(this, p, p).GetFragment(@"[\w]");
					Selection.Set(word.End, word.Start);
				}
				else
					Selection.Set(p, p);
				mouseSelecting = e.Clicks == 1;
				typing = false;
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (mouseSelecting && e.Button == MouseButtons.Left)
			{
				Selection.Move(PointToPlace(e.Location), true);
				DoCaretVisible();
			}
			if (e.Location != lastMouse)
			{
				lastMouse = e.Location;
				hoverTimer.Stop();
				if (ToolTipNeeded != null)
					hoverTimer.Start();
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			mouseSelecting = false;
			base.OnMouseUp(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			hoverTimer.Stop();
			base.OnMouseLeave(e);
		}

		/// <summary>Asks ToolTipNeeded for the word under the mouse and shows the answer.</summary>
		private void OnToolTip()
		{
			if (ToolTip == null || ToolTipNeeded == null || !ClientRectangle.Contains(lastMouse))
				return;
			Place p = PointToPlace(lastMouse);
			string word = new Range(this, p, p).GetFragment(@"[\w]").Text;
			var args = new ToolTipNeededEventArgs(p, word);
			ToolTipNeeded(this, args);
			if (string.IsNullOrEmpty(args.ToolTipText))
				return;
			ToolTip.ToolTipTitle = args.ToolTipTitle;
			ToolTip.ToolTipIcon = args.ToolTipIcon;
			ToolTip.Show(args.ToolTipText, this, new Point(lastMouse.X, lastMouse.Y + CharHeight));
		}

		#endregion

		#region Dialogs

		public void ShowFindDialog() => new FindForm(this, false).Show(FindForm());

		public void ShowReplaceDialog() => new FindForm(this, true).Show(FindForm());

		public void ShowGoToDialog()
		{
			using (var form = new GoToForm(LinesCount, Selection.Start.iLine + 1))
				if (form.ShowDialog(FindForm()) == DialogResult.OK)
					Navigate(form.Line - 1);
			Focus();
		}

		/// <summary>Selects the next match of the pattern after the caret, wrapping to the start; false when none.</summary>
		internal bool FindNext(string pattern, RegexOptions options)
		{
			string text = string.Join("\n", Lines);
			var regex = new Regex(pattern, options);
			int from = PlaceToPosition(Selection.To) - Selection.To.iLine;
			Match m = regex.Match(text, Math.Min(from, text.Length));
			if (!m.Success || m.Length == 0)
				m = regex.Match(text);
			if (!m.Success || m.Length == 0)
				return false;
			Selection.Set(PlainToPlace(text, m.Index + m.Length), PlainToPlace(text, m.Index));
			DoSelectionVisible();
			return true;
		}

		internal int ReplaceAll(string pattern, RegexOptions options, string replacement)
		{
			string text = string.Join("\n", Lines);
			var regex = new Regex(pattern, options);
			int count = regex.Matches(text).Count;
			if (count > 0)
			{
				SelectAll();
				InsertText(regex.Replace(text, replacement.Replace("$", "$$")));
			}
			return count;
		}

		private static Place PlainToPlace(string text, int index)
		{
			int line = 0, start = 0;
			for (int i = 0; i < index && i < text.Length; i++)
				if (text[i] == '\n')
				{
					line++;
					start = i + 1;
				}
			return new Place(index - start, line);
		}

		#endregion

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			UpdateScrollSize();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				delayTimer.Dispose();
				blinkTimer.Dispose();
				hoverTimer.Dispose();
				foreach (Font f in fonts.Values)
					f.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
