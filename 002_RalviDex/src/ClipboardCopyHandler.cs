/*
 * Copies the formatted label of a selected menu entry to the Windows clipboard and reports
 * failures through the injected error logger.
 */
using System;
using System.Windows.Forms;

internal sealed class ClipboardCopyHandler : IPageMapper
{
  private readonly IErrorLogger2 errorLogger;

  public ClipboardCopyHandler(IErrorLogger2 errorLogger)
  {
    this.errorLogger = errorLogger;
  }

  public void MapRecord(INodeBase indexForm, MenuNode indexEntry)
  {
    // Entries that are not NamedItem8 are ignored silently.
    if (!(indexEntry is NamedItem8 item))
      return;
    // Clipboard failures are caught here, such as an empty formatted text or a busy clipboard, and
    // their message is shown.
    try
    {
      Clipboard.SetText(indexForm.FormatName(item.GetLabel()));
    }
    catch (Exception ex)
    {
      this.errorLogger.ShowError(ex.Message);
    }
  }
}
