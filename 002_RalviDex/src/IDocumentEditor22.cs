/*
 * A widget that takes name, key and index lists in, returns index names, and exposes its controls
 * and two spin bindings. Grid selection and change callbacks register through add/remove pairs.
 */
using System.Collections.Generic;
using SolbeDex.MongoDB.Common;

#nullable enable

internal interface IDocumentEditor22 : IWidget {
    void SetNames( IEnumerable<string> names );
    void SetKeys( IEnumerable<string> keys );
    void ClearAll();
    /// <summary>
    /// Indexes arrive as FindRequest objects, while the index-name getter and setter below work
    /// with plain strings.
    /// </summary>
    void SetIndexes( IEnumerable<FindRequest> indexes );
    IEnumerable<string> GetIndexNames();
    void SetIndexNames( IEnumerable<string> indexNames );
    IColumnView GetFirstButton();
    IColumnView GetSecondButton();
    IFieldList GetFirstTextBox();
    IFieldList GetSecondTextBox();
    CheckBinding GetComboBox();
    IFieldList GetThirdTextBox();
    IFieldList GetFourthTextBox();
    SpinBinding GetFirstGrid();
    SpinBinding GetSecondGrid();
    void AddGridSelectHandler( ValuesNameHandler handler );
    void RemoveGridSelectHandler( ValuesNameHandler handler );
    void AddGridChangedHandler( StartCallback handler );
    void RemoveGridChangedHandler( StartCallback handler );
}
