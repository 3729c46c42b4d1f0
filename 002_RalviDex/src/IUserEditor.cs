/*
 * Edits MongoDB users. Several reads come in sync and Task-returning forms, and user names also
 * have a callback form through NamesHandler. Other members insert, update and remove
 * BsonDocuments, set fields and flags, and count matches by property, value or document. The
 * counts return long.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using SolbeDex.MongoDB.Common;
using System.Collections.Generic;
using System.Threading.Tasks;

#nullable enable

internal interface IUserEditor : INodeBase, IPageEntryProvider {
    void Reset();
    CollectionOptions3 GetUserInfo();
    /// <summary>
    /// Faults are carried in the returned Task, so it must be awaited or observed.
    /// </summary>
    Task SaveAsync();

    IMongoCollection<BsonDocument> GetCollection();

    NamedItemCollection2<IDatabaseAware> GetUsers();

    Task<NamedItemCollection2<IDatabaseAware>> GetUsersAsync();

    void SetUserName( string name );
    IDatabaseAware LoadUser( QueryState condition );
    Task<IDatabaseAware> LoadUserAsync( QueryState condition );
    void SetPassword( string password );

    BsonDocument GetUserDocument( bool freeScreening, bool scale );
    BsonDocument GetUserDocumentBasic( bool freeScreening );
    /// <summary>
    /// Unlike the synchronous getters, this result is nullable under #nullable enable, so callers
    /// must handle null.
    /// </summary>
    Task<BsonDocument?> GetUserDocumentAsync();
    IEnumerable<string> GetUserNames( bool addNonCount );
    Task<IEnumerable<string>> GetUserNamesAsync( bool addNonCount );
    /// <summary>
    /// Delivers the names to the handler instead of returning them.
    /// </summary>
    void GetUserNamesWithHandler( bool addNonCount, NamesHandler handler );
    void InsertUserDocument( BsonDocument doc );
    void UpdateDocument( BsonDocument doc );
    void RemoveKeyDocument( BsonValue value );
    /// <summary>
    /// Returns a BsonDocument rather than void after setting the field.
    /// </summary>
    BsonDocument SetUserField( BsonDocument documentFilter, string property, BsonValue value );
    long CountByValue( string property, BsonValue value );
    long CountByDocument( string property, BsonValue value, BsonDocument doc );
    /// <summary>
    /// The delete flag sits on the same member that sets the flag.
    /// </summary>
    void SetUserFlag( BsonDocument doc, string property, bool delete );
    long CountByName( string property );
    long CountByNameAndDocument( string property, BsonDocument doc );
    string GetUserName();
    CollectionOptions3 GetConnection();
}
