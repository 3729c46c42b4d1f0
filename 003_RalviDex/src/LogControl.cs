using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Read-only message log of the progress and import forms: lines are appended plain, as
/// information, as a warning or as an error, each in its own colour. Written from its callers.
/// </summary>
internal class LogControl : UserControl
{
	private readonly RichTextBox edText;
	private int updateCount;

	public LogControl()
	{
		edText = new RichTextBox();
		edText.Dock = DockStyle.Fill;
		edText.ReadOnly = true;
		edText.BackColor = SystemColors.Window;
		edText.HideSelection = false;
		edText.WordWrap = false;
		edText.ScrollBars = RichTextBoxScrollBars.Both;
		edText.DetectUrls = false;
		Controls.Add(edText);
		Name = "LogControl";
		Size = new Size(400, 150);
	}

	public bool IsReadOnly
	{
		get { return edText.ReadOnly; }
		set { edText.ReadOnly = value; }
	}

	public override string Text
	{
		get { return edText.Text; }
		set { edText.Text = value; }
	}

	public void Clear()
	{
		edText.Clear();
	}

	/// <summary>
	/// Between BeginUpdate and EndUpdate (nested) the view is not laid out again; EndUpdate shows
	/// the last line.
	/// </summary>
	public void BeginUpdate()
	{
		if (updateCount++ == 0)
			edText.SuspendLayout();
	}

	public void EndUpdate()
	{
		if (updateCount == 0)
			return;
		if (--updateCount == 0)
		{
			edText.ResumeLayout();
			GoToLastLine();
		}
	}

	public void Append(string text)
	{
		AppendColored(text, edText.ForeColor);
	}

	public void AppendInfo(string text)
	{
		AppendColored(text, Color.Gray);
	}

	public void AppendWarning(string text)
	{
		AppendColored(text, Color.DarkOrange);
	}

	public void AppendError(string text)
	{
		AppendColored(text, Color.Red);
	}

	public void GoToLastLine()
	{
		if (updateCount != 0)
			return;
		edText.SelectionStart = edText.TextLength;
		edText.SelectionLength = 0;
		edText.ScrollToCaret();
	}

	private void AppendColored(string text, Color color)
	{
		if (string.IsNullOrEmpty(text))
			return;
		edText.SelectionStart = edText.TextLength;
		edText.SelectionLength = 0;
		edText.SelectionColor = color;
		edText.AppendText(text);
		edText.SelectionColor = edText.ForeColor;
	}
}
