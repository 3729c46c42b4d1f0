using System.Reflection;

#nullable disable

/// <summary>
/// Fans each write out to two recent lists after the base class has handled it.
/// </summary>
[Priority(1)]
internal sealed class CompositeWriter : StatefulBase2
{
    private readonly RecentList firstWriter;
    private readonly RecentList secondWriter;

    public CompositeWriter()
    {
        // Both lists receive the name of the current method, here the constructor, so they carry
        // the same name.
        firstWriter = new RecentList(MethodBase.GetCurrentMethod()!.Name);
        secondWriter = new RecentList(MethodBase.GetCurrentMethod()!.Name);
    }

    public override void WriteRowSource(IParameterSetter formLanguage)
    {
        // The base writes first, then both lists receive the same arguments in a fixed order.
        base.WriteRowSource(formLanguage);
        FirstWriter().WriteRowSource(formLanguage);
        SecondWriter().WriteRowSource(formLanguage);
    }

    public override void WriteRowSpan(IConfigReader2 xSplitter, int resultCount)
    {
        base.WriteRowSpan(xSplitter, resultCount);
        FirstWriter().WriteRowSpan(xSplitter, resultCount);
        SecondWriter().WriteRowSpan(xSplitter, resultCount);
    }

    public RecentList FirstWriter()
    {
        return firstWriter;
    }

    public RecentList SecondWriter()
    {
        return secondWriter;
    }
}
