using System;

/// <summary>
/// Resolves a type by name, optionally from a named assembly, and hands out accessors to its
/// properties; subclasses choose the accessor.
/// </summary>
internal abstract class TypeResolverBase
{
	private readonly string typeName;

	private readonly string assemblyName;

	protected TypeResolverBase(string typeName) : this(typeName, null)
	{
	}

	protected TypeResolverBase(string typeName, string assemblyName)
	{
		if (typeName == null)
		{
			throw new ArgumentNullException("typeName");
		}
		this.typeName = typeName;
		this.assemblyName = assemblyName;
	}

	/// <summary>
	/// Throws TypeLoadException when the type cannot be found.
	/// </summary>
	public Type ResolveType()
	{
		string name = string.IsNullOrEmpty(this.assemblyName) ? this.typeName : this.typeName + ", " + this.assemblyName;
		return Type.GetType(name, true);
	}

	public IPropertyAccessor GetAccessor(string propertyName)
	{
		return this.CreateAccessor(this.ResolveType(), propertyName);
	}

	protected abstract IPropertyAccessor CreateAccessor(Type type, string propertyName);
}
