/*
 * Shows one GridFS bucket as a node in the database tree. Its title is the bucket's name and its
 * settings object is the bucket itself. Its context menu depends on whether the bucket's files and
 * chunks collections are found among the owner's collections.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal class GridFsBucketNode : DatabaseItemNode, IStorageProvider, ITreeNode, IOwned
{
    #region class members
    private GridFsBucket _storage;
    /// <summary>
    /// Static, so the icon is loaded once on first use and shared by every bucket node.
    /// </summary>
    private static Bitmap _icon;
    #endregion
    #region constructors
    internal GridFsBucketNode(GridFsBucket properties,IDatabaseSession engine):
        base("gridfsbucket",engine)
    {
        if(properties==null)
        {
            // A null bucket is refused here, so Storage(), Title and IsAvailable can dereference
            // it without checks.
            throw new ArgumentNullException("properties");
        }
        this.SetStorage(properties);
    }
    #endregion
    #region properties
    /// <summary>
    /// True only when FindByName returns null for both the files and the chunks collection names of
    /// the bucket.
    /// </summary>
    public bool IsAvailable()
    {
        return this.Owner().Collections.FindByName(this.Storage().FilesCollectionName()) == null && this.Owner().Collections.FindByName(this.Storage().ChunksCollectionName()) == null;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public GridFsBucket Storage()
    {
        return this._storage;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void SetStorage(GridFsBucket value)
    {
        this._storage = value;
    }
    #endregion
    #region Base class members
    public override string Title
    {
        get
        {
            return this.Storage().GetName();
        }
    }

    public override System.Drawing.Image Icon
    {
        get
        {
            if(_icon == null)
            {
                _icon = IconResources.GetGridFsIcon();
            }
            return _icon;
        }
    }

    public override NamedItem GetSettings()
    {
        return this.Storage();
    }
    protected override InitWindowsMenu BuildMenu()
    {
        InitWindowsMenu local = new InitWindowsMenu();
        local.Add(new NewGridFsBucketCommand() { IsVisible = true });
        // The delete command is offered only when at least one of the bucket's two collections is
        // found, because IsAvailable is false then. A bucket with neither collection shows no
        // delete entry.
        if(!IsAvailable())
        {
            local.Add(new DeleteGridFsBucketCommand(Title));
        }
        local.Add(new DisconnectMenuItem() { IsVisible = true });
        local.Add(new RefreshMenuItem());
        local.Add(new NewConnectionCommand() { IsVisible = true });
        local.Add(new FileManagerTool() { IsVisible = true,IsEnabled=true });
        local.Add(new ShellTool2());
        local.Add(new MapReduceEditorTool());
        return local;
    }
    #endregion
}
