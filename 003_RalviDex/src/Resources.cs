/*
 * Gives static access to a ResourceManager for the "Class1000" resources in this assembly, created
 * on the first read of ResourceManagerist and reused after, plus a settable Culture that holds
 * null until assigned.
 */
using System.Globalization;
using System.Resources;

[global::System.Diagnostics.DebuggerNonUserCode]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]

internal class Resources
{
    private static ResourceManager resourceManagerist;
    private static CultureInfo cultureInfo;

    internal Resources()
    {
    }

    internal static ResourceManager ResourceManagerist
    {
        get
        {
            // Built lazily, so the manager exists only once resources are first asked for.
            if (object.ReferenceEquals(resourceManagerist, null))
            {
                ResourceManager temp0 = new global::System.Resources.ResourceManager("Class1000", typeof(Resources).Assembly);
                resourceManagerist = temp0;
            }
            return resourceManagerist;
        }
    }

    internal static global::System.Globalization.CultureInfo Culture
    {
        get
        {
            return cultureInfo;
        }
        set
        {
            cultureInfo = value;
        }
    }
}
