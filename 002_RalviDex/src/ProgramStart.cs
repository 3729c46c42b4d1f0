using System;
using System.Windows.Forms;

/// <summary>
/// Starts the application.
/// </summary>
internal static class ProgramStart
{
    /// <summary>
    /// Runs the application program.
    /// </summary>
    [STAThread]
    private static void Start()
    {
        // The STA attribute is needed because Windows Forms requires a single-threaded apartment
        // on the UI thread.
        Program.Main();
    }
}
