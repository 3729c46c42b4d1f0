// Stand-in for Be.Windows.Forms.HexBox: a Windows Forms control that shows bytes as an offset column,
// hex pairs and characters, and edits them (hex digits overwrite, Insert toggles inserting,
// Delete/Backspace remove).
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Be.Windows.Forms
{
	public class HexBox : Control
	{
		private IByteProvider byteProvider;
		private readonly VScrollBar scroll = new VScrollBar { Dock = DockStyle.Right };
		private long caret;
		private bool lowNibble;
		private long selectionLength;
		private bool insertMode;
		private SizeF charSize;

		public HexBox()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			Font = new Font("Courier New", 9f);
			Controls.Add(scroll);
			scroll.ValueChanged += (s, e) => Invalidate();
			Cursor = Cursors.IBeam;
		}

		public IByteProvider ByteProvider
		{
			get => byteProvider;
			set
			{
				if (byteProvider != null)
					byteProvider.Changed -= ProviderChanged;
				byteProvider = value;
				if (byteProvider != null)
					byteProvider.Changed += ProviderChanged;
				caret = 0;
				lowNibble = false;
				selectionLength = 0;
				UpdateScroll();
				Invalidate();
			}
		}

		/// <summary>Colour of the offset column; Empty uses the fore colour.</summary>
		public Color LineInfoForeColor { get; set; } = Color.Empty;

		/// <summary>Colour of the selection mirrored in the character column.</summary>
		public Color ShadowSelectionColor { get; set; } = Color.FromArgb(100, 60, 188, 255);

		public Color SelectionBackColor { get; set; } = Color.Blue;

		public bool ReadOnly { get; set; }

		private long Length => byteProvider?.Length ?? 0;

		private int BytesPerLine
		{
			get
			{
				float w = ClientSize.Width - scroll.Width - charSize.Width * 10;
				int n = (int)(w / (charSize.Width * 4));
				return n >= 16 ? 16 : n >= 8 ? 8 : Math.Max(1, n);
			}
		}

		private int LineHeight => (int)Math.Ceiling(charSize.Height);
		private int VisibleLines => Math.Max(1, ClientSize.Height / Math.Max(1, LineHeight));

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			using (var bmp = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				SizeF ten = g.MeasureString("0000000000", Font, int.MaxValue, StringFormat.GenericTypographic);
				charSize = new SizeF(ten.Width / 10, Font.GetHeight(g));
			}
			UpdateScroll();
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScroll();
		}

		private void ProviderChanged(object sender, EventArgs e)
		{
			UpdateScroll();
			Invalidate();
		}

		private void UpdateScroll()
		{
			if (charSize.Height == 0)
				return;
			long lines = Length / BytesPerLine + 1;
			scroll.Maximum = (int)Math.Max(0, lines - 1);
			scroll.LargeChange = VisibleLines;
			scroll.Enabled = lines > VisibleLines;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			if (charSize.Height == 0)
				return;
			int perLine = BytesPerLine;
			float cw = charSize.Width;
			float hexLeft = cw * 10, textLeft = hexLeft + perLine * cw * 3 + cw;
			long selFrom = selectionLength > 0 ? caret : -1, selTo = caret + selectionLength;
			using (var fore = new SolidBrush(ForeColor))
			using (var info = new SolidBrush(LineInfoForeColor.IsEmpty ? Color.Gray : LineInfoForeColor))
			using (var sel = new SolidBrush(SelectionBackColor))
			using (var shadow = new SolidBrush(ShadowSelectionColor))
			using (var selText = new SolidBrush(SystemColors.HighlightText))
			{
				for (int row = 0; row <= VisibleLines; row++)
				{
					long line = scroll.Value + row;
					long start = line * perLine;
					if (start > Length || (start == Length && Length > 0 && start != caret))
						break;
					float y = row * LineHeight;
					g.DrawString(start.ToString("X8"), Font, info, 0, y, StringFormat.GenericTypographic);
					for (int i = 0; i < perLine && start + i < Length; i++)
					{
						long index = start + i;
						byte b = byteProvider.ReadByte(index);
						float x = hexLeft + i * cw * 3;
						bool selected = index >= selFrom && index < selTo;
						if (selected)
						{
							g.FillRectangle(sel, x, y, cw * 2, LineHeight);
							g.FillRectangle(shadow, textLeft + i * cw, y, cw, LineHeight);
						}
						g.DrawString(b.ToString("X2"), Font, selected ? selText : fore, x, y, StringFormat.GenericTypographic);
						char c = b >= 32 && b < 127 ? (char)b : '.';
						g.DrawString(c.ToString(), Font, fore, textLeft + i * cw, y, StringFormat.GenericTypographic);
					}
					if (Focused && caret >= start && caret < start + perLine)
					{
						float x = hexLeft + (caret - start) * cw * 3 + (lowNibble ? cw : 0);
						using (var pen = new Pen(ForeColor, insertMode ? 2 : 1))
							g.DrawLine(pen, x, y, x, y + LineHeight - 1);
					}
				}
			}
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: case Keys.Home: case Keys.End:
				case Keys.PageUp: case Keys.PageDown:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			int perLine = BytesPerLine;
			switch (e.KeyCode)
			{
				case Keys.Left: MoveTo(lowNibble ? caret : caret - 1); break;
				case Keys.Right: MoveTo(caret + 1); break;
				case Keys.Up: MoveTo(caret - perLine); break;
				case Keys.Down: MoveTo(caret + perLine); break;
				case Keys.PageUp: MoveTo(caret - perLine * VisibleLines); break;
				case Keys.PageDown: MoveTo(caret + perLine * VisibleLines); break;
				case Keys.Home: MoveTo(caret - caret % perLine); break;
				case Keys.End: MoveTo(Math.Min(Length, caret - caret % perLine + perLine - 1)); break;
				case Keys.Insert: insertMode = !insertMode; Invalidate(); break;
				case Keys.Delete: Delete(caret); break;
				case Keys.Back: if (selectionLength > 0) Delete(caret); else if (caret > 0) { MoveTo(caret - 1); Delete(caret); } break;
				default: return;
			}
			e.Handled = true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			int digit = Uri.IsHexDigit(e.KeyChar) ? Convert.ToInt32(e.KeyChar.ToString(), 16) : -1;
			if (e.Handled || digit < 0 || ReadOnly || byteProvider == null)
				return;
			if (caret >= Length || (insertMode && !lowNibble))
				byteProvider.InsertBytes(caret, new byte[] { 0 });
			byte b = byteProvider.ReadByte(caret);
			b = lowNibble ? (byte)((b & 0xF0) | digit) : (byte)((b & 0x0F) | (digit << 4));
			byteProvider.WriteByte(caret, b);
			if (lowNibble)
				MoveTo(caret + 1);
			else
			{
				lowNibble = true;
				Invalidate();
			}
			e.Handled = true;
		}

		private void Delete(long index)
		{
			if (ReadOnly || byteProvider == null || index >= Length)
				return;
			byteProvider.DeleteBytes(index, Math.Max(1, selectionLength));
			selectionLength = 0;
			MoveTo(index);
		}

		private void MoveTo(long index)
		{
			caret = Math.Max(0, Math.Min(Length, index));
			lowNibble = false;
			selectionLength = 0;
			long line = caret / BytesPerLine;
			if (line < scroll.Value)
				scroll.Value = (int)line;
			else if (line >= scroll.Value + VisibleLines)
				scroll.Value = (int)Math.Min(scroll.Maximum, line - VisibleLines + 1);
			Invalidate();
		}

		/// <summary>Click puts the caret on a byte; dragging selects bytes.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			long index = HitTest(e.Location);
			if (index >= 0)
				MoveTo(index);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button != MouseButtons.Left)
				return;
			long index = HitTest(e.Location);
			if (index > caret)
			{
				selectionLength = Math.Min(Length, index + 1) - caret;
				Invalidate();
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			int v = scroll.Value - Math.Sign(e.Delta) * 3;
			scroll.Value = Math.Max(0, Math.Min(scroll.Maximum, v));
		}

		private long HitTest(Point p)
		{
			if (charSize.Width == 0)
				return -1;
			float cw = charSize.Width, hexLeft = cw * 10;
			int col = (int)((p.X - hexLeft) / (cw * 3));
			if (col < 0 || col >= BytesPerLine)
				return -1;
			long line = scroll.Value + p.Y / LineHeight;
			return Math.Min(Length, line * BytesPerLine + col);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}
	}
}
