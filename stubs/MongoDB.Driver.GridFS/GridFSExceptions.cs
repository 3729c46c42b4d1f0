// Stand-in for the MongoDB.Driver.GridFS package, written from the callers, on MongoDB.Driver 2.30.0.
using MongoDB.Bson;
using MongoDB.Driver;

namespace MongoDB.Driver.GridFS
{
	public class GridFSException : MongoClientException
	{
		public GridFSException(string message) : base(message)
		{
		}
	}

	public class GridFSFileNotFoundException : GridFSException
	{
		public GridFSFileNotFoundException(BsonValue id)
			: base(string.Format("GridFS file not found: file id {0}.", id))
		{
		}

		public GridFSFileNotFoundException(string filename, int revision)
			: base(string.Format("GridFS file not found: revision {0} of filename \"{1}\".", revision, filename))
		{
		}
	}

	public class GridFSChunkException : GridFSException
	{
		public GridFSChunkException(BsonValue id, long n, string reason)
			: base(string.Format("GridFS chunk {0} of file id {1} is {2}.", n, id, reason))
		{
		}
	}

	public class GridFSMD5Exception : GridFSException
	{
		public GridFSMD5Exception(BsonValue id)
			: base(string.Format("GridFS MD5 check failed: file id {0}.", id))
		{
		}
	}
}
