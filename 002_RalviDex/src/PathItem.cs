/*
 * A menu entry bound to a file-system path. It shows a fixed bitmap and the Enter shortcut, and
 * its title is built by placing the path between two looked-up strings.
 */
using System;
using System.Drawing;

internal sealed class PathItem : MenuNode
{
    #region Fields

    private readonly string _path;

    #endregion

    #region Constructor

    /// <summary>
    /// The base receives a fixed looked-up label, and a null path is rejected at once rather than
    /// when the title is built.
    /// </summary>
    internal PathItem(string path)
        : base(StringLookup.GetString(-1399416434))
    {
        if (path == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399416419));
        }

        _path = path;
    }

    #endregion

    #region Methods

    public override Image GetImage()
    {
        return ImageResources7.LoadBitmap51();
    }

    /// <summary>
    /// The path is inserted as given, with no trimming or escaping.
    /// </summary>
    public override string Title()
    {
        return StringLookup.GetString(-1399416762) + _path + StringLookup.GetString(-1399416037);
    }

    public override KeyCommand Shortcut()
    {
        return KeyCommand.Enter;
    }

    #endregion
}
