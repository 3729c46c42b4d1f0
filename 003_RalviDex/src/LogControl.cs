using System.Drawing;
using System.Windows.Forms;
using FastColoredTextBoxNS;

/// <summary>
/// Read-only message log of the tool windows: plain, info, warning and error lines in their own
/// colours, appended at the end.
/// </summary>
public class LogControl : BaseUserControl
{
	private readonly FastColoredTextBox editor;

	private readonly TextStyle infoStyle = new TextStyle(Brushes.Blue, null, FontStyle.Regular);

	private readonly TextStyle warningStyle = new TextStyle(Brushes.DarkOrange, null, FontStyle.Regular);

	private readonly TextStyle errorStyle = new TextStyle(Brushes.Red, null, FontStyle.Regular);

	public LogControl()
	{
		this.editor = new FastColoredTextBox();
		this.editor.Dock = DockStyle.Fill;
		this.editor.ReadOnly = true;
		this.editor.AddStyle(this.infoStyle);
		this.editor.AddStyle(this.warningStyle);
		this.editor.AddStyle(this.errorStyle);
		base.Controls.Add(this.editor);
	}

	/// <summary>
	/// The text box itself, for Clear and BeginUpdate/EndUpdate around a batch of lines.
	/// </summary>
	public FastColoredTextBox Editor
	{
		get { return this.editor; }
	}

	public bool IsReadOnly
	{
		get { return this.editor.ReadOnly; }
		set { this.editor.ReadOnly = value; }
	}

	public override Font Font
	{
		get { return base.Font; }
		set
		{
			base.Font = value;
			this.editor.Font = value;
		}
	}

	public void Append(string text)
	{
		this.editor.AppendText(text);
	}

	public void AppendInfo(string text)
	{
		this.editor.AppendText(text, this.infoStyle);
	}

	public void AppendWarning(string text)
	{
		this.editor.AppendText(text, this.warningStyle);
	}

	public void AppendError(string text)
	{
		this.editor.AppendText(text, this.errorStyle);
	}

	public void ClearText()
	{
		this.editor.Clear();
	}

	/// <summary>
	/// Scrolls so the last line shows.
	/// </summary>
	public void GoToLastLine()
	{
		this.editor.ScrollLeft();
		this.editor.Navigate(this.editor.LinesCount - 1);
	}
}
