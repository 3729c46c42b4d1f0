/*
 * Base form that gives each instance a DevExpress look-and-feel theme and sends F1, the caption
 * help button and HelpRequested to a topic-based help launcher. Each new form copies the static
 * defaultTheme when it is constructed, so SetDefaultTheme only affects forms created later, while
 * SetTheme changes one form at once. Subclasses override GetHelpTopicId, where -1 means no help;
 * in that case F1 goes through normal key processing.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

public partial class BaseForm : Form
{
    // Fields
    private ThemeChoice theme;
    private readonly DefaultLookAndFeel lookAndFeel;
    private static ThemeChoice defaultTheme;

    // Methods
    public BaseForm()
    {
        InitializeComponent();
        // lookAndFeel must exist before ApplyTheme runs, because ApplyTheme writes to it.
        lookAndFeel = new DefaultLookAndFeel();
        theme = defaultTheme;
        ApplyTheme();
    }

    /// <summary>
    /// Control.Invoke runs the delegate on the thread that owns the form's handle and blocks the
    /// caller until it finishes.
    /// </summary>
    public void InvokeOnUiThread(Delegate method, object[] args)
    {
        Invoke(method, args);
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Returning true marks F1 as handled. Without a help topic the key falls through to the
        // base class.
        if (keyData == Keys.F1 && GetHelpTopicId() != -1)
        {
            ShowHelp();
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    protected void HelpRequested(object sender, EventArgs e)
    {
        ShowHelp();
    }

    private void BaseForm_HelpButtonClicked(object sender, CancelEventArgs e)
    {
        ShowHelp();
        // Cancelling the event stops the standard help-button handling from running after
        // ShowHelp.
        e.Cancel = true;
    }

    protected virtual int GetHelpTopicId()
    {
        // -1 means no help topic, and both ProcessCmdKey and ShowHelp check for it.
        return -1;
    }

    private void ShowHelp()
    {
        // GetHelpTopicId is called twice here, so an override should return the same value each
        // time.
        if (GetHelpTopicId() != -1)
        {
            HelpLauncher.ShowTopicHelp(this, GetHelpTopicId());
        }
    }

    public static void SetDefaultTheme(ThemeChoice value)
    {
        defaultTheme = value;
    }

    private void ApplyTheme()
    {
        // The skin cases set SkinName before switching Style to Skin. The Flat case only changes
        // Style and leaves any earlier SkinName in place.
        switch (theme)
        {
            case ThemeChoice.Flat:
            {
                lookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Flat;
                return;
            }
            case ThemeChoice.Black:
            {
                lookAndFeel.LookAndFeel.SkinName = "Black";
                lookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                return;
            }
            case ThemeChoice.Blue:
            {
                lookAndFeel.LookAndFeel.SkinName = "Blue";
                lookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                return;
            }
            case ThemeChoice.Caramel:
            {
                lookAndFeel.LookAndFeel.SkinName = "Caramel";
                lookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                return;
            }
            case ThemeChoice.MoneyTwins:
            {
                lookAndFeel.LookAndFeel.SkinName = "Money Twins";
                lookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                return;
            }
        }
        // Any value outside the five handled cases throws. This includes a value reached through
        // the constructor by way of defaultTheme.
        throw new ArgumentOutOfRangeException();
    }

    [SpecialName]
    public ThemeChoice GetTheme()
    {
        return theme;
    }

    [SpecialName]
    public void SetTheme(ThemeChoice value)
    {
        // The new theme is applied right away.
        theme = value;
        ApplyTheme();
    }

    [SpecialName]
    protected DefaultLookAndFeel GetLookAndFeelProvider()
    {
        return lookAndFeel;
    }

    // Fields
    protected readonly bool isRuntime = (LicenseManager.UsageMode == LicenseUsageMode.Runtime);
}
