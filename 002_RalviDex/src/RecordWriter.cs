/*
 * Turns a snapshot record into a BSON command document and runs it on the user store. The filename
 * field is always written. Metadata and chunkSize are added only when the record reports having
 * them, so missing parts are left out of the document.
 */
using System;

internal sealed class RecordWriter : IRenderable
{
   private readonly IUserStore userStore;

   internal RecordWriter(IUserStore userStore)
   {
      if (userStore == null)
      {
         throw new ArgumentNullException("destinationFolderModel");
      }
      this.userStore = userStore;
   }

   public void ApplySnapshot(SnapshotRecord record)
   {
      MongoDB.Bson.BsonDocument bsonDocument = new MongoDB.Bson.BsonDocument();
      bsonDocument.Add("filename", record.Describe());
      if (record.HasOffset())
      {
         bsonDocument.Add("metadata", record.GetOffset());
      }
      if (record.HasName())
      {
         bsonDocument.Add("chunkSize", record.GetName());
      }
      this.userStore.RunCommand(bsonDocument);
   }
}
