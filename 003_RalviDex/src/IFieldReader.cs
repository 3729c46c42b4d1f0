internal interface IFieldReader
{
	void ReadField(IFilterHandle filter);
}
