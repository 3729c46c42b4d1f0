/*
 * A styled control bound to an IServer that exposes query text, column names and BSON documents,
 * along with state checks and three events for text edits, saves and loads.
 */
using MongoDB.Bson;

internal interface IServerView2 : IStyledControl
{
    void Bind(IServer server);

    void Reset();

    bool IsEmpty();

    void Refresh();

    bool IsActive();

    void Start();

    bool IsRunning();

    string[] Columns { get; }

    BsonDocument[] Documents { get; }

    string Query { get; set; }

    bool IsConnected { get; }

    string ConnectionString { get; }

    event ClickHandler TextEdited;

    event ClickHandler TextSaved;

    event ClickHandler TextLoaded;
}
