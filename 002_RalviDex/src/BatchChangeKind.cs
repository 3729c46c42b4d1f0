/// <summary>
/// What changed in a document batch: its documents were loaded, or it was released. (The 003
/// ResultKind of the same former name is a lookup result, a different thing.)
/// </summary>
internal enum BatchChangeKind
{
	Loaded,
	Released,
}
