/*
 * Supplies the base resolver with a PropertyAccessor for the resolved type, which is named alone
 * or together with an assembly.
 */
using System;

internal class PropertyAccessorFactory : TypeResolverBase
{
    public PropertyAccessorFactory(string typeName) : base(typeName)
    {
    }

    public PropertyAccessorFactory(string typeName, string assemblyName) : base(typeName, assemblyName)
    {
    }

    protected override IPropertyAccessor CreateAccessor(Type type, string propertyName)
    {
        // Each call builds a new accessor; this override keeps no cache.
        return new PropertyAccessor(type, propertyName);
    }
}
