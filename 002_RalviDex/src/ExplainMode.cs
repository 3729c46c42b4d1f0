/// <summary>Verbosity of an explain run from the query console.</summary>
internal enum ExplainMode
{
	QueryPlanner,
	ExecutionStats,
	AllPlansExecution
}
