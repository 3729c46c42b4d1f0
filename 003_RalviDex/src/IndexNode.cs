/*
 * Shows one index as a leaf node in the tree, titled with the index's name, with a shared icon, an
 * empty context menu and no settings object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

//class that describes specific index
internal class IndexNode : TreeItem, ITreeNode, IRecordEntry
{
    #region fields
    private readonly IndexModel _record;
    #endregion
    #region constructors
    /// <summary>
    /// Static, loaded on first access of Icon and shared by all index nodes.
    /// </summary>
    private static Bitmap _icon;
    internal IndexNode(IndexModel properties) : base("index")
    {
        // A null model is rejected so Title can call Name() on it without checking.
        if (properties == null)
        {
            throw new ArgumentNullException("properties");
        }

        this._record = properties;
    }
    #endregion

    #region Base class members
    public override string Title
    {
        get
        {
            return  this.Record().Name();
        }
    }

    public override System.Drawing.Image Icon
    {
        get
        {
            if (_icon == null)
            {
                _icon = IconResources.GetTableIndexIcon();
            }
            return _icon;
        }
    }

    /// <summary>
    /// An index has no settings entity, as with the folder nodes.
    /// </summary>
    public override NamedItem GetSettings()
    {
        return null;
    }

    protected override InitWindowsMenu BuildMenu()
    {
        return new InitWindowsMenu();
    }

    public override bool IsReadOnly
    {
        get
        {
            // Only an index named exactly "_id_" is read-only; every other name, including an
            // empty one, gives false.
            return Title != string.Empty && Title == "_id_";
        }            
    }

    [System.Runtime.CompilerServices.SpecialName]
    public IndexModel Record()
    {
        return this._record;
    }
    #endregion
}
