// Stand-in for the MongoDB.Driver.GridFS package, written from the callers, on MongoDB.Driver 2.30.0.
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

namespace MongoDB.Driver.GridFS
{
	public class GridFSBucketOptions
	{
		public string BucketName { get; set; } = "fs";

		public int ChunkSizeBytes { get; set; } = 255 * 1024;

		public bool DisableMD5 { get; set; }
	}

	public class GridFSUploadOptions
	{
		public IEnumerable<string> Aliases { get; set; }

		public int? ChunkSizeBytes { get; set; }

		public string ContentType { get; set; }

		public BsonDocument Metadata { get; set; }
	}

	public class GridFSDownloadOptions
	{
		/// <summary>Compare the stored md5 with the hash of the downloaded bytes.</summary>
		public bool CheckMD5 { get; set; }
	}

	public class GridFSDownloadByNameOptions : GridFSDownloadOptions
	{
		/// <summary>0 = first upload, 1 = second, ...; -1 = latest (default), -2 = the one before.</summary>
		public int Revision { get; set; } = -1;
	}

	public class GridFSFindOptions
	{
		public int? BatchSize { get; set; }

		public int? Limit { get; set; }

		public int? Skip { get; set; }

		public SortDefinition<GridFSFileInfo> Sort { get; set; }
	}
}
