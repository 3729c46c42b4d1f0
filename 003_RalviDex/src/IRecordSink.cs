/// <summary>
/// Adds a UserBase record, sets a filter handle, or updates a handle with a user.
/// </summary>
internal interface IRecordSink
{
	void AddRecord(UserBase user);

	void SetRecord(IFilterHandle filter);

	void UpdateRecord(IFilterHandle filter, UserBase user);
}
