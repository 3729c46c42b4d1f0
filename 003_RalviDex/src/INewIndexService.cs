internal interface INewIndexService
{
	void NotifyChange(IMongoStore store);

	void AddChangeObserver(FilterHandler3 observer);

	void RemoveChangeObserver(FilterHandler3 observer);
}
