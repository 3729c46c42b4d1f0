/*
 * Styled control with form settings that is given both a server and a repository. It lists
 * database names and exposes a query executor, four explain toggles and three row values. Its
 * events are subscribed through Add/Remove method pairs rather than C# event syntax, so each Add
 * has a matching Remove taking the same handler type.
 */
using System.Collections.Generic;

internal interface IDataRow : IStyledControl, IFormSettings
{
	void UseConnection(IServer server);

	void UseServer(IMongoRepository repository);

	IEnumerable<string> EnumerateDatabaseNames();

	IQueryExecutor QueryExecutor
	{
		get;
	}

	IToggleControl ExplainCommand
	{
		get;
	}

	IToggleControl ExplainQueryPlannerCommand
	{
		get;
	}

	IToggleControl ExplainExecutionStatsCommand
	{
		get;
	}

	IToggleControl ExplainAllPlansCommand
	{
		get;
	}

	BooleanValue HeaderRow
	{
		get;
	}

	StringValue FooterRow
	{
		get;
	}

	BooleanValue DetailRow
	{
		get;
	}

	void AddRowCountChanged(RowCountHandler handler);

	void RemoveRowCountChanged(RowCountHandler handler);

	void AddResultsFetched(ResultsFetchedHandler handler);

	void RemoveResultsFetched(ResultsFetchedHandler handler);

	void AddShellReady(ShellReadyHandler handler);

	void RemoveShellReady(ShellReadyHandler handler);

	void AddOutputReceived(OutputReceivedHandler handler);

	void RemoveOutputReceived(OutputReceivedHandler handler);

	void AddOutputDetail(OutputDetailHandler handler);

	void RemoveOutputDetail(OutputDetailHandler handler);
}
