/*
 * Holds a piece of text for a page and exposes a command that copies it to the system clipboard.
 * SetCopiedText stores the text and then notifies, and the command reads whatever was stored last.
 */
using System.Windows.Forms;

internal sealed class ClipboardCopyPage : StatefulBase, IStatusBar, IPageActions
{
    public ClipboardCopyPage()
    {
        this.copyCommand = new StateNotifier(new PageEndHandler(this.CopyToClipboard));
    }

    public void SetCopiedText(string text)
    {
        this.StoreCopiedText(text);
        this.NotifyIfReady();
    }

    public override void ApplyChanges()
    {
        this.CompleteLoad();
    }

    protected override bool CanRefresh()
    {
        return true;
    }

    public string GetCopiedText()
    {
        return this.copiedText;
    }

    private void StoreCopiedText(string text)
    {
        this.copiedText = text;
    }

    public StateNotifier CopyCommand()
    {
        return this.copyCommand;
    }

    private void CopyToClipboard()
    {
        string text = this.GetCopiedText();
        // Null or empty text is skipped because Clipboard.SetText throws on either.
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        Clipboard.SetText(text);
    }

    private string copiedText;

    private readonly StateNotifier copyCommand;
}
