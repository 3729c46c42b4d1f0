using System.Collections.Generic;

/// <summary>
/// Builds on ITimedOperation, so implementers also supply BeginRun, AppendOutput, ShowRunDuration and EndRun.
/// </summary>
public interface IRefreshableView : ITimedOperation, IWidget
{
	void AddItems(IEnumerable<string> items);

	void RemoveItems(IEnumerable<string> items);
	
	IComboEdit Filters { get; }
	
	ICheckBinding Entries { get; }
	
	ICheckBinding Rows { get; }
	
	ICheckBinding Columns { get; }
	
	IComboEdit Markers { get; }
	
	ICheckBinding Labels { get; }
	
	ICheckBinding Groups { get; }
	
	IComboEdit Badges { get; }
	
	INumericBinding Progress { get; }

	event RefreshedHandler Refreshed;

	event LoadedHandler Loaded;
}
