using System.Collections.Generic;

/// <summary>
/// The mongodump window as ServerWindowPresenter drives it: output folder, database path and
/// archive boxes, five option checks, the parallel-collections number, and the collection lists
/// with their add and remove events.
/// </summary>
internal interface IServerView : ITimedOperation, IWidget
{
	ITaggable MainBox();

	ITaggable SecondBox();

	ITaggable ThirdBox();

	ICheckBinding FlagCheck1();

	ICheckBinding FlagCheck2();

	ICheckBinding FlagCheck3();

	ICheckBinding FlagCheck4();

	ICheckBinding FlagCheck5();

	INumericBinding NumberBox();

	void ShowTitleText(IEnumerable<string> items);

	void ShowStatusText(IEnumerable<string> items);

	void AddTitleChanged(RefreshedHandler handler);

	void RemoveTitleChanged(RefreshedHandler handler);

	void AddStatusChanged(LoadedHandler handler);

	void RemoveStatusChanged(LoadedHandler handler);
}
