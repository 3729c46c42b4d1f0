// Stand-in for FastColoredTextBox (FastColoredTextBoxNS): event arguments, actions and hotkeys.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
	public enum Language
	{
		Custom, CSharp, VB, HTML, XML, SQL, PHP, JS, Lua, JSON
	}

	public enum FCTBAction
	{
		None,
		AutocompleteMenu, AutoIndentChars, BookmarkLine, ClearHints, ClearWordLeft, ClearWordRight, CommentSelected,
		Copy, Cut, DeleteCharRight, FindChar, FindDialog, FindNext, GoDown, GoDownWithSelection, GoEnd,
		GoEndWithSelection, GoFirstLine, GoFirstLineWithSelection, GoHome, GoHomeWithSelection, GoLastLine,
		GoLastLineWithSelection, GoLeft, GoLeftWithSelection, GoNextBookmark, GoPageDown, GoPageDownWithSelection,
		GoPageUp, GoPageUpWithSelection, GoRight, GoRightWithSelection, GoToDialog, GoUp, GoUpWithSelection,
		IndentDecrease, IndentIncrease, LowerCase, MacroExecute, MacroRecord, MoveSelectedLinesDown,
		MoveSelectedLinesUp, NavigateBackward, NavigateForward, Paste, Redo, ReplaceDialog, ReplaceMode, ScrollDown,
		ScrollUp, SelectAll, UnbookmarkLine, Undo, UpperCase, ZoomIn, ZoomNormal, ZoomOut,
		CustomAction1, CustomAction2, CustomAction3, CustomAction4, CustomAction5, CustomAction6, CustomAction7,
		CustomAction8, CustomAction9, CustomAction10, CustomAction11, CustomAction12, CustomAction13,
		CustomAction14, CustomAction15, CustomAction16, CustomAction17, CustomAction18, CustomAction19,
		CustomAction20
	}

	/// <summary>Keys to editor actions; the string form is "Keys=Action" pairs joined by commas.</summary>
	public class HotkeysMapping : SortedDictionary<Keys, FCTBAction>
	{
		public override string ToString()
		{
			var sb = new StringBuilder();
			foreach (var pair in this)
			{
				if (sb.Length > 0)
					sb.Append(", ");
				sb.Append(pair.Key.ToString().Replace(", ", "+")).Append('=').Append(pair.Value);
			}
			return sb.ToString();
		}

		/// <summary>Reads the string form; pairs that do not parse are skipped.</summary>
		public static HotkeysMapping Parse(string s)
		{
			var result = new HotkeysMapping();
			if (string.IsNullOrEmpty(s))
				return result;
			foreach (string pair in s.Split(','))
			{
				string[] kv = pair.Split('=');
				if (kv.Length != 2)
					continue;
				try
				{
					var keys = (Keys)Enum.Parse(typeof(Keys), kv[0].Trim().Replace("+", ","));
					var action = (FCTBAction)Enum.Parse(typeof(FCTBAction), kv[1].Trim());
					result[keys] = action;
				}
				catch (ArgumentException)
				{
				}
			}
			return result;
		}
	}

	public class TextChangedEventArgs : EventArgs
	{
		public Range ChangedRange { get; set; }

		public TextChangedEventArgs(Range changedRange)
		{
			ChangedRange = changedRange;
		}
	}

	public class PaintLineEventArgs : PaintEventArgs
	{
		public int LineIndex { get; private set; }
		public Rectangle LineRect { get; private set; }

		public PaintLineEventArgs(int lineIndex, Rectangle lineRect, Graphics graphics, Rectangle clipRect) : base(graphics, clipRect)
		{
			LineIndex = lineIndex;
			LineRect = lineRect;
		}
	}

	public class ToolTipNeededEventArgs : EventArgs
	{
		public Place Place { get; private set; }
		public string HoveredWord { get; private set; }
		public string ToolTipTitle { get; set; }
		public string ToolTipText { get; set; }
		public ToolTipIcon ToolTipIcon { get; set; }

		public ToolTipNeededEventArgs(Place place, string hoveredWord)
		{
			Place = place;
			HoveredWord = hoveredWord;
		}
	}

	public class LineRemovedEventArgs : EventArgs
	{
		public int Index { get; private set; }
		public int Count { get; private set; }

		public LineRemovedEventArgs(int index, int count)
		{
			Index = index;
			Count = count;
		}
	}

	public class CustomActionEventArgs : EventArgs
	{
		public FCTBAction Action { get; private set; }

		public CustomActionEventArgs(FCTBAction action)
		{
			Action = action;
		}
	}
}
