using System;

internal sealed class SourceHolder : IObjectIdExporter
{
    private readonly IConverterRegistry registry;

    public SourceHolder(IConverterRegistry registry)
    {
        if (registry == null) 
            throw new ArgumentNullException(StringLookup.GetString(-1399413001));
        this.registry = registry;
    }

    /// <summary>
    /// Asks for the ids through the dialog on the named collection; they are read once it closes.
    /// </summary>
    public void Export(IDocumentEntry entry, string name, out System.Collections.Generic.IEnumerable<MongoDB.Bson.BsonObjectId> ids)
    {
        IImportJob job = ((IHandlePair<IImportJob, IPageQueryBase>)registry.Resolve<IViewPresenter>()).GetFirst();
        job.AddField(entry, name);
        ids = job.GetObjectIds();
    }
}
