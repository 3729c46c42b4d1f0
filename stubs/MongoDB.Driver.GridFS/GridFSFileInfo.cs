// Stand-in for the MongoDB.Driver.GridFS package, written from the callers, on MongoDB.Driver 2.30.0.
// A "<bucket>.files" document with typed properties; the serializer maps them to the stored
// field names so filters and sorts built from the properties render correctly.
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Serializers;

namespace MongoDB.Driver.GridFS
{
	[BsonSerializer(typeof(GridFSFileInfoSerializer))]
	public sealed class GridFSFileInfo
	{
		public GridFSFileInfo(BsonDocument backingDocument)
		{
			BackingDocument = backingDocument ?? throw new ArgumentNullException(nameof(backingDocument));
		}

		public BsonDocument BackingDocument { get; }

		public ObjectId Id => IdAsBsonValue.AsObjectId;

		public BsonValue IdAsBsonValue => BackingDocument["_id"];

		public string Filename => GetString("filename");

		public long Length => BackingDocument["length"].ToInt64();

		public int ChunkSizeBytes => BackingDocument["chunkSize"].ToInt32();

		public DateTime UploadDateTime => BackingDocument["uploadDate"].ToUniversalTime();

		public BsonDocument Metadata => BackingDocument.GetValue("metadata", BsonNull.Value) as BsonDocument;

		public string ContentType => GetString("contentType");

		public string MD5 => GetString("md5");

		private string GetString(string name)
		{
			BsonValue value = BackingDocument.GetValue(name, BsonNull.Value);
			return value.IsBsonNull ? null : value.AsString;
		}
	}

	public sealed class GridFSFileInfoSerializer : SerializerBase<GridFSFileInfo>, IBsonDocumentSerializer
	{
		public static readonly GridFSFileInfoSerializer Instance = new GridFSFileInfoSerializer();

		private static readonly Dictionary<string, BsonSerializationInfo> members = new Dictionary<string, BsonSerializationInfo>
		{
			{ "Id", new BsonSerializationInfo("_id", ObjectIdSerializer.Instance, typeof(ObjectId)) },
			{ "IdAsBsonValue", new BsonSerializationInfo("_id", BsonValueSerializer.Instance, typeof(BsonValue)) },
			{ "Filename", new BsonSerializationInfo("filename", new StringSerializer(), typeof(string)) },
			{ "Length", new BsonSerializationInfo("length", new Int64Serializer(), typeof(long)) },
			{ "ChunkSizeBytes", new BsonSerializationInfo("chunkSize", new Int32Serializer(), typeof(int)) },
			{ "UploadDateTime", new BsonSerializationInfo("uploadDate", DateTimeSerializer.UtcInstance, typeof(DateTime)) },
			{ "Metadata", new BsonSerializationInfo("metadata", BsonDocumentSerializer.Instance, typeof(BsonDocument)) },
			{ "ContentType", new BsonSerializationInfo("contentType", new StringSerializer(), typeof(string)) },
			{ "MD5", new BsonSerializationInfo("md5", new StringSerializer(), typeof(string)) }
		};

		public override GridFSFileInfo Deserialize(BsonDeserializationContext context, BsonDeserializationArgs args)
		{
			return new GridFSFileInfo(BsonDocumentSerializer.Instance.Deserialize(context, args));
		}

		public override void Serialize(BsonSerializationContext context, BsonSerializationArgs args, GridFSFileInfo value)
		{
			BsonDocumentSerializer.Instance.Serialize(context, args, value.BackingDocument);
		}

		public bool TryGetMemberSerializationInfo(string memberName, out BsonSerializationInfo serializationInfo)
		{
			return members.TryGetValue(memberName, out serializationInfo);
		}
	}
}
