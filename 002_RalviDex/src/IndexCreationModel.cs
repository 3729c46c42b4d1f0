/*
 * Holds the target path, key, tag list and a flag for a page that builds an insertion descriptor.
 * SetOwner must run before ApplyChanges or GetTitle, because it stores the owner entry those
 * methods read. SetOwner also fills the tags from enabled stores and defaults the path and key
 * from the owner's cluster settings. ApplyChanges picks the store named by the path and builds a
 * BsonDocument from the page state. It then calls CompleteLoad and hands the store and document to
 * InsertAtomicNoSqlDmlInTrigger.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

internal sealed partial class IndexCreationModel : StatefulBase, IPageOptions2, IPageActions
{
    private string[] cc_put;
    private string cc_putSchemaName;
    private string cc_putFieldName;
    private bool cc_hasInternalValueArray;
    private readonly IStorageService cc_putSchemas;
    private readonly IConverterRegistry cc_converters;
    private IDocumentEntry cc_fields;

    public IndexCreationModel(IStorageService storageService, IConverterRegistry converterRegistry)
    {
        if (storageService == null)
        {
            throw new ArgumentNullException(nameof(storageService));
        }

        if (converterRegistry == null)
        {
            throw new ArgumentNullException(nameof(converterRegistry));
        }

        this.cc_putSchemas = storageService;
        this.cc_converters = converterRegistry;
        // Empty path and key keep IsEnabled false until SetOwner supplies defaults.
        SetKey(string.Empty);
        SetPath(string.Empty);
        this.SetTags(new string[0]);
    }

    protected override bool CanRefresh() => true;

    public void SetOwner(IDocumentEntry owner)
    {
        if (owner == null)
        {
            throw new ArgumentNullException(nameof(owner));
        }

        this.cc_fields = owner;

        var collections = new List<string>();

        IEnumerable<IUserStore> sNames = this.cc_putSchemas.Items2();
        foreach (IUserStore name in sNames)
        {
            // Only stores whose IsEnabled returns true contribute their tooltip to the tag list.
            if ( name.IsEnabled() )
            {
                collections.Add( name.GetTooltip() );
            }
        }

        this.SetTags(collections.ToArray());

        IUserStore schema = cc_fields.GetClusterSettings();
        SetPath(schema.GetTooltip());
        SetKey(schema.GetUsers().jyp(cc_fields.GetTooltip(), true));

        NotifyIfReady();
    }

    /// <summary>
    ///     Gets whether both the path and the key are set.
    /// </summary>
    /// <returns><c>true</c> if both are set, <c>false</c> otherwise.</returns>
    public bool IsEnabled() => (GetPath() != string.Empty) && (GetKey() != string.Empty);

    public override void ApplyChanges()
    {
        // Painel DE e PARA estão na mesma collection??
        IUserStore Original = cc_fields.GetClusterSettings();
        IUserStore preInsertPut = Original;
        // A lookup happens only when the path differs from the original store's tooltip. Otherwise
        // the same reference is kept, which the reference comparison below depends on.
        if (GetPath() != Original.GetTooltip())
        {
            preInsertPut = this.cc_putSchemas.FindEntry(GetPath());
        }

        var insertedInfo = new BsonDocument {{eStored.NativeDBID, 1}};
        
        // This branch runs only when the lookup returned a different instance. Here two conditions
        // on the original connection abort with a ScriptException3 before anything is added.
        if (preInsertPut != Original)
        {
            if (Original.GetConnection().xev.fib() == ConnectionMode.NoSql)
            {
                throw new ScriptException3( S.__n5c22ab09b9b6380108f8254c(S.DConvertion));
            }

            if (Original.GetConnection().xev.xed.xfx)
            {
                throw new ScriptException3(This.__mRecordFromExternalEntity);
            }

            var origins = Original.GetDatabaseNames();
            var positions = Original.GetVersionNumbers();

            // Takes the first element of both arrays, so an empty array throws. For names ["db"]
            // and versions [3] the value is "db: 3".
            insertedInfo.Add(eStored.NativePutID, $"{origins[0]}: {positions[0]}");
        }

        insertedInfo.Add(eStored.DestinieDBName, GetTitle());
        insertedInfo.Add(eStored.DestinieSchema, GetKey());

        // The array flag is added only when set. When it is clear the member is absent rather than
        // false.
        if (IsVisible())
        {
            insertedInfo.Add(eStored.NDBValueArray, true);
        }

        if (Original.GetConnection().xev.fie())
        {
            insertedInfo.Add(eStored.NDBObjectId, Original.GetConnection().xev.xef);
            insertedInfo.Add(eStored.NDBTokenID, MongoUtils.Hash(Original.GetConnection().xev.xeg));
        }

        // CompleteLoad runs before the insert, and the insert receives the store chosen by path.
        CompleteLoad();
        InsertAtomicNoSqlDmlInTrigger(preInsertPut, insertedInfo);
    }

    private sealed class CreateIndexWorker
    {
        public IUserStore index;
        public BsonDocument document;
        public string errorMessage;
        public INotifier2 cancelToken;
        public IndexCreationModel owner;

        internal void Run()
        {
            try
            {
                index.__n622f1bf325224acef91a7fb7(this.document);
            }
            catch(Exception ex)
            {
                this.errorMessage = ex.Message;
            }
        }
    }

    public string GetTitle() => cc_fields.GetTooltip();

    public string[] GetTags() => cc_put;

    private void SetTags(string[] value) => cc_put = value;

    public string GetPath() => cc_putSchemaName;

    public void SetPath(string value) => this.cc_putSchemaName = value;

    public string GetKey() => cc_putFieldName;

    public void SetKey(string value) => this.cc_putFieldName = value;

    public bool IsVisible() => cc_hasInternalValueArray ;

    public void SetVisible(bool value) => this.cc_hasInternalValueArray = value;
}
