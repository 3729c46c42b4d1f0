/*
 * Shows a task's log in a dialog, with a second tab for detail text. Log may be called from any
 * thread because it re-posts itself to the UI thread with BeginInvoke. LogWithDetail updates the
 * controls directly, so its callers need to be on the UI thread. OnFormClosing cancels every close
 * while closeAllowed is false, so only Close shuts the form.
 */
using System.Windows.Forms;

internal sealed class ProgressDialog2 : ConfirmationDialog2, IPageLogger, IFormLayout
{
    private readonly IColumnView actionView;

    private bool closeAllowed = false;
    private DevExpress.XtraEditors.SimpleButton shellButton;
    private DevExpress.XtraTab.XtraTabControl tabControl;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraTab.XtraTabPage logPage;
    private DevExpress.XtraEditors.LabelControl logLabel;
    private OutputEditorPanel logEditor;
    private DevExpress.XtraTab.XtraTabPage resultPage;
    private DevExpress.XtraEditors.LabelControl resultLabel;
    private OutputEditorPanel resultEditor;


    /// <summary>
    /// Builds only the controls: actionView stays null and the anchors set in code are not applied,
    /// so ActionView returns null on a dialog made this way.
    /// </summary>
    public ProgressDialog2()
    {
        InitializeComponent();
    }


    public ProgressDialog2(DialogContext context, Form owner) : base(context, owner)
    {
        InitializeComponent();

        logEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        resultEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

        shellButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

        actionView = context.CreateSimpleButtonAdapter(shellButton);

        tabControl.SelectedTabPage = logPage;
        // Tab headers start hidden, so only the log page is reachable until LogWithDetail receives
        // non-empty detail.
        tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
    }


    public void Log(string message, bool highlight)
    {
        if(InvokeRequired)
        {
            BeginInvoke(new AppendMessageCallback(Log), new object[] { message, highlight });
            return;
        }

        if (highlight)
        {
            logEditor.AppendPrimaryText(message + "\n");
        } else
        {
            logEditor.AppendText(message + "\n");
        }

        logEditor.ScrollToEnd();
    }


    public void LogWithDetail(string message, bool highlight, string detail)
    {
        logLabel.Text = "\n\n" + "結果";

        if (highlight)
        {
            logEditor.AppendPrimaryText(message + "\n");
        } else
        {
            logEditor.AppendSecondaryText(message + "\n");
        }

        logEditor.ScrollToEnd();

        // Detail is appended, so repeated calls build up text in the result editor.
        resultEditor.AppendText(detail);

        // Headers follow the latest detail only: a later call with empty detail hides them again
        // even if earlier detail is still in the editor.
        tabControl.ShowTabHeader = detail == string.Empty ? DevExpress.Utils.DefaultBoolean.False : DevExpress.Utils.DefaultBoolean.True;
    }


    public override void Close()
    {
        // Set before base.Close so that OnFormClosing lets this close through.
        closeAllowed = true;
        base.Close();
    }


    protected override void LayoutButtons()
    {
        okButton.Left = buttonPanel.Width - okButton.Width - 15;
        shellButton.Left = okButton.Left - shellButton.Width - 6;
    }


    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        e.Cancel = !closeAllowed;
    }


    public IColumnView ActionView
    {
        get { return actionView; }
    }

    IColumnView IPageLogger.GetLogView()
    {
        return actionView;
    }


    protected override void Dispose(bool disposing)
    {
        if(disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }


    private void InitializeComponent()
    {
        this.shellButton = new DevExpress.XtraEditors.SimpleButton();
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.logPage = new DevExpress.XtraTab.XtraTabPage();
        this.logLabel = new DevExpress.XtraEditors.LabelControl();
        this.logEditor = new OutputEditorPanel();
        this.resultPage = new DevExpress.XtraTab.XtraTabPage();
        this.resultLabel = new DevExpress.XtraEditors.LabelControl();
        this.resultEditor = new OutputEditorPanel();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
        this.contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
        this.tabControl.SuspendLayout();
        this.logPage.SuspendLayout();
        this.resultPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // buttonPanel
        // 
        this.buttonPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
        this.buttonPanel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.buttonPanel.Appearance.Options.UseBackColor = true;
        this.buttonPanel.Appearance.Options.UseForeColor = true;
        this.buttonPanel.Controls.Add(this.shellButton);
        this.buttonPanel.Location = new System.Drawing.Point(0, 411);
        this.buttonPanel.Size = new System.Drawing.Size(784, 50);
        this.buttonPanel.Controls.SetChildIndex(this.cancelButton, 0);
        this.buttonPanel.Controls.SetChildIndex(this.okButton, 0);
        this.buttonPanel.Controls.SetChildIndex(this.shellButton, 0);
        // 
        // contentPanel
        // 
        this.contentPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
        this.contentPanel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.contentPanel.Appearance.Options.UseBackColor = true;
        this.contentPanel.Appearance.Options.UseForeColor = true;
        this.contentPanel.Controls.Add(this.tabControl);
        this.contentPanel.Size = new System.Drawing.Size(784, 411);
        // 
        // okButton
        // 
        this.okButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.okButton.Appearance.Options.UseFont = true;
        this.okButton.Location = new System.Drawing.Point(695, 12);
        this.okButton.LookAndFeel.UseDefaultLookAndFeel = false;
        this.okButton.Text = "閉じる";
        // 
        // cancelButton
        // 
        this.cancelButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.cancelButton.Appearance.Options.UseFont = true;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(15, 12);
        this.cancelButton.LookAndFeel.UseDefaultLookAndFeel = false;
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Visible = false;
        // 
        // shellButton
        // 
        this.shellButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.shellButton.Appearance.Options.UseFont = true;
        this.shellButton.Location = new System.Drawing.Point(450, 12);
        this.shellButton.Name = "shellButton";
        this.shellButton.Size = new System.Drawing.Size(239, 25);
        this.shellButton.TabIndex = 8;
        this.shellButton.Text = "MongoDB Shellを開く";
        // 
        // tabControl
        // 
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
        this.tabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
        this.tabControl.Location = new System.Drawing.Point(0, 0);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedTabPage = this.logPage;
        this.tabControl.Size = new System.Drawing.Size(784, 411);
        this.tabControl.TabIndex = 9;
        this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.logPage,
        this.resultPage});
        // 
        // logPage
        // 
        this.logPage.Controls.Add(this.logLabel);
        this.logPage.Controls.Add(this.logEditor);
        this.logPage.Name = "logPage";
        this.logPage.Size = new System.Drawing.Size(782, 386);
        this.logPage.Text = "　ログ　";
        // 
        // logLabel
        // 
        this.logLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.logLabel.Appearance.Options.UseFont = true;
        this.logLabel.Location = new System.Drawing.Point(14, 14);
        this.logLabel.Name = "logLabel";
        this.logLabel.Size = new System.Drawing.Size(274, 16);
        this.logLabel.TabIndex = 9;
        this.logLabel.Text = "";
        // 
        // logEditor
        // 
        this.logEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.logEditor.Font = new System.Drawing.Font("Courier New", 10F);
        this.logEditor.Location = new System.Drawing.Point(14, 37);
        this.logEditor.Margin = new System.Windows.Forms.Padding(4);
        this.logEditor.Name = "logEditor";
        this.logEditor.SetReadOnly(true);
        this.logEditor.Size = new System.Drawing.Size(755, 332);
        this.logEditor.TabIndex = 10;
        this.logEditor.WordWrapEnabled = true;
        // 
        // resultPage
        // 
        this.resultPage.Controls.Add(this.resultLabel);
        this.resultPage.Controls.Add(this.resultEditor);
        this.resultPage.Name = "resultPage";
        this.resultPage.Size = new System.Drawing.Size(782, 386);
        this.resultPage.Text = "　結果　";
        // 
        // resultLabel
        // 
        this.resultLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.resultLabel.Appearance.Options.UseFont = true;
        this.resultLabel.Location = new System.Drawing.Point(14, 15);
        this.resultLabel.Name = "resultLabel";
        this.resultLabel.Size = new System.Drawing.Size(258, 16);
        this.resultLabel.TabIndex = 11;
        this.resultLabel.Text = "index_creation_schedule.jsパラメーター";
        // 
        // resultEditor
        // 
        this.resultEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.resultEditor.Font = new System.Drawing.Font("Courier New", 10F);
        this.resultEditor.Location = new System.Drawing.Point(14, 38);
        this.resultEditor.Margin = new System.Windows.Forms.Padding(4);
        this.resultEditor.Name = "resultEditor";
        this.resultEditor.SetReadOnly(true);
        this.resultEditor.Size = new System.Drawing.Size(755, 332);
        this.resultEditor.TabIndex = 12;
        this.resultEditor.WordWrapEnabled = true;
        // 
        // ProgressDialog2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(784, 461);
        this.ControlBox = false;
        this.Font = new System.Drawing.Font("Courier New", 10F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
        this.MinimumSize = new System.Drawing.Size(400, 300);
        this.Name = "ProgressDialog2";
        this.Text = "タスク";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
        this.contentPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.logPage.ResumeLayout(false);
        this.logPage.PerformLayout();
        this.resultPage.ResumeLayout(false);
        this.resultPage.PerformLayout();
        this.ResumeLayout(false);

    }


    internal delegate void AppendMessageCallback(string message, bool highlight);
}
