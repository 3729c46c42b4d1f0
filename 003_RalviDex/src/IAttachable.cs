/// <summary>
/// Extends IColorSource with Attach, which takes an IBatchEntry, plus source and target documents,
/// a title, and add/remove pairs for step-changed and detached handlers.
/// </summary>
internal interface IAttachable : IColorSource
{
	void Attach(IBatchEntry entry);

	IDocument Source();

	IDocument Target();

	string Title();

	void AddTitled(StepChangedHandler handler);

	void RemoveTitled(StepChangedHandler handler);

	void AddDetached(DetachedHandler handler);

	void RemoveDetached(DetachedHandler handler);
}
