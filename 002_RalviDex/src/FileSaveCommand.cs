/*
 * Saves the view's current item to a file the user picks. It first sets a password and a user on
 * the page settings and then shows a dialog seeded with a default file name. The name the dialog
 * writes back is passed to the view to save, and any failure is reported through the error logger.
 */
using System;

internal sealed class FileSaveCommand : IFlushable
{
    // References
    private readonly INodeView m_View;
    private readonly IPageSettings2 m_Settings;
    private readonly IErrorLogger2 m_ErrorLogger;

    public FileSaveCommand(INodeView view, IPageSettings2 settings, IErrorLogger2 errorLogger)
    {
        if (view == null) { throw new ArgumentNullException(StringLookup.GetString(-1399413963)); }
        if (settings == null) { throw new ArgumentNullException(StringLookup.GetString(-1399413960)); }
        if (errorLogger == null) { throw new ArgumentNullException(StringLookup.GetString(-1399413949)); }

        m_View = view;
        m_Settings = settings;
        m_ErrorLogger = errorLogger;
    }

    public void Execute()
    {
        m_Settings.SetPassword(StringLookup.GetString(-1399680992));
        m_Settings.SetUser(StringLookup.GetString(-1399680942));

        string fileName = StringLookup.GetString(-1399672956);
        // If the dialog returns false, the command stops without saving. Otherwise fileName holds
        // whatever the dialog wrote back through ref.
        if (!m_Settings.ShowDialog(ref fileName))
        {
            return;
        }

        try
        {
            m_View.SaveItem(fileName);
        }
        catch (Exception ex)
        {
            // Only the message is shown and the exception is not rethrown, so Execute returns
            // normally even when the save fails.
            m_ErrorLogger.ShowError(ex.Message);
        }
    }
}
