using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal static class MongoClientPing
{
	/// <summary>Pings the server inside a session and hands the session to the caller.</summary>
	public static void TestConnection(this MongoClient client, Action<IClientSessionHandle> onConnected)
	{
		using (IClientSessionHandle session = client.StartSession())
		{
			client.GetDatabase("admin").RunCommand<BsonDocument>(session, new BsonDocument("ping", 1));
			onConnected?.Invoke(session);
		}
	}
}
