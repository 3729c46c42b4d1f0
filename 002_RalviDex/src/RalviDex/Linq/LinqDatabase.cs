/*
 * Holds a document entry for Linq queries, and rejects a null entry at construction so the stored
 * field is always set.
 */
using System;

namespace RalviDex.Linq
{
    /// <summary>
    /// The database context for Linq.
    /// </summary>
    public class LinqDatabase
    {

        private readonly IDocumentEntry mDatabase;

        internal LinqDatabase(IDocumentEntry database)
        {
            if (database == null)
            {
                // The exception's parameter name is fetched by numeric key from StringLookup.
                throw new ArgumentNullException(StringLookup.GetString(-1399414089));
            }
            this.mDatabase = database;
        }
    }
}
