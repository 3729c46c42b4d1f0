// Stand-in for FastColoredTextBox (FastColoredTextBoxNS): the find/replace and go-to dialogs.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
	internal sealed class FindForm : Form
	{
		private readonly FastColoredTextBox tb;
		private readonly TextBox findBox = new TextBox { Left = 90, Top = 10, Width = 220 };
		private readonly TextBox replaceBox = new TextBox { Left = 90, Top = 40, Width = 220 };
		private readonly CheckBox matchCase = new CheckBox { Text = "Match case", Left = 10, Top = 70, Width = 100 };
		private readonly CheckBox regex = new CheckBox { Text = "Regex", Left = 120, Top = 70, Width = 80 };

		public FindForm(FastColoredTextBox tb, bool replace)
		{
			this.tb = tb;
			Text = replace ? "Find and replace" : "Find";
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(410, replace ? 130 : 100);
			Controls.Add(new Label { Text = "Find:", Left = 10, Top = 13, Width = 75 });
			Controls.Add(findBox);
			Controls.Add(matchCase);
			Controls.Add(regex);
			findBox.Text = tb.Selection.IsEmpty || tb.Selection.Start.iLine != tb.Selection.End.iLine ? string.Empty : tb.SelectedText;
			var find = new Button { Text = "Find next", Left = 320, Top = 8, Width = 80 };
			find.Click += (s, e) => { if (!tb.FindNext(Pattern, Options)) MessageBox.Show(this, "Not found"); };
			Controls.Add(find);
			AcceptButton = find;
			if (replace)
			{
				Controls.Add(new Label { Text = "Replace:", Left = 10, Top = 43, Width = 75 });
				Controls.Add(replaceBox);
				var one = new Button { Text = "Replace", Left = 320, Top = 38, Width = 80 };
				one.Click += (s, e) => ReplaceOne();
				var all = new Button { Text = "Replace all", Left = 320, Top = 68, Width = 80 };
				all.Click += (s, e) => MessageBox.Show(this, tb.ReplaceAll(Pattern, Options, replaceBox.Text) + " occurrence(s) replaced");
				Controls.Add(one);
				Controls.Add(all);
			}
			var close = new Button { Text = "Close", Left = 320, Top = replace ? 98 : 38, Width = 80 };
			close.Click += (s, e) => Close();
			Controls.Add(close);
			CancelButton = close;
		}

		private string Pattern => regex.Checked ? findBox.Text : Regex.Escape(findBox.Text);

		private RegexOptions Options => matchCase.Checked ? RegexOptions.None : RegexOptions.IgnoreCase;

		private void ReplaceOne()
		{
			if (!tb.Selection.IsEmpty && Regex.IsMatch(tb.SelectedText, "^(" + Pattern + ")$", Options))
				tb.InsertText(replaceBox.Text);
			tb.FindNext(Pattern, Options);
		}
	}

	internal sealed class GoToForm : Form
	{
		private readonly NumericUpDown number = new NumericUpDown { Left = 10, Top = 30, Width = 200 };

		public int Line => (int)number.Value;

		public GoToForm(int lineCount, int current)
		{
			Text = "Go To Line";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(220, 95);
			number.Minimum = 1;
			number.Maximum = Math.Max(1, lineCount);
			number.Value = Math.Max(1, Math.Min(current, lineCount));
			Controls.Add(new Label { Text = "Line number (1 - " + lineCount + "):", Left = 10, Top = 8, Width = 200 });
			Controls.Add(number);
			var ok = new Button { Text = "OK", Left = 54, Top = 62, Width = 75, DialogResult = DialogResult.OK };
			var cancel = new Button { Text = "Cancel", Left = 135, Top = 62, Width = 75, DialogResult = DialogResult.Cancel };
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
