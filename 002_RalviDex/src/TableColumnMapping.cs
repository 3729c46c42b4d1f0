using System;

internal sealed class TableColumnMapping : NamedItem3
{
    private readonly string tableNameValue;
    private readonly string fieldNameValue;

    public TableColumnMapping( string databaseId, string tableName, string fieldName ) : base( databaseId )
    {
        // Both names must be non-empty. The database id is checked only by the base class.
        if( string.IsNullOrEmpty( tableName ) )
        {
            throw new ArgumentException( null, nameof(tableName) );
        }

        if( string.IsNullOrEmpty( fieldName ) )
        {
            throw new ArgumentException( null, nameof(fieldName) );
        }

        this.tableNameValue = tableName;
        this.fieldNameValue = fieldName;
    }

    /// <summary>
    ///     Gets the name of the table.
    /// </summary>
    /// <value>The name of the table.</value>
    public string GetTableName() => tableNameValue;

    /// <summary>
    ///     Gets the name of the field.
    /// </summary>
    /// <value>The name of the field.</value>
    public string GetFieldName() => fieldNameValue;
}
