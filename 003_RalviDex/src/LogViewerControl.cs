using System.Windows.Forms;


internal partial class LogViewerControl : UserControl, ILogWriter
{
    /// <summary>
    /// Created through the designer; the text box it builds is read-only, so only the Write methods
    /// below change the panel.
    /// </summary>
    public LogViewerControl()
    {
        InitializeComponent();
    }

    public void Clear()
    {
        tbLog.Clear();
    }

    public void WriteInfo(string logString)
    {
        tbLog.AppendText(logString);
    }

    public void WriteWarning(string line)
    {
        tbLog.AppendText(line);
    }

    public void WriteError(string logEntry)
    {
        // Appends to the panel text, so all earlier info and warning lines are kept;
        // WriteDebug does the same.
        tbLog.AppendText(logEntry);
    }

    public void WriteDebug(string logContent)
    {
        tbLog.AppendText(logContent);
    }
}
