/*
 * Class-only attribute that carries an integer priority, set once by the constructor and read back
 * through GetPriority.
 */
using System;

[AttributeUsage(AttributeTargets.Class)]
internal sealed class PriorityAttribute : Attribute
{
    private int id;
    public PriorityAttribute(int id)
    {
        SetPriority(id);
    }

    public int GetPriority()
    {
        return id;
    }

    private void SetPriority(int id)
    {
        this.id = id;
    }
}
