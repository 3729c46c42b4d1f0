/*
 * Declares a widget for editing a MongoDB connection, with editors for host, database, user,
 * password and options, a security combo, and connect, disconnect and validate operations.
 */
using MongoDB.Bson;

public interface IConnectionEditor : IWidget
{
	void Connect();

	void Disconnect();

	void Validate();

	/// <summary>
	/// Extra settings go in as a BsonDocument alongside the host, port and credentials.
	/// </summary>
	void ConfigureConnection(string host, string database, string user, string password, int port, BsonDocument options);

	void SelectDatabase(string name);

	ITextEdit Host { get; }

	ITextEdit Database { get; }

	ITextEdit User { get; }

	ITextEdit Password { get; }

	ITextEdit Options { get; }

	IComboEdit Security { get; }

	string ConnectionName { get; set; }

	event ActionRequestedHandler Connected;
}
