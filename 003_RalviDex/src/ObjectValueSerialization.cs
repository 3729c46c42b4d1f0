using System;
using System.Runtime.CompilerServices;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

/// <summary>
/// The LINQ query window turns results of the query's own classes into documents through the
/// Object serializer (DynamicLinqRunner.CollectResult), as the driver it was written for allowed for
/// any type. Driver 2.30 allows only framework types unless an Object serializer that allows more is
/// registered before the driver first takes its own, which its monitor thread does as soon as a
/// client reaches a server; so it is registered as the program's module loads.
/// </summary>
internal static class ObjectValueSerialization
{
	[ModuleInitializer]
	internal static void AllowAnyType()
	{
		try { BsonSerializer.TryRegisterSerializer(new MongoDB.Bson.Serialization.Serializers.ObjectSerializer(type => true)); }
		catch (BsonSerializationException) { }
	}
}

namespace System.Runtime.CompilerServices
{
	// Not in net48's framework; the compiler finds it by name.
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	internal sealed class ModuleInitializerAttribute : Attribute { }
}
