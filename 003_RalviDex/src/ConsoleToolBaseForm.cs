using System;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public partial class ConsoleToolBaseForm : BaseChildForm, ITimedOperation, IWidget
{
    private IColumnView FExecuteButton;
    private IColumnView FAbortButton;
    private IColumnView FDisplayCommandButton;

    public ConsoleToolBaseForm()
	{
        InitializeComponent();
    }

    /// <summary>
    /// The three command bindings are only set here. With the parameterless constructor they stay null.
    /// </summary>
    public ConsoleToolBaseForm(IControlBinder controlFactory)
    {
        InitializeComponent();
        bsiExecTime.Caption = string.Empty;
        FExecuteButton = controlFactory.CreateBarItemBinding(bbExecute);
        FAbortButton = controlFactory.CreateBarItemBinding(bbiAbort);
        FDisplayCommandButton = controlFactory.CreateBarItemBinding(bbDisplayCommand);
        edOutput.SetAutoRefresh(true);
    }

    /// <summary>
    /// Call before each run. It clears the output and resets the message cap and the refresh timer.
    /// </summary>
    public void BeginRun()
    {
        edOutput.SetEditorText(string.Empty);
        bsiExecTime.Caption = "Executing...";
        FLastUpdate = DateTime.Now;
        FMessageCount = 0;
        FMessageLimit = false;
    }

    /// <summary>
    /// Stops showing output after cMaxMessageCount messages. The 3000th message is replaced by a
    /// notice, and every later one is dropped until Begin runs again.
    /// </summary>
    public void AppendOutput(string s)
    {
        if (FMessageLimit)
            return;
        FMessageCount++;
        if (FMessageCount >= cMaxMessageCount)
        {
            FMessageLimit = true;
            s = "\r\nCannot display - too many messages.";
        }
        // Off the UI thread, only the write is queued through BeginInvoke, so the editor is only
        // touched on the UI thread. The caller does not wait for it.
        if (InvokeRequired)
            BeginInvoke(new OutputLineHandler(DoStatusMessage), new object[] { s });
        else
            DoStatusMessage(s);
    }

    public void AppendMessage(string s)
    {
        if (FMessageLimit)
            return;
        FMessageCount++;
        if (FMessageCount >= cMaxMessageCount)
        {
            FMessageLimit = true;
            s = "Cannot display - too many messages.";
        }
        if (InvokeRequired)
            BeginInvoke(new OutputMessageHandler(DoStatusMessage), new object[] { s });
        else
            DoStatusMessage(s);
    }

    public void ShowRunDuration(TimeSpan timeSpan)
    {
        // One decimal place, so 2.345 seconds shows as "Execution time: 2.3s".
        bsiExecTime.Caption = string.Format("Execution time: {0:N1}s", timeSpan.TotalSeconds);
    }

    public void EndRun()
    {
        edOutput.ClearAndGoToEnd();
    }

    /// <summary>
    /// Text is appended right away, but the editor view is refreshed at most once every 2 seconds
    /// to keep floods cheap. EndRun does the final refresh.
    /// </summary>
    private void DoStatusMessage(string s)
    {
        edOutput.GetEditor().AppendText(s);
        if (DateTime.Now.Subtract(FLastUpdate).TotalSeconds > 2)
        {
            FLastUpdate = DateTime.Now;
            edOutput.ClearAndGoToEnd();
        }
    }

    public IColumnView StartButton()
    {
        return FExecuteButton;
    }

    public IColumnView StopButton()
    {
        return FAbortButton;
    }

    public IColumnView LogButton()
    {
        return FDisplayCommandButton;
    }

    protected override DevExpress.XtraBars.BarManager[] GetBarManagers()
    {
        return new DevExpress.XtraBars.BarManager[] { MainBarManager };
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    private delegate void OutputLineHandler(string s);

    private delegate void OutputMessageHandler(string s);
}
