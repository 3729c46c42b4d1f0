/*
 * A menu entry whose caption and title come from StringLookup, with a bitmap from ImageResources7
 * and the Ctrl+N shortcut.
 */
using System.Drawing;

sealed class NewFileCommand : MenuNode
{
    internal NewFileCommand() : base(StringLookup.GetString(-1399413392))
    {
    }

    public override Image GetImage()
    {
        return ImageResources7.LoadBitmap63();
    }

    public override string Title()
    {
        return StringLookup.GetString(-1399416185);
    }

    public override KeyCommand Shortcut()
    {
        return KeyCommand.CtrlN;
    }
}
