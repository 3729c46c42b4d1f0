internal interface IIndexPresenter
{
	void NotifyEntityChanged(IMongoStore collectionStore, string name);

	void AddChangeHandler(FilterHandler3 handler);

	void RemoveChangeHandler(FilterHandler3 handler);
}
