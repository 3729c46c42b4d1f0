/*
 * A widget that shows ItemRecord rows with field and sort names, and exposes its buttons, panels
 * and grid views. It has a get/set pair for the focused row index and another for the paged flag.
 * Page-changed and sort callbacks register through add/remove pairs.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using SolbeDex.MongoDB.Common;
using System.Collections.Generic;

#nullable enable

internal interface IDocumentPanel : IWidget {
    void SetFields( IEnumerable<ItemRecord> data );
    void SetFieldNames( IEnumerable<string> names );
    void SetSortNames( IEnumerable<string> names );
    IColumnView GetFirstButton();
    IColumnView GetSecondButton();
    /// <summary>
    /// Returns a plain int, and no valid range is declared here.
    /// </summary>
    int GetFocusedItemIndex();
    void SetFocusedItemIndex( int value );
    TextBinding GetFirstPanel();
    CheckBinding GetFirstGridView();
    CheckBinding GetSecondGridView();
    TextBinding GetSecondPanel();
    IColumnView GetFirstLabel();
    IColumnView GetSecondLabel();
    IColumnView GetThirdLabel();
    bool GetPaged();
    void SetPaged( bool value );
    void AddPageChangedHandler( ResetHandler3 handler );
    void RemovePageChangedHandler( ResetHandler3 handler );
    void AddSortHandler( PageCountHandler handler );
    void RemoveSortHandler( PageCountHandler handler );
}
