internal interface IEntityVisitor
{
	void Visit(IEntityCriteria criteria);
}
