using System.Drawing;
using FastColoredTextBoxNS;

/// <summary>
/// Read-only message log of the tool and import forms: plain, information and warning lines, and
/// error lines in the base editor's red style (AppendColoredText).
/// </summary>
internal class LogControl : ScriptEditorControlBase
{
	private readonly TextStyle infoStyle;

	private readonly TextStyle warningStyle;

	public LogControl()
	{
		infoStyle = new TextStyle(new SolidBrush(Color.Blue), null, FontStyle.Regular);
		warningStyle = new TextStyle(new SolidBrush(Color.DarkOrange), null, FontStyle.Regular);
		GetEditor().AddStyle(infoStyle);
		GetEditor().AddStyle(warningStyle);
		SetReadOnly(true);
	}

	public void AppendInfo(string text)
	{
		GetEditor().AppendText(text, infoStyle);
	}

	public void AppendWarning(string text)
	{
		GetEditor().AppendText(text, warningStyle);
	}
}
