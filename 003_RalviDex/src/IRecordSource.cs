/*
 * Contract for a record source that is also an IColorSource. It attaches tree nodes, manages tags,
 * renames items from an old name to a new one, and exposes several documents. It offers both a SQL
 * Server and a MySQL database handle, status, keywords, categories and labels, plus row, record
 * and column values. Loading, item loaded, unloading and unloaded notifications each have their
 * own Add/Remove pair.
 */
using System.Collections.Generic;

public interface IRecordSource : IColorSource
{
    /// <summary>
    /// Nodes are attached one at a time through ITreeNode, which gives the source a way into the
    /// tree structure.
    /// </summary>
    void AttachNode(ITreeNode node);

    /// <summary>
    /// Tags are added and removed as single strings, while GetTags returns a BoolSetting rather
    /// than a string list.
    /// </summary>
    void AddTag(string tag);

    void RemoveTag(string tag);

    /// <summary>
    /// Rename takes both the old and the new name, so the item is located by its current name.
    /// </summary>
    void Rename(string oldName, string newName);

    /// <summary>
    /// Four documents are exposed as primary, secondary, tertiary and previous, and none of them
    /// has a setter here.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetPrimaryDocument();

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetSecondaryDocument();

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetTertiaryDocument();

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetPreviousDocument();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetTags();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetAliases();

    [System.Runtime.CompilerServices.SpecialName]
    ItemStatus GetStatus();

    /// <summary>
    /// Both database types are exposed side by side, so a caller picks the SQL Server or the MySQL
    /// handle as needed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    ISqlDatabase2 GetSqlDatabase();

    [System.Runtime.CompilerServices.SpecialName]
    IMySqlDatabase2 GetMySqlDatabase();

    [System.Runtime.CompilerServices.SpecialName]
    IEnumerable<string> GetKeywords();

    [System.Runtime.CompilerServices.SpecialName]
    IEnumerable<string> GetCategories();

    [System.Runtime.CompilerServices.SpecialName]
    IEnumerable<string> GetLabels();

    /// <summary>
    /// Rows and records are both IntValue getters, while columns is a BoolSetting.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    IntValue GetRows();

    [System.Runtime.CompilerServices.SpecialName]
    IntValue GetRecords();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetColumns();

    [System.Runtime.CompilerServices.SpecialName]
    string GetIdentifier();

    /// <summary>
    /// Each lifecycle stage uses its own delegate type: AttributeChangedHandler, ItemLoadedHandler,
    /// TitleHandler3 and ContentHandler.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddLoadingHandler(AttributeChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveLoadingHandler(AttributeChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddItemLoadedHandler(ItemLoadedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveItemLoadedHandler(ItemLoadedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddUnloadingHandler(TitleHandler3 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveUnloadingHandler(TitleHandler3 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddUnloadedHandler(ContentHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveUnloadedHandler(ContentHandler handler);
}
