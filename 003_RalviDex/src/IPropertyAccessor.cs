/// <summary>
/// Reads and writes one property of the objects it is given (null target for a static property).
/// </summary>
internal interface IPropertyAccessor
{
	object GetValue(object target);

	void SetValue(object target, object value);
}
