/*
 * Holds two values fixed at construction and gives the pair value equality: Equals and GetHashCode
 * compare both members through their types' default equality comparers, which accept nulls.
 * ToString prints both members, showing a null one as nothing.
 */
using System.Collections.Generic;
using System.Diagnostics;

internal sealed class ParameterPair<T, U>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T parameter;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly U properties;

    public T Parameter
    {
        get { return parameter; }
    }

    public U Properties
    {
        get { return properties; }
    }

    [DebuggerHidden]
    public ParameterPair(T parameter, U properties)
    {
        this.parameter = parameter;
        this.properties = properties;
    }

    [DebuggerHidden]
    public override bool Equals(object value)
    {
        ParameterPair<T, U> item = value as ParameterPair<T, U>;
        // The as cast admits only this exact closed generic type, so pairs with other type
        // arguments are never equal.
        return item != null && EqualityComparer<T>.Default.Equals(parameter, item.parameter) && EqualityComparer<U>.Default.Equals(properties, item.properties);
    }

    [DebuggerHidden]
    public override int GetHashCode()
    {
        return (-1386303038 + EqualityComparer<T>.Default.GetHashCode(parameter)) * -1521134295 + EqualityComparer<U>.Default.GetHashCode(properties);
    }

    [DebuggerHidden]
    public override string ToString()
    {
        // Example: Parameter 3 and null Properties give "{ Parameter = 3, Properties =  }", since
        // Concat treats a null entry as empty.
        string[] strArray = new string[] {
            "{ Parameter = ", (parameter != null)?parameter.ToString():null, ", Properties = ", (properties != null)?properties.ToString():null, " }" };
        return string.Concat(strArray);
    }
}
