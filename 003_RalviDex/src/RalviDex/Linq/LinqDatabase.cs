namespace RalviDex.Linq
{
    using MongoDB.Driver;
    using System;

    /// <summary>LINQ-capable MongoDatabase class.</summary>
    public class LinqDatabase
    {
        /// <summary>
        /// Set only by the constructor and never null, so GetCollection needs no null check of its
        /// own.
        /// </summary>
        private readonly IMongoRepository mDatabase;

        /// <summary>Initializes a new instance of the <see cref="LinqDatabase" /> class.</summary>
        /// <param name="database">The database.</param>
        internal LinqDatabase(IMongoRepository database)
        {
            // Rejecting null here makes a bad session fail at construction rather than on the
            // first GetCollection call.
            if (database == null)
            {
                throw new ArgumentNullException("database");
            }
            this.mDatabase = database;
        }

        /// <summary>Gets the collection.</summary>
        /// <typeparam name="T">The document type.</typeparam>
        /// <param name="name">The name.</param>
        /// <returns>MongoCollection</returns>
        public MongoCollection<T> GetCollection<T>(string name)
        {
            return this.mDatabase.GetCollection<T>(name);
        }
    }
}
