/*
 * Exposes a connection editor as lists of server and database names, an SqlConnection, observable
 * field values, and add/remove pairs for result and completion callbacks. CompletedHandler2 takes
 * no arguments, so a completion callback receives no data.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

#nullable enable

internal interface IConnectionEditor2 {
    void Refresh();
    IEnumerable<string> GetServerNameList();
    IEnumerable<string> GetDatabaseNameList();
    void Close3();
    SqlConnection GetSqlConnection();
    TextObservable GetServerBox();
    BoolSetting GetFirstItemBox();
    BoolSetting GetSecondItemBox();
    TextObservable GetThirdPanel();
    TextObservable GetFourthPanel();
    IntegerValue GetDatabaseBar();
    TextObservable GetFooterPanel();
    void AddResultHandler( CloseHandler2 handler );
    void RemoveResultHandler( CloseHandler2 handler );
    void AddCompletedHandler( CompletedHandler2 handler );
    void RemoveCompletedHandler( CompletedHandler2 handler );
}
