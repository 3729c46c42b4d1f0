/*
 * Contract for a MySQL-backed database. It connects, closes, lists table names and creates
 * MySqlConnection objects from the MySql.Data client. It exposes parameter, input, output and
 * metadata brushes along with reader and result-set values. Errors and completions are reported to
 * handlers attached and detached in pairs.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;

public interface IMySqlDatabase2
{
    void Close();

    IEnumerable<string> GetTableNames();

    /// <summary>
    /// Connect takes no arguments, so any connection settings must already be held by the
    /// implementation.
    /// </summary>
    void Connect();

    /// <summary>
    /// CreateConnection hands back a MySqlConnection object. Per the ADO.NET pattern, it is the
    /// caller's to open and dispose.
    /// </summary>
    MySqlConnection CreateConnection();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetParameters();

    [System.Runtime.CompilerServices.SpecialName]
    IntValue GetReader();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetInputs();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetOutputs();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetMetadata();

    [System.Runtime.CompilerServices.SpecialName]
    IntValue GetResultSet();

    /// <summary>
    /// Errors use ErrorHandler2 and completions use CompletedHandler4. A caller that wants both
    /// outcomes must attach a handler to each event.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddErrorHandler(ErrorHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveErrorHandler(ErrorHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddCompletedHandler(CompletedHandler4 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveCompletedHandler(CompletedHandler4 handler);
}
