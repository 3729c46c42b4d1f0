// Stand-in for the MongoDB.Driver.GridFS package, written from the callers, on MongoDB.Driver 2.30.0.
// A bucket "<name>" keeps file documents in "<name>.files" and their data in "<name>.chunks".
using System;
using System.IO;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;

namespace MongoDB.Driver.GridFS
{
	public class GridFSBucket
	{
		private readonly GridFSBucketOptions options;
		private bool indexesChecked;

		public GridFSBucket(IMongoDatabase database, GridFSBucketOptions options = null)
		{
			Database = database ?? throw new ArgumentNullException(nameof(database));
			this.options = options ?? new GridFSBucketOptions();
			if (string.IsNullOrEmpty(this.options.BucketName))
				throw new ArgumentException("BucketName must not be empty.", nameof(options));
			if (this.options.ChunkSizeBytes <= 0)
				throw new ArgumentOutOfRangeException(nameof(options), "ChunkSizeBytes must be positive.");
		}

		public IMongoDatabase Database { get; }

		public GridFSBucketOptions Options => options;

		internal IMongoCollection<BsonDocument> Files => Database.GetCollection<BsonDocument>(options.BucketName + ".files");

		internal IMongoCollection<BsonDocument> Chunks => Database.GetCollection<BsonDocument>(options.BucketName + ".chunks");

		// Upload

		public GridFSUploadStream OpenUploadStream(string filename, GridFSUploadOptions options = null, CancellationToken cancellationToken = default)
		{
			return OpenUploadStream(ObjectId.GenerateNewId(), filename, options, cancellationToken);
		}

		public GridFSUploadStream OpenUploadStream(BsonValue id, string filename, GridFSUploadOptions options = null, CancellationToken cancellationToken = default)
		{
			if (id == null || id.IsBsonNull) throw new ArgumentNullException(nameof(id));
			if (filename == null) throw new ArgumentNullException(nameof(filename));
			options = options ?? new GridFSUploadOptions();
			EnsureIndexes(cancellationToken);
			int chunkSize = options.ChunkSizeBytes ?? this.options.ChunkSizeBytes;
			return new GridFSUploadStream(this, id, filename, options, chunkSize, !this.options.DisableMD5, cancellationToken);
		}

		public ObjectId UploadFromStream(string filename, Stream source, GridFSUploadOptions options = null, CancellationToken cancellationToken = default)
		{
			ObjectId id = ObjectId.GenerateNewId();
			UploadFromStream(id, filename, source, options, cancellationToken);
			return id;
		}

		public void UploadFromStream(BsonValue id, string filename, Stream source, GridFSUploadOptions options = null, CancellationToken cancellationToken = default)
		{
			if (source == null) throw new ArgumentNullException(nameof(source));
			GridFSUploadStream upload = OpenUploadStream(id, filename, options, cancellationToken);
			try
			{
				source.CopyTo(upload, upload.ChunkSizeBytes);
			}
			catch
			{
				upload.Abort();
				throw;
			}
			upload.Close();
		}

		public ObjectId UploadFromBytes(string filename, byte[] source, GridFSUploadOptions options = null, CancellationToken cancellationToken = default)
		{
			if (source == null) throw new ArgumentNullException(nameof(source));
			return UploadFromStream(filename, new MemoryStream(source, false), options, cancellationToken);
		}

		// Download

		public void DownloadToStream(BsonValue id, Stream destination, GridFSDownloadOptions options = null, CancellationToken cancellationToken = default)
		{
			if (destination == null) throw new ArgumentNullException(nameof(destination));
			CopyChunks(FindById(id, cancellationToken), destination, options, cancellationToken);
		}

		public byte[] DownloadAsBytes(BsonValue id, GridFSDownloadOptions options = null, CancellationToken cancellationToken = default)
		{
			return ToBytes(FindById(id, cancellationToken), options, cancellationToken);
		}

		public void DownloadToStreamByName(string filename, Stream destination, GridFSDownloadByNameOptions options = null, CancellationToken cancellationToken = default)
		{
			if (destination == null) throw new ArgumentNullException(nameof(destination));
			CopyChunks(FindByName(filename, options, cancellationToken), destination, options, cancellationToken);
		}

		public byte[] DownloadAsBytesByName(string filename, GridFSDownloadByNameOptions options = null, CancellationToken cancellationToken = default)
		{
			return ToBytes(FindByName(filename, options, cancellationToken), options, cancellationToken);
		}

		// Delete, find, drop

		/// <summary>Removes the file document and its chunks; throws GridFSFileNotFoundException when no file has this id.</summary>
		public void Delete(BsonValue id, CancellationToken cancellationToken = default)
		{
			if (id == null) throw new ArgumentNullException(nameof(id));
			DeleteResult deleted = Files.DeleteOne(new BsonDocument("_id", id), cancellationToken);
			Chunks.DeleteMany(new BsonDocument("files_id", id), cancellationToken);
			if (deleted.DeletedCount == 0) throw new GridFSFileNotFoundException(id);
		}

		public IAsyncCursor<GridFSFileInfo> Find(FilterDefinition<GridFSFileInfo> filter, GridFSFindOptions options = null, CancellationToken cancellationToken = default)
		{
			if (filter == null) throw new ArgumentNullException(nameof(filter));
			options = options ?? new GridFSFindOptions();
			var findOptions = new FindOptions<GridFSFileInfo>
			{
				BatchSize = options.BatchSize,
				Limit = options.Limit,
				Skip = options.Skip,
				Sort = options.Sort
			};
			return Database.GetCollection<GridFSFileInfo>(this.options.BucketName + ".files").FindSync(filter, findOptions, cancellationToken);
		}

		/// <summary>Drops both collections of the bucket.</summary>
		public void Drop(CancellationToken cancellationToken = default)
		{
			Database.DropCollection(options.BucketName + ".files", cancellationToken);
			Database.DropCollection(options.BucketName + ".chunks", cancellationToken);
		}

		// Helpers

		private GridFSFileInfo FindById(BsonValue id, CancellationToken cancellationToken)
		{
			if (id == null) throw new ArgumentNullException(nameof(id));
			BsonDocument file = Files.Find(new BsonDocument("_id", id)).Limit(1).FirstOrDefault(cancellationToken);
			if (file == null) throw new GridFSFileNotFoundException(id);
			return new GridFSFileInfo(file);
		}

		// Revision 0 is the first upload, 1 the second...; -1 is the latest, -2 the one before it.
		private GridFSFileInfo FindByName(string filename, GridFSDownloadByNameOptions options, CancellationToken cancellationToken)
		{
			if (filename == null) throw new ArgumentNullException(nameof(filename));
			int revision = options?.Revision ?? -1;
			BsonDocument file = Files.Find(new BsonDocument("filename", filename))
				.Sort(new BsonDocument("uploadDate", revision >= 0 ? 1 : -1))
				.Skip(revision >= 0 ? revision : -revision - 1)
				.Limit(1)
				.FirstOrDefault(cancellationToken);
			if (file == null) throw new GridFSFileNotFoundException(filename, revision);
			return new GridFSFileInfo(file);
		}

		private byte[] ToBytes(GridFSFileInfo file, GridFSDownloadOptions options, CancellationToken cancellationToken)
		{
			if (file.Length > int.MaxValue) throw new NotSupportedException("GridFS file is too large to download as a byte array.");
			var buffer = new MemoryStream((int)file.Length);
			CopyChunks(file, buffer, options, cancellationToken);
			return buffer.ToArray();
		}

		// Writes the chunks in order, checking that none is missing, extra or of the wrong size.
		private void CopyChunks(GridFSFileInfo file, Stream destination, GridFSDownloadOptions options, CancellationToken cancellationToken)
		{
			BsonValue id = file.IdAsBsonValue;
			long length = file.Length;
			int chunkSize = file.ChunkSizeBytes;
			long count = length == 0 ? 0 : (length + chunkSize - 1) / chunkSize;
			var md5 = options?.CheckMD5 == true ? System.Security.Cryptography.MD5.Create() : null;
			long n = 0;
			using (IAsyncCursor<BsonDocument> cursor = Chunks.Find(new BsonDocument("files_id", id)).Sort(new BsonDocument("n", 1)).ToCursor(cancellationToken))
			{
				foreach (BsonDocument chunk in cursor.ToEnumerable(cancellationToken))
				{
					if (n >= count) throw new GridFSChunkException(id, n, "extra");
					if (chunk["n"].ToInt64() != n) throw new GridFSChunkException(id, n, "missing");
					byte[] data = chunk["data"].AsBsonBinaryData.Bytes;
					long expected = n == count - 1 ? length - n * chunkSize : chunkSize;
					if (data.Length != expected) throw new GridFSChunkException(id, n, "the wrong size");
					destination.Write(data, 0, data.Length);
					md5?.TransformBlock(data, 0, data.Length, null, 0);
					n++;
				}
			}
			if (n != count) throw new GridFSChunkException(id, n, "missing");
			if (md5 != null)
			{
				md5.TransformFinalBlock(new byte[0], 0, 0);
				if (!string.Equals(GridFSUploadStream.Hex(md5.Hash), file.MD5, StringComparison.OrdinalIgnoreCase))
					throw new GridFSMD5Exception(id);
			}
		}

		// Before the first upload into an empty bucket, the files and chunks indexes are made if missing.
		private void EnsureIndexes(CancellationToken cancellationToken)
		{
			if (indexesChecked) return;
			BsonDocument any = Files.Find(new BsonDocument()).Project(new BsonDocument("_id", 1)).Limit(1).FirstOrDefault(cancellationToken);
			if (any == null)
			{
				EnsureIndex(Files, new BsonDocument { { "filename", 1 }, { "uploadDate", 1 } }, false, cancellationToken);
				EnsureIndex(Chunks, new BsonDocument { { "files_id", 1 }, { "n", 1 } }, true, cancellationToken);
			}
			indexesChecked = true;
		}

		private static void EnsureIndex(IMongoCollection<BsonDocument> collection, BsonDocument keys, bool unique, CancellationToken cancellationToken)
		{
			foreach (BsonDocument index in collection.Indexes.List(cancellationToken).ToList(cancellationToken))
			{
				if (SameKeys(index["key"].AsBsonDocument, keys)) return;
			}
			var model = new CreateIndexModel<BsonDocument>(keys, new CreateIndexOptions { Unique = unique ? true : (bool?)null });
			collection.Indexes.CreateOne(model, null, cancellationToken);
		}

		// Key directions compare as numbers, so {n: 1.0} matches {n: 1}.
		private static bool SameKeys(BsonDocument a, BsonDocument b)
		{
			if (a.ElementCount != b.ElementCount) return false;
			for (int i = 0; i < a.ElementCount; i++)
			{
				BsonElement x = a.GetElement(i), y = b.GetElement(i);
				if (x.Name != y.Name) return false;
				if (x.Value.IsNumeric && y.Value.IsNumeric ? x.Value.ToDouble() != y.Value.ToDouble() : !x.Value.Equals(y.Value)) return false;
			}
			return true;
		}
	}
}
