/*
 * Converts ServerType values to and from the fixed strings used to store the server mode, and
 * lists those strings. ToConfigString and ParseServerMode are inverses over the four modes, and
 * MongoSrv is stored as "MongoSrvSeed". An unknown value or string, including null, throws
 * ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;

internal static class ServerModeConverter
{
	internal static string ToConfigString(ServerType serverType)
	{
		return serverType switch
		{
			ServerType.StandaloneHost => "StandaloneHost", 
			ServerType.ReplicaSet => "ReplicaSet", 
			ServerType.ShardRouter => "ShardRouter", 
			ServerType.MongoSrv => "MongoSrvSeed", 
			_ => throw new ArgumentOutOfRangeException("serverType", serverType, null), 
		};
	}

	internal static ServerType ParseServerMode(string input)
	{
		return input switch
		{
			"StandaloneHost" => ServerType.StandaloneHost, 
			"ReplicaSet" => ServerType.ReplicaSet, 
			"ShardRouter" => ServerType.ShardRouter, 
			"MongoSrvSeed" => ServerType.MongoSrv, 
			_ => throw new ArgumentOutOfRangeException("input", input, null), 
		};
	}

	/// <summary>
	/// Yields the four strings ParseServerMode accepts, in the same order as its cases, and is
	/// evaluated fresh on each enumeration.
	/// </summary>
	internal static IEnumerable<string> GetServerModeNames()
	{
		yield return "StandaloneHost";
		yield return "ReplicaSet";
		yield return "ShardRouter";
		yield return "MongoSrvSeed";
	}
}
