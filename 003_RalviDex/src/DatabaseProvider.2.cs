using System.Data;

/// <summary>
///     Abstraction for database driver services.
/// </summary>
internal abstract class DatabaseProvider
{
    /// <summary>
    ///     Initializes database driver services.
    /// </summary>
    public abstract void Open();
    /// <summary>
    ///     Destroys database driver services.
    /// </summary>
    public abstract void Close();
    /// <summary>
    ///     Gets table list.
    /// </summary>
    public abstract string[] GetTableNames();
    /// <summary>
    ///     Gets all records in the table.
    /// </summary>
    public abstract IDataReader ReadTable(string tableName);
    /// <summary>
    ///     Gets the number of all records in the table.
    /// </summary>
    public abstract int CountRows(string tableName);
}
