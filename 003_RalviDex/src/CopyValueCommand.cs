/*
 * Copies the item's script for the command's Script() to the clipboard, but only when the context
 * is a ScriptToClipboardCommand; any other context is ignored without error.
 */
using System.Windows.Forms;

internal class CopyValueCommand : IActionHandler
{
    public void Handle(IItem item, ActionContext context)
    {
        ScriptToClipboardCommand command = context as ScriptToClipboardCommand;
        if (command == null)
        {
            return;
        }
        System.Windows.Forms.Clipboard.SetText(item.GetScriptFor(command.Script()));
    }
}
