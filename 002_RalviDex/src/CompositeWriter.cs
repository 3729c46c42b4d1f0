/*
 * Holds two RecentList instances beside the base state and passes each save and load on to them
 * with the same store and count: base first, then the first list, then the second.
 */
using System.Reflection;

#nullable disable

[Priority(1)]
internal sealed class CompositeWriter : StatefulBase2
{
    private readonly RecentList firstWriter;
    private readonly RecentList secondWriter;

    public CompositeWriter()
    {
        // Both lists get the name of the running method from GetCurrentMethod, which here is the
        // constructor, ".ctor", so they share one name.
        firstWriter = new RecentList(MethodBase.GetCurrentMethod()!.Name);
        secondWriter = new RecentList(MethodBase.GetCurrentMethod()!.Name);
    }

    public override void SaveTo(ISettingsWriter formLanguage)
    {
        base.SaveTo(formLanguage);
        FirstWriter().SaveTo(formLanguage);
        SecondWriter().SaveTo(formLanguage);
    }

    public override void LoadFrom(ISettingsStore xSplitter, int resultCount)
    {
        base.LoadFrom(xSplitter, resultCount);
        FirstWriter().LoadFrom(xSplitter, resultCount);
        SecondWriter().LoadFrom(xSplitter, resultCount);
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
