/*
 * Describes a connection panel that the caller drives in both directions. Commands such as Connect
 * and Disconnect act on it, and setters push state in: the connected flag, server info, host,
 * login, busy and error state, and the database and collection lists. Getters return the bound
 * controls by binding type. Three add/remove pairs register the select, connect and refresh
 * callbacks.
 */
using System.Collections.Generic;
using SolbeDex.MongoDB.Common;

#nullable enable

internal interface IConnectionPanel {
    void Connect();
    void Disconnect();
    void SetConnected( bool connected );
    void SetServerInfo( ExportState trace );
    void SetHost( string host );
    /// <summary>
    /// The user name and the remember flag arrive together in one call, so both are set at once.
    /// </summary>
    void SetLogin( string user, bool remember );
    void AppendSecondaryLine( string message );
    void ShowBusy();
    void ClearError();
    void SetDatabaseList( IEnumerable<string> databases );
    void SetCollectionList( IEnumerable<string> collections );
    /// <summary>
    /// Adding and selecting happen in one call rather than as two separate steps.
    /// </summary>
    void AddAndSelectItem( string name );
    /// <summary>
    /// Pairs with SetSelectedFilter, so the current ExportFormat3 can be read back and restored.
    /// </summary>
    ExportFormat3 GetSelectedFilter();
    void SetSelectedFilter( ExportFormat3 filter );
    IColumnView GetFirstList();
    IColumnView GetSecondList();
    IColumnView GetThirdList();
    IColumnView GetFourthList();
    /// <summary>
    /// The returned selector reports changes through RoleChangedHandler2, which passes the selector
    /// itself and an int index.
    /// </summary>
    IRoleSelector GetRoleSelector();
    CheckBinding GetHostBox();
    CheckBinding GetPortBox();
    IFieldList GetFirstField();
    IFieldList GetSecondField();
    IFieldList GetThirdField();
    CheckBinding GetUserBox();
    IFieldList GetFourthField();
    IFieldList GetFifthField();
    IFieldList GetSixthField();
    CheckBinding GetPasswordBox();
    CheckBinding GetDatabaseBox();
    IFieldList GetSeventhField();
    IFieldList GetEighthField();
    IFieldList GetNinthField();
    CheckBinding GetStatusBox();
    IFieldList GetTenthField();
    IFieldList GetEleventhField();
    CheckBinding GetListBox();
    CheckBinding GetFilterBox();
    CheckBinding GetStartupOptionsBox();
    CheckBinding GetTreeBox();
    IFieldList GetTwelfthField();
    IFieldList GetThirteenthField();
    TextBinding GetToolbar();
    IColumnView GetMainList();
    void AddSelectHandler( ProgressHandler handler );
    void RemoveSelectHandler( ProgressHandler handler );
    void AddConnectHandler( MessageHandler4 handler );
    void RemoveConnectHandler( MessageHandler4 handler );
    void AddRefreshHandler( NameHandler handler );
    void RemoveRefreshHandler( NameHandler handler );
}
