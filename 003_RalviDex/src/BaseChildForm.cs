/*
 * A UserControl that a host shows and hides as a widget. Activate hooks the shortcut events of the
 * bar managers a subclass returns, then shows the control and calls OnShown. DeActivate unhooks
 * them and hides it. Each shortcut click is cancelled unless SetShortcutsEnabled(true) was called.
 * F1 opens help only when a subclass supplies a topic id other than -1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

public partial class BaseChildForm : UserControl, IWidget
{
    private string FTooltip = string.Empty;
    private System.Nullable<System.Drawing.Color> FFormColor;
    /// <summary>
    /// Starts false, so shortcuts stay cancelled until they are enabled.
    /// </summary>
    private bool FAllowShortcuts;

    public BaseChildForm()
    {
        InitializeComponent();
    }

    void IWidget.Activate()
    {
        foreach (BarManager barManager in GetBarManagers())
            barManager.ShortcutItemClick += barManager_ShortcutItemClick;
        Show();
        OnShown();
    }

    void IWidget.DeActivate()
    {
        foreach (BarManager barManager in GetBarManagers())
            barManager.ShortcutItemClick -= barManager_ShortcutItemClick;
        this.Hide();
    }

    public virtual void SetShortcutsEnabled(bool value)
    {
        FAllowShortcuts = value;
    }

    void IWidget.SetParentWidget(object value)
    {
        // The value must be a Control, or the cast throws InvalidCastException.
        Parent = (Control)value;
        Dock = DockStyle.Fill;
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // With the base topic id of -1, F1 is not consumed and goes to the normal key handling.
        if (keyData == Keys.F1
            && GetHelpTopicId() != -1)
        {
            Help();
            return true;
        }
        else if (base.ProcessCmdKey(ref msg, keyData))
            return true;
        else
            return false;
    }

    protected virtual int GetHelpTopicId()
    {
        return -1;
    }

    private void Help()
    {
        if (this.GetHelpTopicId() != -1)
            HelpLauncher.ShowHelpTopic(this, this.GetHelpTopicId());
    }

    private void barManager_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
    {
        e.Cancel = !FAllowShortcuts;
    }

    /// <summary>
    /// The empty base array means no shortcut handlers are attached unless a subclass overrides
    /// this.
    /// </summary>
    protected virtual BarManager[] GetBarManagers()
    {
        return new BarManager[] { };
    }

    protected virtual System.Drawing.Image GetIcon()
    {
        return null;
    }

    protected virtual void OnShown()
    {
    }

    string IWidget.GTitle
    {
        get { return this.Text; }
        set { this.Text = value; }
    }

    string IWidget.GTooltip
    {
        get { return FTooltip; }
        set { FTooltip = value; }
    }

    System.Drawing.Image IWidget.GImage
    {
        // GetIcon is called on every read, so the base control yields null.
        get { return GetIcon(); }
    }

    System.Nullable<System.Drawing.Color> IWidget.GColor
    {
        get { return FFormColor; }
        set { FFormColor = value; }
    }
}
