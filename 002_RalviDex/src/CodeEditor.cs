/*
 * Wraps a FastColoredTextBox in a panel with a DevExpress right-click menu for clipboard, undo,
 * search and case or indent edits. Edit actions are greyed out while read-only, and menu item
 * states are recomputed each time the menu opens. Callers register hook lists for text changes,
 * selection changes and clicks on link words. Link words are styled as underlined links, and
 * hovering or clicking a styled run drives the cursor and the click hooks. Line markers draw an
 * image in the left padding and supply tooltips for their lines.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using FastColoredTextBoxNS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal class CodeEditor : PlaceholderPanel, IRefreshable4
{
	/// <summary>
	/// An immutable pair of line index and tooltip text, because its setters are private and only
	/// the constructor calls them.
	/// </summary>
	internal sealed class LineMarker
	{
		private int lineIndex;

		private string toolTipText;

		internal LineMarker(int lineIndex, string toolTipText)
		{
			SetLineIndex(lineIndex);
			SetToolTipText(toolTipText);
		}

		internal int GetLineIndex()
		{
			return lineIndex;
		}

		private void SetLineIndex(int value)
		{
			lineIndex = value;
		}

		internal string GetToolTipText()
		{
			return toolTipText;
		}

		private void SetToolTipText(string value)
		{
			toolTipText = value;
		}
	}

	/// <summary>
	/// Each text-change hook receives this editor after every TextChanged from the inner box.
	/// </summary>
	private readonly List<EditorChangedHandler> textChangeHooks;

	/// <summary>
	/// Each selection hook receives this editor and the current selected text.
	/// </summary>
	private readonly List<ItemNameCallback> selectionChangeHooks;

	/// <summary>
	/// Each word-click hook receives this editor and the full text of the clicked link run.
	/// </summary>
	private readonly List<AmcHandler> wordClickHooks;

	private readonly TextStyle appendTextStyle;

	/// <summary>
	/// SetLineMarker keeps at most one entry per line index. The entries are read by the PaintLine
	/// and ToolTipNeeded handlers.
	/// </summary>
	private readonly List<LineMarker> lineMarkers;

	private readonly TextStyle linkStyle;

	/// <summary>
	/// Each entry is passed to Range.SetStyle as a regular-expression pattern, not a literal word.
	/// </summary>
	private readonly List<string> linkWords;

	private readonly BarButtonItem copyHtmlItem;

	private IContainer components;

	private FastColoredTextBox textBox;

	private BarDockControl barDockControlTop;

	private BarDockControl barDockControlBottom;

	private BarDockControl barDockControlLeft;

	private BarDockControl barDockControlRight;

	private BarButtonItem cutItem;

	private BarButtonItem copyItem;

	private BarButtonItem pasteItem;

	private BarButtonItem undoItem;

	private BarButtonItem redoItem;

	private BarButtonItem selectAllItem;

	private BarButtonItem spareCutItem;

	private BarButtonItem spareCopyItem;

	private BarButtonItem spareCopyItem2;

	private BarButtonItem spareCopyItem3;

	private BarButtonItem spareCopyItem4;

	private BarButtonItem spareSelectAllItem;

	private BarButtonItem spareRedoItem;

	private ImageList imageList;

	private BarSubItem moreEditSubItem;

	private BarButtonItem upperCaseItem;

	private BarButtonItem lowerCaseItem;

	private BarButtonItem commentItem;

	private BarButtonItem increaseIndentItem;

	private BarButtonItem decreaseIndentItem;

	private BarButtonItem findItem;

	private BarButtonItem goToItem;

	private BarButtonItem replaceItem;

	protected BarManager barManager;

	protected PopupMenu popupMenu;

	public CodeEditor()
	{
		textChangeHooks = new List<EditorChangedHandler>();
		selectionChangeHooks = new List<ItemNameCallback>();
		wordClickHooks = new List<AmcHandler>();
		appendTextStyle = new TextStyle(new SolidBrush(ThemedForm.GetEmphasisColor()), null, FontStyle.Regular);
		linkStyle = new TextStyle(new SolidBrush(ThemedForm.GetInfoColor()), null, FontStyle.Underline);
		linkWords = new List<string>();
		lineMarkers = new List<LineMarker>();
		// The controls must exist before the handlers and styles below are attached. The styles
		// are registered with the box so that ranges can be given those styles.
		InitializeComponent();
		textBox.TextChanged += OnTextBoxTextChanged;
		textBox.ShowCaretWhenInactive = true;
		textBox.CaretBlinking = true;
		textBox.LeftPadding = 16;
		barManager.SetPopupContextMenu(textBox, popupMenu);
		textBox.AddStyle(linkStyle);
		textBox.AddStyle(appendTextStyle);
		Disposed += OnControlDisposed;
		ThemedForm.ThemeTextBox(textBox);
		// This item is built after InitializeComponent because it needs the bar manager. It is
		// appended to the "more edit" submenu behind a separator and reuses image index 1.
		copyHtmlItem = new BarButtonItem(barManager, "Copy to HTML");
		copyHtmlItem.ItemClick += delegate
		{
			Clipboard.SetText(new ExportToHTML
			{
				UseNbsp = false,
				UseStyleTag = false,
				UseBr = false,
				UseOriginalFont = false
			}.GetHtml(textBox.Selection));
		};
		copyHtmlItem.ImageIndex = 1;
		moreEditSubItem.LinksPersistInfo.Add(new LinkPersistInfo(copyHtmlItem, insertSeparator: true));
	}

	/// <summary>
	/// Clears every hook list and detaches four textBox handlers, then drops the textBox reference.
	/// </summary>
	protected virtual void OnControlDisposed(object sender, EventArgs e)
	{
		if (!base.IsDisposed)
		{
			textChangeHooks.Clear();
			selectionChangeHooks.Clear();
			wordClickHooks.Clear();
			if (textBox != null)
			{
				textBox.TextChanged -= OnTextBoxTextChanged;
				textBox.ToolTipNeeded -= OnTextBoxToolTipNeeded;
				textBox.PaintLine -= OnTextBoxPaintLine;
				textBox.SelectionChanged -= OnTextBoxSelectionChanged;
				textBox = null;
			}
		}
	}

	public void AppendText(string text)
	{
		textBox.AppendText(text);
	}

	public void AppendStyledText(string text)
	{
		textBox.AppendText(text, appendTextStyle);
	}

	/// <summary>
	/// Scrolling fully left first makes the target line's start visible after navigation.
	/// </summary>
	public void NavigateToLine(int line)
	{
		textBox.ScrollLeft();
		textBox.Navigate(line);
	}

	public void GoToFirstLine()
	{
		textBox.ScrollLeft();
		textBox.Navigate(0);
	}

	public void GoToLastLine()
	{
		textBox.ScrollLeft();
		textBox.Navigate(textBox.Lines.Count - 1);
	}

	public void InsertPopupItem(BarItem item, bool beginGroup)
	{
		popupMenu.LinksPersistInfo.Insert(0, new LinkPersistInfo(item, beginGroup));
	}

	/// <summary>
	/// Docks a new status bar at the bottom with a 260-pixel fixed item and a spring item that
	/// takes the remaining width. Only the fixed item is returned for callers to fill.
	/// </summary>
	public BarItem CreateStatusBar()
	{
		Bar bar = new Bar(barManager);
		barManager.StatusBar = bar;
		bar.DockStyle = BarDockStyle.Bottom;
		BarStaticItem barStaticItem = new BarStaticItem();
		barStaticItem.Width = 260;
		barStaticItem.AutoSize = BarStaticItemSize.None;
		BarStaticItem barStaticItem2 = barStaticItem;
		bar.AddItem(barStaticItem2);
		BarStaticItem barStaticItem3 = new BarStaticItem();
		barStaticItem3.AutoSize = BarStaticItemSize.Spring;
		bar.AddItem(barStaticItem3);
		return barStaticItem2;
	}

	/// <summary>
	/// Focuses the panel first, then the inner box, so the caret ends up in the text.
	/// </summary>
	public void FocusEditor()
	{
		if (base.CanFocus)
		{
			Focus();
		}
		if (textBox.CanFocus)
		{
			textBox.Focus();
		}
	}

	protected virtual void OnMenuStateUpdated()
	{
	}

	public string GetText()
	{
		return textBox.Text;
	}

	public void SetText(string text)
	{
		textBox.Text = text;
	}

	public FastColoredTextBox GetTextBox()
	{
		return textBox;
	}

	public void ClearLineMarkers()
	{
		lineMarkers.Clear();
		textBox.Invalidate();
	}

	public virtual void OnEditorReset()
	{
	}

	public void SetLineMarker(string toolTipText, int lineIndex)
	{
		int num = lineMarkers.FindIndex((LineMarker marker) => marker.GetLineIndex() == lineIndex);
		if (num != -1)
		{
			lineMarkers[num] = new LineMarker(lineIndex, toolTipText);
		}
		else
		{
			lineMarkers.Add(new LineMarker(lineIndex, toolTipText));
		}
		textBox.Invalidate();
	}

	/// <summary>
	/// Restyles nothing by itself. Only ranges changed after the word is added get highlighted for
	/// it.
	/// </summary>
	public void AddLinkWord(string word)
	{
		linkWords.Add(word);
	}

	protected virtual void OnToolTipNeeded(ToolTipNeededEventArgs e)
	{
	}

	public BarManager GetBarManager()
	{
		return barManager;
	}

	public bool IsReadOnly()
	{
		return textBox.ReadOnly;
	}

	public void SetReadOnly(bool readOnly)
	{
		ApplyReadOnly(readOnly);
	}

	protected virtual void ApplyReadOnly(bool readOnly)
	{
		textBox.ReadOnly = readOnly;
	}

	/// <summary>
	/// Setting the font updates the inner box as well as the panel, so the editor text follows the
	/// panel font.
	/// </summary>
	public override Font Font
	{
		get
		{
			return base.Font;
		}
		set
		{
			textBox.Font = value;
			base.Font = value;
		}
	}

	public void AddTextChangeHook(EditorChangedHandler value)
	{
		textChangeHooks.Add(value);
	}

	public void RemoveTextChangeHook(EditorChangedHandler value)
	{
		textChangeHooks.Remove(value);
	}

	public void AddSelectionChangeHook(ItemNameCallback value)
	{
		selectionChangeHooks.Add(value);
	}

	public void RemoveSelectionChangeHook(ItemNameCallback value)
	{
		selectionChangeHooks.Remove(value);
	}

	public void AddWordClickHook(AmcHandler value)
	{
		wordClickHooks.Add(value);
	}

	public void RemoveWordClickHook(AmcHandler value)
	{
		wordClickHooks.Remove(value);
	}

	private void OnTextBoxTextChanged(object sender, TextChangedEventArgs e)
	{
		textChangeHooks?.ForEach(delegate(EditorChangedHandler handler)
		{
			handler(this);
		});
	}

	private void OnTextBoxSelectionChanged(object sender, EventArgs e)
	{
		selectionChangeHooks?.ForEach(delegate(ItemNameCallback handler)
		{
			handler(this, textBox.SelectedText);
		});
	}

	private void OnPopupMenuBeforePopup(object sender, CancelEventArgs e)
	{
		// The "flag" value is true when there is a non-empty selection. Copy and copy-to-HTML need
		// only a selection, while every editing action also requires the box to be writable. The
		// subclass hook runs last so it can override these states.
		bool flag = textBox.SelectedText != string.Empty;
		copyItem.Enabled = flag;
		cutItem.Enabled = !IsReadOnly() && flag;
		pasteItem.Enabled = !IsReadOnly() && Clipboard.ContainsText();
		undoItem.Enabled = !IsReadOnly() && textBox.UndoEnabled;
		redoItem.Enabled = !IsReadOnly() && textBox.RedoEnabled;
		replaceItem.Enabled = !IsReadOnly();
		upperCaseItem.Enabled = !IsReadOnly() && flag;
		lowerCaseItem.Enabled = !IsReadOnly() && flag;
		commentItem.Enabled = !IsReadOnly();
		increaseIndentItem.Enabled = !IsReadOnly();
		decreaseIndentItem.Enabled = !IsReadOnly();
		copyHtmlItem.Enabled = flag;
		OnMenuStateUpdated();
	}

	private void OnCutItemClick(object sender, ItemClickEventArgs e)
	{
		textBox.Cut();
	}

	private void OnSelectAllItemClick(object sender, ItemClickEventArgs e)
	{
		textBox.SelectAll();
	}

	private void OnRedoItemClick(object sender, ItemClickEventArgs e)
	{
		textBox.Redo();
	}

	/// <summary>
	/// Drops are accepted only while ClipboardService holds a context, and then only as a copy.
	/// </summary>
	private void OnTextBoxDragOver(object sender, DragEventArgs e)
	{
		e.Effect = (ClipboardService.HasContext() ? DragDropEffects.Copy : DragDropEffects.None);
	}

	private void OnTextBoxDragDrop(object sender, DragEventArgs e)
	{
		if (ClipboardService.HasContext())
		{
			e.Effect = DragDropEffects.Copy;
			Point point = new Point(e.X, e.Y);
			Point point2 = PointToClient(point);
			// Maps the drop point to a text position. Inserting there puts the context's display
			// name followed by a space, with a leading space unless the position is 0. For
			// example, a name X dropped at position 0 inserts "X ", and anywhere else inserts " X
			// ". The context is cleared afterwards, so a single drag inserts the name once.
			int num = textBox.PointToPosition(point2);
			textBox.SelectionStart = num;
			string text = ClipboardService.GetContext().GetDisplayName() + " ";
			if (num != 0)
			{
				text = " " + text;
			}
			textBox.InsertText(text);
			ClipboardService.ClearContext();
		}
	}

	private void OnUpperCaseItemClick(object sender, ItemClickEventArgs e)
	{
		if (textBox.SelectedText != string.Empty && !IsReadOnly())
		{
			textBox.UpperCase();
		}
	}

	private void OnCommentItemClick(object sender, ItemClickEventArgs e)
	{
		if (!IsReadOnly())
		{
			textBox.CommentSelected();
		}
	}

	private void OnDecreaseIndentItemClick(object sender, ItemClickEventArgs e)
	{
		if (!IsReadOnly())
		{
			textBox.DecreaseIndent();
		}
	}

	private void OnIncreaseIndentItemClick(object sender, ItemClickEventArgs e)
	{
		if (!IsReadOnly())
		{
			textBox.IncreaseIndent();
		}
	}

	private void OnFindItemClick(object sender, ItemClickEventArgs e)
	{
		textBox.ShowFindDialog();
	}

	private void OnReplaceItemClick(object sender, ItemClickEventArgs e)
	{
		if (!IsReadOnly())
		{
			textBox.ShowReplaceDialog();
		}
	}

	private void OnGoToItemClick(object sender, ItemClickEventArgs e)
	{
		textBox.ShowGoToDialog();
	}

	private void OnTextBoxPaintLine(object sender, PaintLineEventArgs e)
	{
		// Draws the image at index 5 of imageList at x = 0, inside the 16-pixel left padding set
		// in the constructor, for any line that has a marker.
		if (lineMarkers.Find((LineMarker marker) => marker.GetLineIndex() == e.LineIndex) != null)
		{
			Image image = imageList.Images[5];
			e.Graphics.DrawImage(image, new PointF(0f, e.LineRect.Top));
		}
	}

	private void OnTextBoxToolTipNeeded(object sender, ToolTipNeededEventArgs e)
	{
		ToolTipNeededEventArgs toolTipArgs = e;
		// A marker on the hovered line takes precedence. Only lines without a marker fall through
		// to the overridable OnToolTipNeeded.
		LineMarker marker = lineMarkers.Find((LineMarker item) => item.GetLineIndex() == toolTipArgs.Place.iLine);
		if (marker != null)
		{
			toolTipArgs.ToolTipText = marker.GetToolTipText();
		}
		else
		{
			OnToolTipNeeded(toolTipArgs);
		}
	}

	private void OnTextBoxLinkTextChanged(object sender, TextChangedEventArgs e)
	{
		HighlightLinks(e.ChangedRange);
	}

	/// <summary>
	/// Removes the link style from the changed range, then reapplies it to each pattern match, so
	/// edited text that no longer matches loses its link look.
	/// </summary>
	private void HighlightLinks(FastColoredTextBoxNS.Range range)
	{
		range.ClearStyle(linkStyle);
		foreach (string item in linkWords)
		{
			range.SetStyle(linkStyle, item);
		}
	}

	private bool IsLinkAt(Place place)
	{
		// Builds a bit mask for linkStyle so the character's style bits can be tested against it.
		// The length check returns false for places at or beyond the end of the line, where no
		// character exists to test.
		StyleIndex styleMask = textBox.GetStyleIndexMask(new FastColoredTextBoxNS.Style[] { linkStyle });
		if (place.iChar < textBox.GetLineLength(place.iLine))
		{
			return (textBox[place].style & styleMask) != StyleIndex.None;
		}
		return false;
	}

	private void OnTextBoxMouseMove(object sender, MouseEventArgs e)
	{
		// The hit test is skipped entirely while no link words are registered, leaving the cursor
		// as set elsewhere.
		if (linkWords.Count != 0)
		{
			Place p = textBox.PointToPlace(e.Location);
			textBox.Cursor = ((!IsLinkAt(p)) ? Cursors.IBeam : Cursors.Hand);
		}
	}

	private void OnTextBoxMouseDown(object sender, MouseEventArgs e)
	{
		if (linkWords.Count != 0)
		{
			Place p = textBox.PointToPlace(e.Location);
			if (!IsLinkAt(p))
			{
				return;
			}
			// A zero-length range at the click point is expanded to the whole contiguous run
			// carrying linkStyle. That run's text is passed to every word-click hook in
			// registration order.
			string fragmentText = textBox.GetRange(p, p).GetFragment(linkStyle, false).Text;
			foreach (AmcHandler item in wordClickHooks)
			{
				item(this, fragmentText);
			}
		}
	}

	/// <summary>
	/// Replaces the style brushes with the current theme colors. Text that already has these styles
	/// is drawn in the new colors the next time it is painted.
	/// </summary>
	public virtual void ApplyTheme()
	{
		textBox.BackColor = ThemedForm.GetWindowColor();
		appendTextStyle.ForeBrush = new SolidBrush(ThemedForm.GetEmphasisColor());
		linkStyle.ForeBrush = new SolidBrush(ThemedForm.GetInfoColor());
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates the box, bar manager, image list, menu items and popup menu, and sets their
	/// properties between BeginInit and EndInit. It wires the box's tooltip, paint, selection, drag
	/// and mouse events and adds a second TextChanged handler for link highlighting. The popup menu
	/// lists the clipboard, undo, search and submenu items, and the submenu holds the case, comment
	/// and indent items.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CodeEditor));
		textBox = new FastColoredTextBox();
		barManager = new BarManager(components);
		barDockControlTop = new BarDockControl();
		barDockControlBottom = new BarDockControl();
		barDockControlLeft = new BarDockControl();
		barDockControlRight = new BarDockControl();
		imageList = new ImageList(components);
		cutItem = new BarButtonItem();
		copyItem = new BarButtonItem();
		pasteItem = new BarButtonItem();
		undoItem = new BarButtonItem();
		redoItem = new BarButtonItem();
		selectAllItem = new BarButtonItem();
		moreEditSubItem = new BarSubItem();
		upperCaseItem = new BarButtonItem();
		lowerCaseItem = new BarButtonItem();
		commentItem = new BarButtonItem();
		increaseIndentItem = new BarButtonItem();
		decreaseIndentItem = new BarButtonItem();
		findItem = new BarButtonItem();
		goToItem = new BarButtonItem();
		replaceItem = new BarButtonItem();
		popupMenu = new PopupMenu(components);
		spareCutItem = new BarButtonItem();
		spareCopyItem = new BarButtonItem();
		spareCopyItem2 = new BarButtonItem();
		spareCopyItem3 = new BarButtonItem();
		spareCopyItem4 = new BarButtonItem();
		spareSelectAllItem = new BarButtonItem();
		spareRedoItem = new BarButtonItem();
		((ISupportInitialize)textBox).BeginInit();
		((ISupportInitialize)barManager).BeginInit();
		((ISupportInitialize)popupMenu).BeginInit();
		SuspendLayout();
		textBox.AutoCompleteBracketsList = new char[10] { '(', ')', '{', '}', '[', ']', '"', '"', '\'', '\'' };
		textBox.AutoIndentCharsPatterns = "^\\s*[\\w\\.]+(\\s\\w+)?\\s*(?<range>=)\\s*(?<range>[^;]+);\n";
		textBox.AutoScrollMinSize = new Size(29, 19);
		textBox.BackBrush = null;
		textBox.BorderStyle = BorderStyle.FixedSingle;
		textBox.CharHeight = 19;
		textBox.CharWidth = 9;
		textBox.CurrentLineColor = Color.Silver;
		textBox.Cursor = Cursors.IBeam;
		textBox.DisabledColor = Color.FromArgb(100, 180, 180, 180);
		textBox.Dock = DockStyle.Fill;
		textBox.Font = new Font("Courier New", 10f, FontStyle.Regular, GraphicsUnit.Point);
		textBox.Hotkeys = componentResourceManager.GetString("fctb.Hotkeys");
		textBox.ImeMode = ImeMode.On;
		textBox.IsReplaceMode = false;
		textBox.Location = new Point(0, 0);
		textBox.Margin = new Padding(4);
		textBox.Name = "fctb";
		textBox.Paddings = new Padding(0);
		textBox.SelectionColor = Color.FromArgb(60, 0, 0, 255);
		textBox.ServiceColors = (ServiceColors)componentResourceManager.GetObject("fctb.ServiceColors");
		textBox.Size = new Size(444, 360);
		textBox.TabIndex = 0;
		textBox.Zoom = 100;
		textBox.ToolTipNeeded += OnTextBoxToolTipNeeded;
		textBox.TextChanged += OnTextBoxLinkTextChanged;
		textBox.SelectionChanged += OnTextBoxSelectionChanged;
		textBox.PaintLine += OnTextBoxPaintLine;
		textBox.DragDrop += OnTextBoxDragDrop;
		textBox.DragOver += OnTextBoxDragOver;
		textBox.MouseDown += OnTextBoxMouseDown;
		textBox.MouseMove += OnTextBoxMouseMove;
		barManager.DockControls.Add(barDockControlTop);
		barManager.DockControls.Add(barDockControlBottom);
		barManager.DockControls.Add(barDockControlLeft);
		barManager.DockControls.Add(barDockControlRight);
		barManager.Form = this;
		barManager.Images = imageList;
		barManager.Items.AddRange(new BarItem[15] { cutItem, copyItem, pasteItem, undoItem, redoItem, selectAllItem, moreEditSubItem, upperCaseItem, lowerCaseItem, commentItem, increaseIndentItem, decreaseIndentItem, findItem, goToItem, replaceItem });
		barManager.MaxItemId = 17;
		barDockControlTop.CausesValidation = false;
		barDockControlTop.Dock = DockStyle.Top;
		barDockControlTop.Location = new Point(0, 0);
		barDockControlTop.Manager = barManager;
		barDockControlTop.Size = new Size(444, 0);
		barDockControlBottom.CausesValidation = false;
		barDockControlBottom.Dock = DockStyle.Bottom;
		barDockControlBottom.Location = new Point(0, 360);
		barDockControlBottom.Manager = barManager;
		barDockControlBottom.Size = new Size(444, 0);
		barDockControlLeft.CausesValidation = false;
		barDockControlLeft.Dock = DockStyle.Left;
		barDockControlLeft.Location = new Point(0, 0);
		barDockControlLeft.Manager = barManager;
		barDockControlLeft.Size = new Size(0, 360);
		barDockControlRight.CausesValidation = false;
		barDockControlRight.Dock = DockStyle.Right;
		barDockControlRight.Location = new Point(444, 0);
		barDockControlRight.Manager = barManager;
		barDockControlRight.Size = new Size(0, 360);
		imageList.ColorDepth = ColorDepth.Depth8Bit;
		imageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("lqc.ImageStream");
		imageList.TransparentColor = Color.Transparent;
		imageList.Images.SetKeyName(0, "");
		imageList.Images.SetKeyName(1, "");
		imageList.Images.SetKeyName(2, "");
		imageList.Images.SetKeyName(3, "");
		imageList.Images.SetKeyName(4, "");
		imageList.Images.SetKeyName(5, "");
		cutItem.Caption = "剪切";
		cutItem.Id = 0;
		cutItem.ImageOptions.ImageIndex = 0;
		cutItem.Name = "编辑ecf";
		cutItem.ShortcutKeyDisplayString = "Ctrl+X";
		cutItem.ItemClick += OnCutItemClick;
		copyItem.Caption = "复制";
		copyItem.Id = 1;
		copyItem.ImageOptions.ImageIndex = 1;
		copyItem.Name = "编辑ecg";
		copyItem.ShortcutKeyDisplayString = "Ctrl+C";
		copyItem.ItemClick += delegate
		{
			textBox.Copy();
		};
		pasteItem.Caption = "粘贴";
		pasteItem.Id = 2;
		pasteItem.ImageOptions.ImageIndex = 2;
		pasteItem.Name = "编辑ech";
		pasteItem.ShortcutKeyDisplayString = "Ctrl+V";
		pasteItem.ItemClick += delegate
		{
			textBox.Paste();
		};
		undoItem.Caption = "撤消";
		undoItem.Id = 3;
		undoItem.ImageOptions.ImageIndex = 4;
		undoItem.Name = "编辑eci";
		undoItem.ShortcutKeyDisplayString = "Ctrl+Z";
		undoItem.ItemClick += delegate
		{
			textBox.Undo();
		};
		redoItem.Caption = "重做";
		redoItem.Id = 4;
		redoItem.ImageOptions.ImageIndex = 3;
		redoItem.Name = "编辑ecj";
		redoItem.ShortcutKeyDisplayString = "Ctrl+Shift+Z";
		redoItem.ItemClick += OnRedoItemClick;
		selectAllItem.Caption = "全选";
		selectAllItem.Id = 5;
		selectAllItem.Name = "编辑eck";
		selectAllItem.ShortcutKeyDisplayString = "Ctrl+A";
		selectAllItem.ItemClick += OnSelectAllItemClick;
		moreEditSubItem.Caption = "更多编辑选项";
		moreEditSubItem.Id = 6;
		moreEditSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[5]
		{
			new LinkPersistInfo(upperCaseItem),
			new LinkPersistInfo(lowerCaseItem),
			new LinkPersistInfo(commentItem),
			new LinkPersistInfo(increaseIndentItem),
			new LinkPersistInfo(decreaseIndentItem)
		});
		moreEditSubItem.Name = "编辑ecl";
		upperCaseItem.Caption = "插入大写字母";
		upperCaseItem.Id = 7;
		upperCaseItem.Name = "编辑ecm";
		upperCaseItem.ShortcutKeyDisplayString = "Ctrl+Shift+U";
		upperCaseItem.ItemClick += OnUpperCaseItemClick;
		lowerCaseItem.Caption = "插入小写字母";
		lowerCaseItem.Id = 8;
		lowerCaseItem.Name = "编辑ecn";
		lowerCaseItem.ShortcutKeyDisplayString = "Ctrl+U";
		lowerCaseItem.ItemClick += delegate
		{
			if (textBox.SelectedText != string.Empty && !IsReadOnly())
			{
				textBox.LowerCase();
			}
		};
		commentItem.Caption = "注释";
		commentItem.Id = 9;
		commentItem.Name = "编辑eco";
		commentItem.ShortcutKeyDisplayString = "Ctrl+K, Ctrl+C";
		commentItem.ItemClick += OnCommentItemClick;
		increaseIndentItem.Caption = "增加缩进";
		increaseIndentItem.Id = 11;
		increaseIndentItem.Name = "编辑کc";
		increaseIndentItem.ItemClick += OnIncreaseIndentItemClick;
		decreaseIndentItem.Caption = "减少缩进";
		decreaseIndentItem.Id = 12;
		decreaseIndentItem.Name = "编辑ڧc";
		decreaseIndentItem.ItemClick += OnDecreaseIndentItemClick;
		findItem.Caption = "查找";
		findItem.Id = 13;
		findItem.Name = "编辑\u0604c";
		findItem.ShortcutKeyDisplayString = "Ctrl+F";
		findItem.ItemClick += OnFindItemClick;
		goToItem.Caption = "转到";
		goToItem.Id = 14;
		goToItem.Name = "编辑\u070ec";
		goToItem.ShortcutKeyDisplayString = "Ctrl+G";
		goToItem.ItemClick += OnGoToItemClick;
		replaceItem.Caption = "替换";
		replaceItem.Id = 15;
		replaceItem.Name = "编辑ځc";
		replaceItem.ShortcutKeyDisplayString = "Ctrl+H";
		replaceItem.ItemClick += OnReplaceItemClick;
		popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[10]
		{
			new LinkPersistInfo(cutItem, insertSeparator: true),
			new LinkPersistInfo(copyItem),
			new LinkPersistInfo(pasteItem),
			new LinkPersistInfo(selectAllItem),
			new LinkPersistInfo(undoItem, insertSeparator: true),
			new LinkPersistInfo(redoItem),
			new LinkPersistInfo(findItem, insertSeparator: true),
			new LinkPersistInfo(replaceItem),
			new LinkPersistInfo(goToItem),
			new LinkPersistInfo(moreEditSubItem, insertSeparator: true)
		});
		popupMenu.Manager = barManager;
		popupMenu.Name = "编辑文本上下文菜单";
		popupMenu.BeforePopup += OnPopupMenuBeforePopup;
		spareCutItem.Caption = "剪切";
		spareCutItem.Id = 0;
		spareCutItem.Name = "编辑b";
		spareCopyItem.Caption = "复制";
		spareCopyItem.Id = 1;
		spareCopyItem.Name = "编辑c";
		spareCopyItem2.Caption = "复制";
		spareCopyItem2.Id = 1;
		spareCopyItem2.Name = "编辑g";
		spareCopyItem3.Caption = "复制";
		spareCopyItem3.Id = 1;
		spareCopyItem3.Name = "编辑m";
		spareCopyItem4.Caption = "复制";
		spareCopyItem4.Id = 1;
		spareCopyItem4.Name = "编辑t";
		spareSelectAllItem.Caption = "全选";
		spareSelectAllItem.Id = 5;
		spareSelectAllItem.Name = "编辑ۦ";
		spareRedoItem.Caption = "重做";
		spareRedoItem.Id = 4;
		spareRedoItem.Name = "编辑ݫ";
		base.Controls.Add(textBox);
		base.Controls.Add(barDockControlLeft);
		base.Controls.Add(barDockControlRight);
		base.Controls.Add(barDockControlBottom);
		base.Controls.Add(barDockControlTop);
		Font = new Font("Courier New", 10f, FontStyle.Regular, GraphicsUnit.Point);
		base.Margin = new Padding(4);
		base.Name = "文本编辑器控制tb";
		base.Size = new Size(444, 360);
		((ISupportInitialize)textBox).EndInit();
		((ISupportInitialize)barManager).EndInit();
		((ISupportInitialize)popupMenu).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
