// Event delegates of IGridView (the import grid model); each signature follows the DocumentBinder
// handler subscribed to it.

// The field matrix changed.
internal delegate void MatrixChangedHandler();

// A field was inserted at the index.
internal delegate void ColumnInsertedHandler(int index, FieldDefinition field);

// A field was shown; the flag is its new checked state.
internal delegate void ItemShownHandler(string name, bool flag);

// A field was hidden.
internal delegate void ItemHiddenHandler(string name);
