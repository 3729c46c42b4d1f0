internal interface IReferenceResolver
{
	void ResolveReference(IServer entity);

	void ResolveEntity(IMongoRepository session);
}
