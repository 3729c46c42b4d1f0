using System.Collections.Generic;

/// <summary>
/// Extends IPageActions with LoadItems over IFolderView items and a GetSelectedNames string
/// sequence.
/// </summary>
internal interface IColumnSource : IPageActions
{
    void LoadItems(IEnumerable<IFolderView> items);
    IEnumerable<string> GetSelectedNames();
}
