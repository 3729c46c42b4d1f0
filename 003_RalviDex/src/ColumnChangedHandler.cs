/// <summary>
/// A field of the CSV mapping changed; the view redraws that column.
/// </summary>
internal delegate void ColumnChangedHandler(int index, FieldDefinition field);
