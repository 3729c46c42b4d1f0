// Stand-in for the legacy MongoDB driver API (MongoDB.Driver.GridFS), written from the program's callers:
// the <root>.files/<root>.chunks layout, stored and read through MongoDB.Driver 2.30.0 collections, with
// the server's filemd5 command checking each upload as the legacy driver did.
using System;
using System.IO;
using System.Security.Cryptography;
using MongoDB.Bson;

namespace MongoDB.Driver.GridFS
{
	public class MongoGridFSException : MongoException
	{
		public MongoGridFSException(string message) : base(message) { }
	}

	public class MongoGridFSSettings
	{
		public MongoGridFSSettings()
		{
			Root = "fs";
			ChunkSize = 255 * 1024;
			VerifyMD5 = true;
			UpdateMD5 = true;
		}

		public string Root { get; set; }
		public int ChunkSize { get; set; }
		public bool VerifyMD5 { get; set; }
		public bool UpdateMD5 { get; set; }
	}

	public class MongoGridFSCreateOptions
	{
		public BsonValue Id { get; set; }
		public string ContentType { get; set; }
		public int ChunkSize { get; set; }
		public BsonDocument Metadata { get; set; }
		public string[] Aliases { get; set; }
		public DateTime UploadDate { get; set; }
	}

	public class MongoGridFSFileInfo
	{
		internal MongoGridFSFileInfo(BsonDocument document)
		{
			Document = document;
		}

		internal BsonDocument Document { get; private set; }
		public BsonValue Id { get { return Document["_id"]; } }
		public string Name { get { return Document.GetValue("filename", BsonNull.Value).IsString ? Document["filename"].AsString : null; } }
		public long Length { get { return Document.GetValue("length", 0).ToInt64(); } }
		public int ChunkSize { get { return Document.GetValue("chunkSize", 0).ToInt32(); } }
		public string MD5 { get { var v = Document.GetValue("md5", BsonNull.Value); return v.IsString ? v.AsString : null; } }
		public string ContentType { get { var v = Document.GetValue("contentType", BsonNull.Value); return v.IsString ? v.AsString : null; } }
		public DateTime UploadDate { get { return Document.GetValue("uploadDate", BsonNull.Value).IsValidDateTime ? Document["uploadDate"].ToUniversalTime() : DateTime.MinValue; } }
	}

	public class MongoGridFS
	{
		private readonly MongoDatabase database;

		public MongoGridFS(MongoServer server, string databaseName, MongoGridFSSettings settings)
		{
			database = server.GetDatabase(databaseName);
			Settings = settings ?? new MongoGridFSSettings();
		}

		public MongoGridFSSettings Settings { get; private set; }
		public MongoDatabase Database { get { return database; } }
		public MongoCollection<BsonDocument> Files { get { return database.GetCollection(Settings.Root + ".files"); } }
		public MongoCollection<BsonDocument> Chunks { get { return database.GetCollection(Settings.Root + ".chunks"); } }

		private void EnsureIndexes()
		{
			Files.CreateIndex(new IndexKeysDocument { { "filename", 1 }, { "uploadDate", 1 } }, null);
			Chunks.CreateIndex(new IndexKeysDocument { { "files_id", 1 }, { "n", 1 } }, new IndexOptionsDocument("unique", true));
		}

		// A write-only stream; closing it stores the file's info document.
		public MongoGridFSStream Create(string remoteFileName, MongoGridFSCreateOptions createOptions)
		{
			EnsureIndexes();
			return new MongoGridFSStream(this, remoteFileName, createOptions ?? new MongoGridFSCreateOptions());
		}

		public MongoGridFSFileInfo Upload(Stream stream, string remoteFileName)
		{
			return Upload(stream, remoteFileName, new MongoGridFSCreateOptions());
		}

		public MongoGridFSFileInfo Upload(Stream stream, string remoteFileName, MongoGridFSCreateOptions createOptions)
		{
			using (var gridStream = Create(remoteFileName, createOptions))
			{
				stream.CopyTo(gridStream);
				gridStream.Close();
				return gridStream.FileInfo;
			}
		}

		public void DeleteById(BsonValue id)
		{
			Files.Remove(new QueryDocument("_id", id));
			Chunks.Remove(new QueryDocument("files_id", id));
		}

		// Writes the first matching file's chunks, in order, to the stream.
		public void Download(Stream stream, IMongoQuery query)
		{
			var file = Files.FindOne(query);
			if (file == null) throw new FileNotFoundException("GridFS file not found.");
			var info = new MongoGridFSFileInfo(file);
			long length = info.Length;
			int chunkSize = info.ChunkSize;
			long count = chunkSize == 0 ? 0 : (length + chunkSize - 1) / chunkSize;
			using (var md5 = MD5.Create())
			{
				for (long n = 0; n < count; n++)
				{
					var chunk = Chunks.FindOne(new QueryDocument { { "files_id", info.Id }, { "n", n } });
					if (chunk == null) throw new MongoGridFSException("Chunk " + n + " is missing.");
					var data = chunk["data"].AsBsonBinaryData.Bytes;
					int take = (int)Math.Min(data.Length, length - n * chunkSize);
					stream.Write(data, 0, take);
					md5.TransformBlock(data, 0, take, null, 0);
				}
				md5.TransformFinalBlock(new byte[0], 0, 0);
				if (Settings.VerifyMD5 && info.MD5 != null && !string.Equals(info.MD5, Hex(md5.Hash), StringComparison.OrdinalIgnoreCase))
				{
					throw new MongoGridFSException("Download client and server MD5 hashes are not equal.");
				}
			}
		}

		internal static string Hex(byte[] hash)
		{
			return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
		}
	}

	// Cuts what is written into chunks of Settings.ChunkSize and stores each in <root>.chunks.
	public class MongoGridFSStream : Stream
	{
		private readonly MongoGridFS gridFS;
		private readonly string fileName;
		private readonly MongoGridFSCreateOptions options;
		private readonly BsonValue id;
		private readonly int chunkSize;
		private readonly byte[] buffer;
		private readonly MD5 md5 = MD5.Create();
		private int buffered;
		private long length;
		private long chunkNumber;
		private bool closed;

		internal MongoGridFSStream(MongoGridFS gridFS, string fileName, MongoGridFSCreateOptions options)
		{
			this.gridFS = gridFS;
			this.fileName = fileName;
			this.options = options;
			id = options.Id ?? ObjectId.GenerateNewId();
			chunkSize = options.ChunkSize > 0 ? options.ChunkSize : gridFS.Settings.ChunkSize;
			buffer = new byte[chunkSize];
		}

		public MongoGridFSFileInfo FileInfo { get; private set; }

		public override bool CanRead { get { return false; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return !closed; } }
		public override long Length { get { return length; } }
		public override long Position { get { return length; } set { throw new NotSupportedException(); } }
		public override void Flush() { }
		public override int Read(byte[] data, int offset, int count) { throw new NotSupportedException(); }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }

		public override void Write(byte[] data, int offset, int count)
		{
			if (closed) throw new ObjectDisposedException("MongoGridFSStream");
			md5.TransformBlock(data, offset, count, null, 0);
			length += count;
			while (count > 0)
			{
				int take = Math.Min(count, chunkSize - buffered);
				Buffer.BlockCopy(data, offset, buffer, buffered, take);
				buffered += take;
				offset += take;
				count -= take;
				if (buffered == chunkSize) WriteChunk();
			}
		}

		private void WriteChunk()
		{
			var data = new byte[buffered];
			Buffer.BlockCopy(buffer, 0, data, 0, buffered);
			gridFS.Chunks.Insert(new BsonDocument { { "_id", ObjectId.GenerateNewId() }, { "files_id", id }, { "n", chunkNumber++ }, { "data", new BsonBinaryData(data) } });
			buffered = 0;
		}

		// Stores the last chunk, asks the server for the file's MD5 (filemd5) and inserts the info document.
		protected override void Dispose(bool disposing)
		{
			if (disposing && !closed)
			{
				closed = true;
				if (buffered > 0) WriteChunk();
				md5.TransformFinalBlock(new byte[0], 0, 0);
				string clientMd5 = MongoGridFS.Hex(md5.Hash);
				string md5Value = null;
				if (gridFS.Settings.UpdateMD5 || gridFS.Settings.VerifyMD5)
				{
					var reply = gridFS.Database.RunCommand(new CommandDocument { { "filemd5", id }, { "root", gridFS.Settings.Root } });
					md5Value = reply.Response["md5"].AsString;
					if (gridFS.Settings.VerifyMD5 && !string.Equals(md5Value, clientMd5, StringComparison.OrdinalIgnoreCase))
					{
						gridFS.Chunks.Remove(new QueryDocument("files_id", id));
						throw new MongoGridFSException("Upload client and server MD5 hashes are not equal.");
					}
				}
				var file = new BsonDocument
				{
					{ "_id", id },
					{ "filename", fileName },
					{ "length", length },
					{ "chunkSize", chunkSize },
					{ "uploadDate", options.UploadDate == DateTime.MinValue ? DateTime.UtcNow : options.UploadDate },
					{ "md5", (BsonValue)md5Value ?? BsonNull.Value, md5Value != null },
					{ "contentType", options.ContentType, !string.IsNullOrEmpty(options.ContentType) },
					{ "aliases", () => new BsonArray(options.Aliases), options.Aliases != null },
					{ "metadata", options.Metadata, options.Metadata != null }
				};
				gridFS.Files.Insert(file);
				FileInfo = new MongoGridFSFileInfo(file);
				md5.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
