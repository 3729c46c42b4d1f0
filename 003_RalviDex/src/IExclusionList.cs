/// <summary>
/// Accessible element that accepts a sequence of strings through Exclude.
/// </summary>
internal interface IExclusionList : IAccessible
{
	void Exclude(System.Collections.Generic.IEnumerable<string> items);
}
