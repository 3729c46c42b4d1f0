/// <summary>
/// Starts the Windows Forms application. It loads DevExpress application settings, enables visual
/// styles and chooses GDI text rendering before any window exists. It then sets a 16-point default
/// font from a looked-up family name and runs a message dialog as the main form until that dialog
/// closes.
/// </summary>
internal sealed class Program2
{
    public Program2() { }

    [System.STAThread]
    private static void Run()
    {
        DevExpress.XtraEditors.WindowsFormsSettings.LoadApplicationSettings();
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        DevExpress.XtraEditors.WindowsFormsSettings.DefaultFont = new System.Drawing.Font(StringLookup.GetString(-1399672646), 16f);
        MessageDialog dialog = new MessageDialog((string[])null);
        dialog.SetMessageText(StringLookup.GetString(-1399704259));
        System.Windows.Forms.Application.Run(dialog);
    }
}
