using System;
using System.Reflection;

/// <summary>
/// Property access by reflection, public or not, instance or static.
/// </summary>
internal class PropertyAccessor : IPropertyAccessor
{
	private readonly PropertyInfo property;

	public PropertyAccessor(Type type, string propertyName)
	{
		if (type == null)
		{
			throw new ArgumentNullException("type");
		}
		if (propertyName == null)
		{
			throw new ArgumentNullException("propertyName");
		}
		this.property = type.GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
		if (this.property == null)
		{
			throw new ArgumentException(string.Format("Type {0} has no property {1}.", type.FullName, propertyName), "propertyName");
		}
	}

	public object GetValue(object target)
	{
		return this.property.GetValue(target, null);
	}

	public void SetValue(object target, object value)
	{
		this.property.SetValue(target, value, null);
	}
}
