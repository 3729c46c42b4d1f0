/*
 * Holds the editable fields of a SQL Server connection dialog as observable values and turns them
 * into a SqlConnection. Every field's change handler funnels into OnSettingChanged, which re-syncs
 * the enabled state of the user-name and password fields with the second boolean and then raises
 * the completed handlers. GetSqlConnection builds a connection string from the current values,
 * GetDatabaseNameList opens that connection to list catalogs, and GetServerNameList enumerates
 * servers. Refresh raises the result handlers once, deactivates every field and clears both
 * handler lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;

internal sealed class DatabaseSettings : IConnectionEditor2
{
    public DatabaseSettings()
    {
        this.SetServerBox(new TextObservable());
        this.GetServerBox().AddChangedHandler(new ValueChangedHandler<string>(this.OnServerBoxChanged));
        this.SetFirstItemBox(new BoolSetting(true));
        this.GetFirstItemBox().AddChangedHandler(new ValueChangedHandler<bool>(this.OnFirstItemBoxChanged));
        this.SetSecondItemBox(new BoolSetting());
        this.GetSecondItemBox().AddChangedHandler(new ValueChangedHandler<bool>(this.OnSecondItemBoxChanged));
        this.SetThirdPanel(new TextObservable());
        this.GetThirdPanel().AddChangedHandler(new ValueChangedHandler<string>(this.OnThirdPanelChanged));
        this.SetFourthPanel(new TextObservable());
        this.GetFourthPanel().AddChangedHandler(new ValueChangedHandler<string>(this.OnFourthPanelChanged));
        // Connect timeout defaults to 15 and is passed straight to
        // SqlConnectionStringBuilder.ConnectTimeout, which counts seconds.
        this.SetDatabaseBar(new IntegerValue(15));
        this.GetDatabaseBar().AddChangedHandler(new ValueChangedHandler<int>(delegate(int value)
        {
            this.OnSettingChanged();
        }));
        this.SetFooterPanel(new TextObservable());
        this.GetFooterPanel().AddChangedHandler(new ValueChangedHandler<string>(delegate(string value)
        {
            this.OnSettingChanged();
        }));
        // Run once so the credential fields' enabled state matches the second boolean before any
        // change event fires.
        this.UpdateCredentialState();
    }

    public void Refresh()
    {
        // Result subscribers are raised first, while the fields are still active.
        if (this.resultHandlers != null)
        {
            this.resultHandlers();
        }
        this.GetServerBox().Deactivate();
        this.GetFirstItemBox().Deactivate();
        this.GetSecondItemBox().Deactivate();
        this.GetThirdPanel().Deactivate();
        this.GetFourthPanel().Deactivate();
        this.GetDatabaseBar().Deactivate();
        this.GetFooterPanel().Deactivate();
        // Both lists are emptied after notification, so anything that wants later events must
        // subscribe again.
        this.resultHandlers = null;
        this.completedHandlers = null;
    }

    public IEnumerable<string> GetServerNameList()
    {
        return SqlServerDiscovery.GetDataSourceNames();
    }

    public IEnumerable<string> GetDatabaseNameList()
    {
        // Because this is an iterator, the connection is created and opened only when enumeration
        // starts; the finally closes it when the loop ends, when the caller stops early and
        // disposes the enumerator, or when reading a row throws.
        SqlConnection cn = this.GetSqlConnection();
        cn.Open();
        try
        {
            // Reads a schema collection and yields one named column of each row as text.
            var databases = cn.GetSchema(StringLookup.GetString(-1399679726));
            foreach (DataRow database in databases.Rows)
            {
                string databasename = database[StringLookup.GetString(-1399679710)].ToString();
                yield return databasename;
            }
            yield break;
        }
        finally
        {
            cn.Close();
        }
    }

    /// <summary>
    /// Throws ProcessException at the first failing check, in order: server, then user name when
    /// the second boolean is on, then the footer value. Each check fires when HasText returns true;
    /// GetSqlConnection likewise sets the catalog only when HasText is false.
    /// </summary>
    public void Close3()
    {
        if (this.GetServerBox().HasText())
        {
            throw new ProcessException(StringLookup.GetString(-1399679666));
        }

        if (this.GetSecondItemBox().GetValue() &&
            this.GetThirdPanel().HasText())
        {
            throw new ProcessException(StringLookup.GetString(-1399684298));
        }

        if (this.GetFooterPanel().HasText())
        {
            throw new ProcessException(StringLookup.GetString(-1399679636));
        }
    }

    public SqlConnection GetSqlConnection()
    {
        // SqlConnectionStringBuilder quotes values containing separators, so user input cannot
        // break the string's key/value structure.
        SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder();
        sqlBuilder.DataSource = this.GetServerBox().GetValue();
        sqlBuilder.IntegratedSecurity = this.GetFirstItemBox().GetValue();
        // User name and password are added only when the second boolean is on; otherwise the
        // builder leaves both keys out.
        if (this.GetSecondItemBox().GetValue())
        {
            sqlBuilder.UserID = this.GetThirdPanel().GetValue();
            sqlBuilder.Password = this.GetFourthPanel().GetValue();
        }
        sqlBuilder.ConnectTimeout = this.GetDatabaseBar().GetValue();
        // When the catalog is not set here, the login's default database is used on connect.
        if (!this.GetFooterPanel().HasText())
        {
            sqlBuilder.InitialCatalog = this.GetFooterPanel().GetValue();
        }
        return new SqlConnection(sqlBuilder.ToString());
    }

    private void UpdateCredentialState()
    {
        // Both credential fields follow the same boolean, e.g. switching it off disables user name
        // and password together.
        this.GetThirdPanel().SetEnabled(this.GetSecondItemBox().GetValue());
        this.GetFourthPanel().SetEnabled(this.GetSecondItemBox().GetValue());
    }

    private void OnSettingChanged()
    {
        this.UpdateCredentialState();
        // Raised on every field change, after enabled states are updated, so subscribers see them
        // already in sync.
        if (this.completedHandlers != null)
        {
            this.completedHandlers();
        }
    }

    public TextObservable GetServerBox()
    {
        return this.serverBox;
    }

    private void SetServerBox(TextObservable value)
    {
        this.serverBox = value;
    }

    public BoolSetting GetFirstItemBox()
    {
        return this.firstItemBox;
    }

    private void SetFirstItemBox(BoolSetting value)
    {
        this.firstItemBox = value;
    }

    public BoolSetting GetSecondItemBox()
    {
        return this.secondItemBox;
    }

    private void SetSecondItemBox(BoolSetting value)
    {
        this.secondItemBox = value;
    }

    public TextObservable GetThirdPanel()
    {
        return this.thirdPanel;
    }

    private void SetThirdPanel(TextObservable value)
    {
        this.thirdPanel = value;
    }

    public TextObservable GetFourthPanel()
    {
        return this.fourthPanel;
    }

    private void SetFourthPanel(TextObservable value)
    {
        this.fourthPanel = value;
    }

    public IntegerValue GetDatabaseBar()
    {
        return this.databaseBar;
    }

    private void SetDatabaseBar(IntegerValue value)
    {
        this.databaseBar = value;
    }

    public TextObservable GetFooterPanel()
    {
        return this.footerPanel;
    }

    private void SetFooterPanel(TextObservable value)
    {
        this.footerPanel = value;
    }

    /// <summary>
    /// Lock-free subscribe: combine with a snapshot, publish with CompareExchange, and retry if
    /// another thread replaced the delegate in between. The other three add/remove methods use the
    /// same loop.
    /// </summary>
    public void AddResultHandler(CloseHandler2 value)
    {
        CloseHandler2 current = this.resultHandlers;
        CloseHandler2 previous;
        do
        {
            previous = current;
            CloseHandler2 combined = (CloseHandler2)Delegate.Combine(previous, value);
            current = Interlocked.CompareExchange<CloseHandler2>(ref this.resultHandlers, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveResultHandler(CloseHandler2 value)
    {
        CloseHandler2 current = this.resultHandlers;
        CloseHandler2 previous;
        do
        {
            previous = current;
            // Delegate.Remove returns the list unchanged when the handler is not in it, so
            // removing an unknown handler is harmless.
            CloseHandler2 combined = (CloseHandler2)Delegate.Remove(previous, value);
            current = Interlocked.CompareExchange<CloseHandler2>(ref this.resultHandlers, combined, previous);
        }
        while (current != previous);
    }

    public void AddCompletedHandler(CompletedHandler2 value)
    {
        CompletedHandler2 current = this.completedHandlers;
        CompletedHandler2 previous;
        do
        {
            previous = current;
            CompletedHandler2 combined = (CompletedHandler2)Delegate.Combine(previous, value);
            current = Interlocked.CompareExchange<CompletedHandler2>(ref this.completedHandlers, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveCompletedHandler(CompletedHandler2 value)
    {
        CompletedHandler2 current = this.completedHandlers;
        CompletedHandler2 previous;
        do
        {
            previous = current;
            CompletedHandler2 combined = (CompletedHandler2)Delegate.Remove(previous, value);
            current = Interlocked.CompareExchange<CompletedHandler2>(ref this.completedHandlers, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// The per-field handlers ignore the new value and only trigger the shared change path.
    /// </summary>
    private void OnServerBoxChanged(string value)
    {
        this.OnSettingChanged();
    }

    private void OnFirstItemBoxChanged(bool value)
    {
        this.OnSettingChanged();
    }

    private void OnSecondItemBoxChanged(bool value)
    {
        this.OnSettingChanged();
    }

    private void OnThirdPanelChanged(string value)
    {
        this.OnSettingChanged();
    }

    private void OnFourthPanelChanged(string value)
    {
        this.OnSettingChanged();
    }

    private TextObservable serverBox;

    private BoolSetting firstItemBox;

    private BoolSetting secondItemBox;

    private TextObservable thirdPanel;

    private TextObservable fourthPanel;

    private IntegerValue databaseBar;

    private TextObservable footerPanel;

    private CloseHandler2 resultHandlers;

    private CompletedHandler2 completedHandlers;
}
