// Stand-in for the MongoDB.Driver.GridFS package, written from the callers, on MongoDB.Driver 2.30.0.
// Write-only stream: full chunks go to "<bucket>.chunks" as they fill; Close writes the last chunk
// and then the file document, Abort removes the chunks written so far.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using MongoDB.Bson;

namespace MongoDB.Driver.GridFS
{
	public class GridFSUploadStream : Stream
	{
		private readonly GridFSBucket bucket;
		private readonly string filename;
		private readonly GridFSUploadOptions options;
		private readonly CancellationToken cancellationToken;
		private readonly byte[] buffer;
		private readonly MD5 md5;
		private int used;
		private int n;
		private long length;
		private bool done;

		internal GridFSUploadStream(GridFSBucket bucket, BsonValue id, string filename, GridFSUploadOptions options, int chunkSize, bool computeMD5, CancellationToken cancellationToken)
		{
			this.bucket = bucket;
			IdAsBsonValue = id;
			this.filename = filename;
			this.options = options;
			this.cancellationToken = cancellationToken;
			buffer = new byte[chunkSize];
			md5 = computeMD5 ? MD5.Create() : null;
		}

		public BsonValue IdAsBsonValue { get; }

		public ObjectId Id => IdAsBsonValue.AsObjectId;

		public int ChunkSizeBytes => buffer.Length;

		public override bool CanRead => false;
		public override bool CanSeek => false;
		public override bool CanWrite => !done;
		public override long Length => length + used;

		public override long Position
		{
			get { return length + used; }
			set { throw new NotSupportedException(); }
		}

		public override void Write(byte[] data, int offset, int count)
		{
			if (done) throw new ObjectDisposedException(nameof(GridFSUploadStream));
			while (count > 0)
			{
				int take = Math.Min(count, buffer.Length - used);
				Buffer.BlockCopy(data, offset, buffer, used, take);
				used += take;
				offset += take;
				count -= take;
				if (used == buffer.Length) WriteChunk();
			}
		}

		private void WriteChunk()
		{
			if (used == 0) return;
			byte[] data = new byte[used];
			Buffer.BlockCopy(buffer, 0, data, 0, used);
			var chunk = new BsonDocument
			{
				{ "_id", ObjectId.GenerateNewId() },
				{ "files_id", IdAsBsonValue },
				{ "n", n },
				{ "data", new BsonBinaryData(data) }
			};
			bucket.Chunks.InsertOne(chunk, null, cancellationToken);
			md5?.TransformBlock(data, 0, data.Length, null, 0);
			n++;
			length += used;
			used = 0;
		}

		/// <summary>Writes the last chunk and the file document.</summary>
		public override void Close()
		{
			if (!done)
			{
				done = true;
				WriteChunk();
				string hash = null;
				if (md5 != null)
				{
					md5.TransformFinalBlock(new byte[0], 0, 0);
					hash = Hex(md5.Hash);
				}
				var file = new BsonDocument
				{
					{ "_id", IdAsBsonValue },
					{ "length", length },
					{ "chunkSize", buffer.Length },
					{ "uploadDate", new BsonDateTime(DateTime.UtcNow) },
					{ "md5", hash, hash != null },
					{ "filename", filename },
					{ "contentType", options.ContentType, options.ContentType != null },
					{ "aliases", () => new BsonArray(options.Aliases), options.Aliases != null },
					{ "metadata", options.Metadata, options.Metadata != null }
				};
				bucket.Files.InsertOne(file, null, cancellationToken);
			}
			base.Close();
		}

		/// <summary>Stops the upload and removes the chunks already written.</summary>
		public void Abort()
		{
			if (done) return;
			done = true;
			bucket.Chunks.DeleteMany(new BsonDocument("files_id", IdAsBsonValue), cancellationToken);
		}

		public override void Flush() { }
		public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }

		internal static string Hex(byte[] bytes)
		{
			var text = new StringBuilder(bytes.Length * 2);
			foreach (byte b in bytes) text.Append(b.ToString("x2"));
			return text.ToString();
		}
	}
}
