/*
 * Holds SQL Server connection settings as observable setting objects, validates them and turns
 * them into an SqlConnection. The constructor creates each setting with its default and subscribes
 * a per-setting handler. Every change then goes through OnSettingChanged, which re-syncs whether
 * the user name and password settings are enabled and raises connectionChanged. Refresh checks the
 * values and throws SettingsValidationException, CreateSqlConnection builds a connection string
 * from them, and GetViews opens a connection to list database names. GetTables lists server names
 * through SqlServerDiscovery, and Disconnect only raises detailsChanged.
 */
using System;
using System.Collections.Generic;

public class DatabaseConnector : ISqlDatabase2
{
	[System.Runtime.CompilerServices.SpecialName]
	public ColorBrush GetSqlParameters()
	{
		return server;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void SetServer(ColorBrush value)
	{
		server = value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public BoolSetting GetIndexes()
	{
		return integratedSecurity;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void SetIntegratedSecurity(BoolSetting value)
	{
		integratedSecurity = value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public BoolSetting GetKeys()
	{
		return sqlAuthentication;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void SetSqlAuthentication(BoolSetting value)
	{
		sqlAuthentication = value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public ColorBrush GetConstraints()
	{
		return userName;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void SetUserName(ColorBrush value)
	{
		userName = value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public ColorBrush GetTriggers()
	{
		return password;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void SetPassword(ColorBrush value)
	{
		password = value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public IntValue GetProcedureResult()
	{
		return connectTimeout;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void SetConnectTimeout(IntValue value)
	{
		connectTimeout = value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public ColorBrush GetStoredRoutines()
	{
		return database;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void SetDatabase(ColorBrush value)
	{
		database = value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void AddExecutedHandler(DetailsChangedHandler handler)
	{
		DetailsChangedHandler delegate6;
		DetailsChangedHandler delegate7 = this.detailsChanged;
		do
		{
			delegate6 = delegate7;
			DetailsChangedHandler value = (DetailsChangedHandler)Delegate.Combine(delegate6, handler);
			delegate7 = System.Threading.Interlocked.CompareExchange(ref this.detailsChanged, value, delegate6);
		}
		while (delegate7 != (object)delegate6);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void RemoveExecutedHandler(DetailsChangedHandler handler)
	{
		DetailsChangedHandler delegate6;
		DetailsChangedHandler delegate7 = this.detailsChanged;
		do
		{
			delegate6 = delegate7;
			DetailsChangedHandler value = (DetailsChangedHandler)Delegate.Remove(delegate6, handler);
			delegate7 = System.Threading.Interlocked.CompareExchange(ref this.detailsChanged, value, delegate6);
		}
		while (delegate7 != (object)delegate6);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void AddFailedHandler(SqlConnectionChangedHandler handler)
	{
		SqlConnectionChangedHandler delegate8;
		SqlConnectionChangedHandler delegate9 = this.connectionChanged;
		do
		{
			delegate8 = delegate9;
			SqlConnectionChangedHandler value = (SqlConnectionChangedHandler)Delegate.Combine(delegate8, handler);
			delegate9 = System.Threading.Interlocked.CompareExchange(ref this.connectionChanged, value, delegate8);
		}
		while (delegate9 != (object)delegate8);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void RemoveFailedHandler(SqlConnectionChangedHandler handler)
	{
		SqlConnectionChangedHandler delegate8;
		SqlConnectionChangedHandler delegate9 = this.connectionChanged;
		do
		{
			delegate8 = delegate9;
			SqlConnectionChangedHandler value = (SqlConnectionChangedHandler)Delegate.Remove(delegate8, handler);
			delegate9 = System.Threading.Interlocked.CompareExchange(ref this.connectionChanged, value, delegate8);
		}
		while (delegate9 != (object)delegate8);
	}

	/// <summary>
	/// Each per-setting handler ignores the new value and routes to OnSettingChanged, so a change
	/// to any setting has the same effect.
	/// </summary>
	private void OnServerChanged(string value)
	{
		this.OnSettingChanged();
	}

	private void OnIntegratedSecurityChanged(bool value)
	{
		this.OnSettingChanged();
	}

	private void OnSqlAuthenticationChanged(bool value)
	{
		this.OnSettingChanged();
	}

	private void OnUserNameChanged(string value)
	{
		this.OnSettingChanged();
	}

	private void OnPasswordChanged(string value)
	{
		this.OnSettingChanged();
	}

	private void OnConnectTimeoutChanged(int value)
	{
		this.OnSettingChanged();
	}

	private void OnDatabaseChanged(string value)
	{
		this.OnSettingChanged();
	}

	private ColorBrush server;
	private BoolSetting integratedSecurity;
	private BoolSetting sqlAuthentication;
	private ColorBrush userName;
	private ColorBrush password;
	private IntValue connectTimeout;
	private ColorBrush database;
	private DetailsChangedHandler detailsChanged;
	private SqlConnectionChangedHandler connectionChanged;

	public DatabaseConnector()
	{
		// Each setting is assigned before it is subscribed, because the getter on the next line
		// returns the field just set. Integrated security starts true and the connect timeout
		// starts at 15.
		this.SetServer(new ColorBrush());
		this.GetSqlParameters().SubscribeValueChanged(new ValueChangedHandler<string>(this.OnServerChanged));
		this.SetIntegratedSecurity(new BoolSetting(true));
		this.GetIndexes().SubscribeValueChanged(new ValueChangedHandler<bool>(this.OnIntegratedSecurityChanged));
		this.SetSqlAuthentication(new BoolSetting());
		this.GetKeys().SubscribeValueChanged(new ValueChangedHandler<bool>(this.OnSqlAuthenticationChanged));
		this.SetUserName(new ColorBrush());
		this.GetConstraints().SubscribeValueChanged(new ValueChangedHandler<string>(this.OnUserNameChanged));
		this.SetPassword(new ColorBrush());
		this.GetTriggers().SubscribeValueChanged(new ValueChangedHandler<string>(this.OnPasswordChanged));
		this.SetConnectTimeout(new IntValue(15));
		this.GetProcedureResult().SubscribeValueChanged(new ValueChangedHandler<int>(this.OnConnectTimeoutChanged));
		this.SetDatabase(new ColorBrush());
		this.GetStoredRoutines().SubscribeValueChanged(new ValueChangedHandler<string>(this.OnDatabaseChanged));
		// Runs last so the user name and password start enabled or disabled to match the SQL
		// authentication flag, since no change event fires during construction.
		this.UpdateCredentialState();
	}

	public void Disconnect()
	{
		// Raises detailsChanged with no arguments and does nothing else; with no subscribers the
		// call has no effect.
		if (this.detailsChanged != null)
		{
			this.detailsChanged();
		}
	}

	public IEnumerable<string> GetTables()
	{
		return SqlServerDiscovery.GetDataSourceNames();
	}

	/// <summary>
	/// Because this is an iterator, the connection is created and opened only when enumeration
	/// starts. It is disposed when the loop ends or when the caller disposes the enumerator early,
	/// and each row's database_name column from the Databases schema is yielded.
	/// </summary>
	public IEnumerable<string> GetViews()
	{
		using (System.Data.SqlClient.SqlConnection sqlConnection = this.CreateSqlConnection())
		{
			sqlConnection.Open();
			System.Data.DataTable schema = sqlConnection.GetSchema("Databases");
			foreach (System.Data.DataRow row in schema.Rows)
			{
				yield return row["database_name"].ToString();
			}
			yield break;
		}
	}

	public void Refresh()
	{
		// Checks run in a fixed order: server, then user name only while SQL authentication is on,
		// then database. The first empty one throws; nothing else is changed.
		if (this.GetSqlParameters().IsValueEmpty())
		{
			throw new SettingsValidationException("Server cannot be empty.");
		}
		if (this.GetKeys().Get() && this.GetConstraints().IsValueEmpty())
		{
			throw new SettingsValidationException("User name cannot be empty.");
		}
		if (this.GetStoredRoutines().IsValueEmpty())
		{
			throw new SettingsValidationException("Database cannot be empty.");
		}
	}

	public System.Data.SqlClient.SqlConnection CreateSqlConnection()
	{
		// Returns an unopened connection that the caller must dispose. With SQL authentication
		// off, no user ID or password goes into the string even if values are stored. With an
		// empty database no initial catalog is set.
		System.Data.SqlClient.SqlConnectionStringBuilder sqlConnectionStringBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();
		sqlConnectionStringBuilder.DataSource = this.GetSqlParameters().Get();
		sqlConnectionStringBuilder.IntegratedSecurity = this.GetIndexes().Get();
		if (this.GetKeys().Get())
		{
			sqlConnectionStringBuilder.UserID = this.GetConstraints().Get();
			sqlConnectionStringBuilder.Password = this.GetTriggers().Get();
		}
		sqlConnectionStringBuilder.ConnectTimeout = this.GetProcedureResult().Get();
		if (!this.GetStoredRoutines().IsValueEmpty())
		{
			sqlConnectionStringBuilder.InitialCatalog = this.GetStoredRoutines().Get();
		}
		return new System.Data.SqlClient.SqlConnection(sqlConnectionStringBuilder.ToString());
	}

	private void UpdateCredentialState()
	{
		// The user name and password settings are enabled only while SQL authentication is on;
		// integrated security does not affect them.
		this.GetConstraints().SetEnabledState(this.GetKeys().Get());
		this.GetTriggers().SetEnabledState(this.GetKeys().Get());
	}

	private void OnSettingChanged()
	{
		// Credential enablement is refreshed before connectionChanged is raised, so subscribers
		// see enabled states that already match the new values.
		this.UpdateCredentialState();
		if (this.connectionChanged != null)
		{
			this.connectionChanged();
		}
	}
}
