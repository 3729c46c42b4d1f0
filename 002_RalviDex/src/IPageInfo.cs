/// <summary>
/// Reports a page's name, full name, status suffix and whether it is active.
/// </summary>
internal interface IPageInfo
{
	string GetName();

	string GetFullName();

	string GetStatusSuffix();

	bool IsActive();
}
