/// <summary>
/// Declares Add taking a ServerFunction, Delete taking an IEntityBinding, and Update taking both,
/// binding first.
/// </summary>
internal interface IEntityLinker
{
	void Add(ServerFunction function);

	void Delete(IEntityBinding binding);

	void Update(IEntityBinding binding, ServerFunction function);
}
