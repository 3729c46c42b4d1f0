using System.Collections.Generic;
using MongoDB.Bson;

/// <summary>
/// Holds the state of a query page.
/// </summary>
internal sealed class QueryState
{
	/// <summary>
	/// Every collection and helper object is created here, so none of them is null after
	/// construction; Skip and the flag properties keep their default values.
	/// </summary>
	internal QueryState()
	{
		QueryText = string.Empty;
		Fields = new List<BsonFieldView>();
		IndexKind = default;
		Cursor = new CursorState();
		Timeout = new TimeoutSetting();
		Extrema = new ExtremaTracker();
		Priority = new PriorityHolder();
		ResultDocument = new BsonDocument();
		IsPaged = false;
		Limit = 0;
	}

	internal string QueryText { get; set; }

	internal bool IsExecuting { get; set; }

	internal bool IsModified { get; set; }

	internal bool IsBusy { get; set; }

	internal int Skip { get; set; }

	internal bool IsLimited { get; set; }

	internal bool IsPaged { get; set; }

	internal int Limit { get; set; }

	/// <summary>
	/// This compares the query text exactly with a fixed string, so any change in whitespace or
	/// case makes it false.
	/// </summary>
	internal bool IsPresetQuery => QueryText == StringLookup.GetString(-1399454916);

	internal IndexKind IndexKind { get; set; }

	/// <summary>
	/// Fields, Cursor, Timeout, Extrema and Priority have private setters, so callers can change
	/// their contents but cannot replace them.
	/// </summary>
	internal IList<BsonFieldView> Fields { get; private set; }

	internal CursorState Cursor { get; private set; }

	internal TimeoutSetting Timeout { get; private set; }

	internal ExtremaTracker Extrema { get; private set; }

	internal PriorityHolder Priority { get; private set; }

	internal BsonDocument ResultDocument { get; set; }
}
