// Stand-in for FastColoredTextBox (FastColoredTextBoxNS): the autocomplete popup, its list and items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
	public enum CompareResult
	{
		Hidden,
		Visible,
		VisibleAndSelected
	}

	/// <summary>Supplies the candidate items for the typed fragment.</summary>
	public interface IAutocompleteItemProvider
	{
		IEnumerator<AutocompleteItem> GetItemEnumerator(string fragment, bool forced);
	}

	public class SelectedEventArgs : EventArgs
	{
		public AutocompleteItem Item { get; internal set; }
		public FastColoredTextBox Tb { get; internal set; }
	}

	public class AutocompleteItem
	{
		public string Text { get; set; }
		public string MenuText { get; set; }
		public string ToolTipTitle { get; set; }
		public string ToolTipText { get; set; }
		public int ImageIndex { get; set; } = -1;
		public object Tag { get; set; }
		public AutocompleteMenu Parent { get; internal set; }

		public AutocompleteItem()
		{
		}

		public AutocompleteItem(string text)
		{
			Text = text;
		}

		public AutocompleteItem(string text, int imageIndex) : this(text)
		{
			ImageIndex = imageIndex;
		}

		public AutocompleteItem(string text, int imageIndex, string menuText) : this(text, imageIndex)
		{
			MenuText = menuText;
		}

		public AutocompleteItem(string text, int imageIndex, string menuText, string toolTipTitle, string toolTipText) : this(text, imageIndex, menuText)
		{
			ToolTipTitle = toolTipTitle;
			ToolTipText = toolTipText;
		}

		/// <summary>Shown when the item starts with the fragment (any case) and is not equal to it.</summary>
		public virtual CompareResult Compare(string fragmentText)
		{
			if (Text.StartsWith(fragmentText, StringComparison.InvariantCultureIgnoreCase) && Text != fragmentText)
				return CompareResult.VisibleAndSelected;
			return CompareResult.Hidden;
		}

		public virtual string GetTextForReplace() => Text;

		/// <summary>Called after the item's text replaced the fragment.</summary>
		public virtual void OnSelected(AutocompleteMenu popupMenu, SelectedEventArgs e)
		{
		}

		/// <summary>Item colours are fixed unless a subclass overrides both accessors.</summary>
		public virtual Color ForeColor
		{
			get => Color.Transparent;
			set => throw new NotImplementedException("Override this property to change color");
		}

		public virtual Color BackColor
		{
			get => Color.Transparent;
			set => throw new NotImplementedException("Override this property to change color");
		}

		public override string ToString() => MenuText ?? Text;
	}

	/// <summary>The list inside the popup; it draws each item with its image and colour.</summary>
	public class AutocompleteListView : ListBox
	{
		private readonly AutocompleteMenu menu;
		internal IAutocompleteItemProvider Provider;

		internal AutocompleteListView(AutocompleteMenu menu)
		{
			this.menu = menu;
			DrawMode = DrawMode.OwnerDrawFixed;
			IntegralHeight = false;
			BorderStyle = BorderStyle.None;
			TabStop = false;
		}

		public void SetAutocompleteItemProvider(IAutocompleteItemProvider provider)
		{
			Provider = provider;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e.Index < 0 || e.Index >= Items.Count)
				return;
			var item = (AutocompleteItem)Items[e.Index];
			bool selected = (e.State & DrawItemState.Selected) != 0;
			Color back = selected ? menu.SelectedColor : item.BackColor != Color.Transparent ? item.BackColor : menu.BackColor;
			using (var b = new SolidBrush(back))
				e.Graphics.FillRectangle(b, e.Bounds);
			int x = e.Bounds.Left + 2;
			ImageList images = menu.ImageList;
			if (images != null)
			{
				if (item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
					e.Graphics.DrawImage(images.Images[item.ImageIndex], x, e.Bounds.Top + (e.Bounds.Height - images.ImageSize.Height) / 2);
				x += images.ImageSize.Width + 2;
			}
			Color fore = item.ForeColor != Color.Transparent ? item.ForeColor : menu.ForeColor;
			TextRenderer.DrawText(e.Graphics, item.ToString(), Font, new Point(x, e.Bounds.Top + 1), fore);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			menu.OnSelecting();
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			menu.ShowToolTip();
		}
	}

	/// <summary>Popup under the caret listing the provider's items that match the fragment before the caret.</summary>
	public class AutocompleteMenu : ToolStripDropDown
	{
		private readonly FastColoredTextBox tb;
		private readonly ToolStripControlHost host;
		private readonly Timer appearTimer = new Timer();

		public new AutocompleteListView Items { get; }
		public Range Fragment { get; private set; }
		public int MinFragmentLength { get; set; } = 2;
		public bool AllowTabKey { get; set; }
		public string SearchPattern { get; set; } = @"[\w\.]";
		public int AppearInterval { get; set; } = 500;
		public ToolTip ToolTip { get; set; } = new ToolTip();
		public int ToolTipDuration { get; set; } = 3000;
		public Color SelectedColor { get; set; } = Color.Orange;
		public int MaximumVisibleItems { get; set; } = 10;
		/// <summary>False: the menu opens only when asked (Show), not while typing.</summary>
		public bool AutoPopup { get; set; } = true;

		public AutocompleteMenu(FastColoredTextBox tb)
		{
			this.tb = tb;
			tb.AttachedMenu = this;
			AutoClose = false;
			AutoSize = false;
			DropShadowEnabled = false;
			Margin = Padding.Empty;
			Padding = Padding.Empty;
			BackColor = Color.White;
			Items = new AutocompleteListView(this);
			host = new ToolStripControlHost(Items) { Margin = new Padding(2), Padding = Padding.Empty, AutoSize = false };
			base.Items.Add(host);
			Fragment = new Range(tb);
			appearTimer.Tick += (s, e) => { appearTimer.Stop(); Show(false); };
			tb.LostFocus += (s, e) => { if (!Items.Focused) Close(); };
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			if (Items == null) return;
			Items.Font = Font;
			Items.ItemHeight = Math.Max(Font.Height, ImageList?.ImageSize.Height ?? 0) + 2;
		}

		internal void OnTextTyped()
		{
			if (!Enabled)
				return;
			if (Visible)
				Show(false);
			else if (AutoPopup)
			{
				appearTimer.Stop();
				appearTimer.Interval = Math.Max(1, AppearInterval);
				appearTimer.Start();
			}
		}

		/// <summary>Shows the menu for the fragment at the caret now.</summary>
		public void ShowSnippets()
		{
			Show(false);
		}

		/// <summary>Fills the list from the provider; a forced show ignores MinFragmentLength.</summary>
		public void Show(bool forced)
		{
			appearTimer.Stop();
			if (!Enabled || Items.Provider == null || !tb.Selection.IsEmpty || tb.ReadOnly)
			{
				Close();
				return;
			}
			Fragment = tb.Selection.GetFragment(SearchPattern);
			Fragment.Set(Fragment.Start, tb.Selection.Start);
			string text = Fragment.Text;
			if (!forced && text.Length < MinFragmentLength)
			{
				Close();
				return;
			}
			var visible = new List<AutocompleteItem>();
			int selected = -1;
			IEnumerator<AutocompleteItem> e = Items.Provider.GetItemEnumerator(text, forced);
			while (e != null && e.MoveNext())
			{
				AutocompleteItem item = e.Current;
				CompareResult r = item.Compare(text);
				if (r == CompareResult.Hidden)
					continue;
				item.Parent = this;
				if (r == CompareResult.VisibleAndSelected && selected < 0)
					selected = visible.Count;
				visible.Add(item);
			}
			if (visible.Count == 0)
			{
				Close();
				return;
			}
			Items.BeginUpdate();
			Items.Items.Clear();
			Items.Items.AddRange(visible.ToArray());
			Items.EndUpdate();
			Items.BackColor = BackColor;
			int width = 200;
			using (Graphics g = Items.CreateGraphics())
				foreach (AutocompleteItem item in visible)
					width = Math.Max(width, (int)g.MeasureString(item.ToString(), Items.Font).Width + 30 + (ImageList?.ImageSize.Width ?? 0));
			var size = new Size(Math.Min(width, 500), Items.ItemHeight * Math.Min(visible.Count, MaximumVisibleItems) + 2);
			Items.Size = size;
			host.Size = size;
			Size = new Size(size.Width + 4, size.Height + 4);
			Items.SelectedIndex = Math.Max(0, selected);
			Point p = tb.PlaceToPoint(Fragment.Start);
			Show(tb, new Point(p.X, p.Y + tb.CharHeight));
			tb.Focus();
		}

		/// <summary>Keys from the editor while the menu is open; true when the menu used the key.</summary>
		internal bool ProcessKey(Keys keyData)
		{
			if (!Visible)
				return false;
			switch (keyData)
			{
				case Keys.Down: MoveBy(1); return true;
				case Keys.Up: MoveBy(-1); return true;
				case Keys.PageDown: MoveBy(MaximumVisibleItems); return true;
				case Keys.PageUp: MoveBy(-MaximumVisibleItems); return true;
				case Keys.Escape: Close(); return true;
				case Keys.Enter: OnSelecting(); return true;
				case Keys.Tab: if (!AllowTabKey) return false; OnSelecting(); return true;
				case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: Close(); return false;
			}
			return false;
		}

		private void MoveBy(int delta)
		{
			int i = Items.SelectedIndex + delta;
			Items.SelectedIndex = Math.Max(0, Math.Min(Items.Items.Count - 1, i));
		}

		/// <summary>Replaces the fragment with the selected item's text, then lets the item react.</summary>
		internal void OnSelecting()
		{
			if (!(Items.SelectedItem is AutocompleteItem item))
				return;
			Close();
			tb.Selection.Set(Fragment.To, Fragment.From);
			tb.InsertText(item.GetTextForReplace());
			Fragment.Set(Fragment.From, tb.Selection.Start);
			item.OnSelected(this, new SelectedEventArgs { Item = item, Tb = tb });
			tb.Focus();
		}

		internal void ShowToolTip()
		{
			if (ToolTip == null || !Visible)
				return;
			ToolTip.Hide(Items);
			if (!(Items.SelectedItem is AutocompleteItem item) || string.IsNullOrEmpty(item.ToolTipText))
				return;
			ToolTip.ToolTipTitle = item.ToolTipTitle;
			ToolTip.Show(item.ToolTipText, Items, Items.Width + 3, 0, ToolTipDuration);
		}

		protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
		{
			ToolTip?.Hide(Items);
			base.OnClosed(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				appearTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
