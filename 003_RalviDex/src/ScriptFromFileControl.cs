/*
 * WinForms user control built on DevExpress editors. It offers a script file picker that opens
 * files, a check box for saving the execution log, a log file picker that works in save mode, and
 * an abort-on-error check box. The accessor methods expose the inner editors and check boxes so
 * other code can read or bind them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Drawing;

public class ScriptFromFileControl : UserControl
{
    private IContainer components;

    private LabelControl laScriptFile;
    private FileEditControl edScriptFile;
    private CheckEdit edLogToFile;
    private FileEditControl edLogFile;
    private LabelControl laLogFile;
    private CheckEdit edAbortOnError;

    public ScriptFromFileControl()
    {
        InitializeComponent();
    }

    public TextEdit ScriptFileText()
    {
        return edScriptFile.GetEditor();
    }

    public CheckEdit LogToFileCheck()
    {
        return edLogToFile;
    }

    public TextEdit LogFileText()
    {
        return edLogFile.GetEditor();
    }

    public LabelControl LogFileLabel()
    {
        return laLogFile;
    }

    public CheckEdit AbortOnErrorCheck()
    {
        return edAbortOnError;
    }

    /// <summary>
    /// The components container is disposed only on an explicit Dispose(true) and only when it
    /// exists; the base class then releases the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended, and the check box properties sit inside BeginInit/EndInit, so all the
    /// settings below apply together before one layout pass at the end.
    /// </summary>
    private void InitializeComponent()
    {
        laScriptFile = new LabelControl();
        edScriptFile = new FileEditControl();
        edLogToFile = new CheckEdit();
        edLogFile = new FileEditControl();
        laLogFile = new LabelControl();
        edAbortOnError = new CheckEdit();
        ((ISupportInitialize) edLogToFile.Properties).BeginInit();
        ((ISupportInitialize) edAbortOnError.Properties).BeginInit();
        SuspendLayout();
        laScriptFile.Appearance.Font = new Font("Tahoma", 10f);
        laScriptFile.Location = new Point(14, 16);
        laScriptFile.Margin = new Padding(5);
        laScriptFile.Name = "laScriptFile";
        laScriptFile.Size = new Size(54, 16);
        laScriptFile.TabIndex = 6;
        laScriptFile.Text = "Script file";
        edScriptFile.SetFilePath("");
        edScriptFile.SetFilter("All files|*.*");
        edScriptFile.SetInitialDirectory("");
        edScriptFile.Location = new Point(131, 12);
        edScriptFile.Margin = new Padding(3, 5, 3, 5);
        edScriptFile.Name = "edScriptFile";
        edScriptFile.SetSaveMode(false);
        edScriptFile.Size = new Size(530, 23);
        edScriptFile.TabIndex = 7;
        edLogToFile.Location = new Point(12, 42);
        edLogToFile.Margin = new Padding(5);
        edLogToFile.Name = "edLogToFile";
        edLogToFile.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edLogToFile.Properties.Appearance.Options.UseFont = true;
        edLogToFile.Properties.Caption = "Save execution log to file";
        edLogToFile.Size = new Size(523, 21);
        edLogToFile.TabIndex = 8;
        edLogFile.SetFilePath("");
        edLogFile.SetFilter("All files|*.*|LOG files|*.log|Text files|*.txt");
        edLogFile.SetInitialDirectory("");
        edLogFile.Location = new Point(131, 73);
        edLogFile.Margin = new Padding(3, 5, 3, 5);
        edLogFile.Name = "edLogFile";
        edLogFile.SetSaveMode(true);
        edLogFile.Size = new Size(530, 23);
        edLogFile.TabIndex = 10;
        laLogFile.Appearance.Font = new Font("Tahoma", 10f);
        laLogFile.Location = new Point(40, 77);
        laLogFile.Margin = new Padding(5);
        laLogFile.Name = "laLogFile";
        laLogFile.Size = new Size(41, 16);
        laLogFile.TabIndex = 9;
        laLogFile.Text = "Log file";
        edAbortOnError.Location = new Point(12, 106);
        edAbortOnError.Margin = new Padding(5);
        edAbortOnError.Name = "edAbortOnError";
        edAbortOnError.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edAbortOnError.Properties.Appearance.Options.UseFont = true;
        edAbortOnError.Properties.Caption = "Abort execution on error";
        edAbortOnError.Size = new Size(523, 21);
        edAbortOnError.TabIndex = 11;
        AutoScaleDimensions = new SizeF(7f, 16f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(edAbortOnError);
        Controls.Add(edLogFile);
        Controls.Add(laLogFile);
        Controls.Add(edLogToFile);
        Controls.Add(edScriptFile);
        Controls.Add(laScriptFile);
        Font = new Font("Tahoma", 10f);
        Margin = new Padding(3, 4, 3, 4);
        Name = "ScriptFromFileControl";
        Size = new Size(973, 341);
        ((ISupportInitialize) edLogToFile.Properties).EndInit();
        ((ISupportInitialize) edAbortOnError.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
