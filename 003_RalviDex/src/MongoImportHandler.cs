using System;
using System.Data;
using System.Drawing;

internal class MongoImportHandler : IDataAccess
{
    readonly IWorkspace workspace;

    IMongoRepository repository;
    IDatabaseEngine dbEngine;

    public MongoImportHandler(IWorkspace workareaModel)
    {
        if (workareaModel == null) throw new ArgumentNullException("workareaModel");

        workspace = workareaModel;
    }

    /// <summary>
    /// Setup which database server
    /// </summary>
    public void Attach(IItem database)
    {
        if (database == null) throw new ArgumentNullException("database");

        repository = (IMongoRepository)database;
        dbEngine = repository.Server.GetDatabase(repository.Title);
    }

    /// <summary>
    /// Escape the collection name
    /// </summary>
    public string GetSafeName(string name)
    {
        return TextHelpers.ToIdentifier(name);
    }

    public bool CollectionExists(string name)
    {
        return dbEngine.CollectionExists(name);
    }

    public void DropCollection(string name)
    {
        dbEngine.DropCollection(name);
    }

    public IDataResultSet CreateTableWriter(string destTableName, DataTable tableSchema)
    {
        CollectionInfo collectionInfo = new CollectionInfo(destTableName);
        CollectionCommands commands = new CollectionCommands(dbEngine);
        commands.CreateCollection(collectionInfo);

        return new MongoBulkWriter(repository.Server.GetDatabase(repository.Title), destTableName, tableSchema);
    }

    public void SaveCollection(IDataResultSet resultSet)
    {
        MongoBulkWriter writer = (MongoBulkWriter)resultSet;
        IMongoStore store = repository.Collections.FindByName(writer.DestTableName());

        if (store == null)
        {
            workspace.OpenCollection(repository, writer.DestTableName());
        }
        else
        {
            workspace.ApplyChange(new ItemSetting(store, ItemMode.const_2));
        }
    }

    #region GU Only Properties

    /// <summary>
    /// Get the DB color
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public Color? CollectionColor()
    {
        return repository?.Server?.Properties?.TagColor;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string Label()
    {
        return workspace.GetOptions().GetInitialFolders().GetCacheFolder();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void CollectionTitle(string value)
    {
        workspace.GetOptions().GetInitialFolders().SetCacheFolder(value);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string CollectionNotes()
    {
        return workspace.GetOptions().GetInitialFolders().GetConfigFolder();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void CollectionNotes(string value)
    {
        workspace.GetOptions().GetInitialFolders().SetConfigFolder(value);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string ItemKind()
    {
        return @"collection";
    }

    #endregion
}
