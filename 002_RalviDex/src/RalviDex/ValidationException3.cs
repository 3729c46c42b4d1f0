/*
 * Exception whose message comes from formatting a fixed template with the given name.
 */
using System;
namespace RalviDex;
internal sealed class ValidationException3 : Exception
{
    internal ValidationException3(string name)
        : base(string.Format("var_CouldNotOpenRelation", name))
    {
    }
}
