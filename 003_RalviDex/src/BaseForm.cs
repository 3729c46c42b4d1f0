/*
 * Form base class that applies a DevExpress look-and-feel and routes help requests. The
 * constructor copies the static default theme into the instance and applies it, so SetDefaultTheme
 * only affects forms created after it is called. F1, the title-bar help button and OnHelpRequest
 * all open a help topic, but only when a subclass overrides GetHelpId to return something other
 * than -1.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

public class BaseForm : Form
{
    private SkinChoice theme;

    // Fields
    private readonly DefaultLookAndFeel defaultLookAndFeel;
    private static SkinChoice defaultTheme;
    private IContainer components = null;
    /// <summary>
    /// False while the form runs inside the designer, true when the application runs.
    /// </summary>
    protected readonly bool isRuntime = (LicenseManager.UsageMode == LicenseUsageMode.Runtime);

    public BaseForm()
    {
        this.InitializeComponent();
        this.defaultLookAndFeel = new DefaultLookAndFeel();
        this.theme = defaultTheme;
        this.ApplyTheme();
    }
    public void InvokeOnForm(Delegate method, object[] args)
    {
        // Invoke blocks the caller until the delegate has run on the thread that owns the form's
        // handle.
        base.Invoke(method, args);
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // When GetHelpId returns -1, F1 goes on to the base handler instead of being consumed
        // here.
        if ((keyData == Keys.F1) && (this.GetHelpId() != -1))
        {
            this.ShowHelp();
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }
    protected void OnHelpRequest(object sender, EventArgs e)
    {
        this.ShowHelp();
    }

    private void BaseForm_HelpButtonClicked(object sender, CancelEventArgs e)
    {
        this.ShowHelp();
        // Cancelling stops the normal Windows help handling that would otherwise follow the click.
        e.Cancel = true;
    }

    /// <summary>
    /// -1 means the form has no help topic.
    /// </summary>
    protected virtual int GetHelpId()
    {
        return -1;
    }

    private void ShowHelp()
    {
        if (this.GetHelpId() != -1)
        {
            HelpLauncher.ShowHelpTopic((Form)this, this.GetHelpId());
        }
    }

    public static void SetDefaultTheme(SkinChoice theme)
    {
        defaultTheme = theme;
    }

    /// <summary>
    /// Maps each of the five SkinChoice members to a look-and-feel. Any other value throws, which
    /// would also make the constructor fail if the default theme holds such a value.
    /// </summary>
    private void ApplyTheme()
    {
        switch (this.theme)
        {
            case SkinChoice.const_0:
                // The flat style leaves SkinName untouched, because skin names only take effect in
                // Skin style.
                this.defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Flat;
                return;

            case SkinChoice.const_1:
                this.defaultLookAndFeel.LookAndFeel.SkinName = "Black";
                this.defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                return;

            case SkinChoice.const_2:
                this.defaultLookAndFeel.LookAndFeel.SkinName = "Blue";
                this.defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                return;

            case SkinChoice.const_3:
                this.defaultLookAndFeel.LookAndFeel.SkinName = "Caramel";
                this.defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                return;

            case SkinChoice.const_4:
                this.defaultLookAndFeel.LookAndFeel.SkinName = "Money Twins";
                this.defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                return;
        }
        throw new ArgumentOutOfRangeException();
    }

    // Properties
    public SkinChoice GetTheme()
    {
        return this.theme;
    }

    public void SetTheme(SkinChoice theme)
    {
        // The field is set before the theme is applied, so if ApplyTheme throws, GetTheme returns
        // the rejected value.
        this.theme = theme;
        this.ApplyTheme();
    }

    protected DefaultLookAndFeel GetLookAndFeel()
    {
        return this.defaultLookAndFeel;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.ClientSize = new System.Drawing.Size(295, 209);
        this.Name = "BaseForm";
        this.HelpButtonClicked += new CancelEventHandler(this.BaseForm_HelpButtonClicked);
        this.ResumeLayout(false);
    }
}
