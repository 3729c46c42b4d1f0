using System.Collections.Generic;

/// <summary>
/// Contract for a dialog window: file methods take whole arrays of names, and its bars and lists
/// are reached only through binding interfaces.
/// </summary>
internal interface IDialogForm : IWidget
{
    void OpenFiles(string[] files);

    void CloseFiles(string[] files);

    void RenameFile(string name);

    IColumnView Toolbar { get; }

    IColumnView StatusBar { get; }

    IColumnView Menu { get; }

    ITextBinding Explorer { get; }

    ITextBinding Editor { get; }

    ICheckBinding TabStrip { get; }

    INumericBinding BookmarkList { get; }

    List<DbRole> BookmarkItems { get; set; }

    List<Privilege> Errors { get; set; }

    event FilterHandler2 SelectionChanged;

    event OptionsHandler DocumentClosed;

    event RoleLookupCallback TextChanged;

    event CollectionsLookup KeyPressed;
}
