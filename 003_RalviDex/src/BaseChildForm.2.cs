/*
 * A WinForms user control that serves as a base view a host drives through IWidget. SetData places
 * it inside the given control and fills it. Open hooks the shortcut-click event of each bar
 * manager a subclass supplies and shows the view; Close unhooks them and hides it. Shortcut clicks
 * are cancelled unless SetShortcutsEnabled(true) was called. F1 opens help only when a subclass
 * returns a topic id other than -1.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

public class BaseChildForm : UserControl, IWidget
{
    /// <summary>
    /// Held only for the IWidget accent accessors and never applied to the control's own BackColor;
    /// null means no accent.
    /// </summary>
    private Color? backColor;
    private string description = string.Empty;
    /// <summary>
    /// Starts false, so every shortcut click is cancelled until SetShortcutsEnabled(true) is
    /// called.
    /// </summary>
    private bool shortcutsEnabled;
    private IContainer components;

    public BaseChildForm()
    {
        InitializeComponent();
    }

    void IWidget.Open()
    {
        // Close calls GetBarManagers again, so an override must return the same managers each time
        // for the handlers to be removed.
        foreach (BarManager barManager in GetBarManagers())
        {
            barManager.ShortcutItemClick += OnShortcutItemClick;
        }

        Show();
        OnShown();
    }

    void IWidget.Close()
    {
        foreach (BarManager barManager in GetBarManagers())
        {
            // Must mirror Open; a leftover subscription keeps this view reachable from the bar
            // manager and adds a duplicate handler on the next Open.
            barManager.ShortcutItemClick -= OnShortcutItemClick;
        }

        Hide();
    }

    public virtual void SetShortcutsEnabled(bool enabled)
    {
        shortcutsEnabled = enabled;
    }

    void IWidget.SetData(object mdiMain)
    {
        // Throws InvalidCastException when mdiMain is not a Control; call this before Open so the
        // view has a parent to fill.
        Parent = (Control)mdiMain;
        Dock = DockStyle.Fill;
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // -1 means no help topic; F1 then goes to the base key handling.
        if (keyData == Keys.F1 && GetHelpTopicId() != -1)
        {
            CallHelp();
            return true;
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// 帮助文档Id
    /// </summary>
    protected virtual int GetHelpTopicId()
    {
        return -1;
    }

    /// <summary>
    /// 打开帮助文档
    /// </summary>
    private void CallHelp()
    {
        if (GetHelpTopicId() != -1)
        {
            HelpLauncher.ShowTopicHelp(this, GetHelpTopicId());
        }
    }

    private void OnShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
    {
        // Setting Cancel to true suppresses the shortcut's item click while shortcuts are
        // disabled.
        e.Cancel = !shortcutsEnabled;
    }

    /// <summary>
    /// 挂载的工具条集合
    /// </summary>
    protected virtual BarManager[] GetBarManagers()
    {
        // With this empty default, Open and Close hook no events.
        return new BarManager[0];
    }

    /// <summary>
    /// 窗口图标
    /// </summary>
    protected virtual Image GetIconImage()
    {
        return null;
    }

    protected virtual void OnShown() { }

    string IWidget.GetTitle() => Text;

    void IWidget.SetTitle(string title) => Text = title;

    string IWidget.GetDescription() => description;

    void IWidget.SetDescription(string value) => description = value;

    Image IWidget.GetImage() => GetIconImage();

    Color? IWidget.GetAccentColor() => backColor;

    void IWidget.SetAccentColor(Color? color) => backColor = color;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(295, 209);
        Name = nameof(BaseChildForm);
        Text = nameof(BaseChildForm);
        ResumeLayout(false);
    }
}
