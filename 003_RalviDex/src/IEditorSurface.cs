/// <summary>
/// Extends IColorSource with a host setter that takes an IServer, a label getter, and add/remove
/// pairs for closing and opening handlers.
/// </summary>
internal interface IEditorSurface : IColorSource
{
	void SetHost(IServer entity);

	string GetLabel();

	void AddClosing(NameReadHandler handler);

	void RemoveClosing(NameReadHandler handler);

	void AddOpening(NameWriteHandler handler);

	void RemoveOpening(NameWriteHandler handler);
}
