internal interface IIndexRegistrar
{
	void RegisterIndex(IStorageProvider provider);
}
