/*
 * Contract for a SQL Server database through System.Data.SqlClient. It disconnects, lists tables
 * and views, refreshes, and creates SqlConnection objects. It exposes parameters, indexes, keys,
 * constraints, triggers, stored routines and a procedure result. Executed and failed notifications
 * are attached and detached in pairs.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

public interface ISqlDatabase2
{
    void Disconnect();

    /// <summary>
    /// Tables and views are listed by name through separate methods, so a caller needing both must
    /// call each one.
    /// </summary>
    IEnumerable<string> GetTables();

    IEnumerable<string> GetViews();

    void Refresh();

    /// <summary>
    /// CreateSqlConnection returns a SqlConnection, which is an IDisposable ADO.NET object that the
    /// caller is expected to dispose.
    /// </summary>
    SqlConnection CreateSqlConnection();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetSqlParameters();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetIndexes();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetKeys();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetConstraints();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetTriggers();

    [System.Runtime.CompilerServices.SpecialName]
    IntValue GetProcedureResult();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetStoredRoutines();

    /// <summary>
    /// Success uses DetailsChangedHandler and failure uses SqlConnectionChangedHandler, so each
    /// outcome needs its own subscription.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddExecutedHandler(DetailsChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveExecutedHandler(DetailsChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddFailedHandler(SqlConnectionChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveFailedHandler(SqlConnectionChangedHandler handler);
}
