using System.Collections.Generic;

/// <summary>
/// One shell name offered by completion: the object it belongs to ("" for any), the name, the
/// tooltip title (its call form) and the tooltip text.
/// </summary>
internal class KeywordInfo
{
    private readonly string objectName;
    private readonly string name;
    private readonly string title;
    private readonly string description;

    internal KeywordInfo(string objectName, string name, string title, string description)
    {
        this.objectName = objectName;
        this.name = name;
        this.title = title;
        this.description = description;
    }

    internal string GetObjectName()
    {
        return objectName;
    }

    internal string GetName()
    {
        return name;
    }

    internal string GetTitle()
    {
        return title;
    }

    internal string GetDescription()
    {
        return description;
    }
}

/// <summary>
/// Names of the shell language: completion lists (GetDatabaseMethods to GetScriptFunctions) and the word lists the
/// highlighters colour (GetTypeConstructorNames, GetScriptKeywords, GetMethodNames).
/// </summary>
internal static class Keywords
{
    /// <summary>
    /// Characters that make up the fragment completed at the caret: words, '$' and the dots of
    /// "db.collection.method".
    /// </summary>
    internal static readonly string SearchPattern = @"[\w\$\.]";

    private static readonly KeywordInfo[] databaseMethods =
    {
        K("db", "getCollection", "getCollection(name)", "Returns the collection with the given name."),
        K("db", "getCollectionNames", "getCollectionNames()", "Lists the names of the collections in the database."),
        K("db", "createCollection", "createCollection(name, options)", "Creates a collection or a capped collection."),
        K("db", "createView", "createView(name, source, pipeline)", "Creates a view from an aggregation pipeline."),
        K("db", "dropDatabase", "dropDatabase()", "Removes the current database."),
        K("db", "getName", "getName()", "Returns the name of the current database."),
        K("db", "getSiblingDB", "getSiblingDB(name)", "Returns another database on the same connection."),
        K("db", "runCommand", "runCommand(command)", "Runs a database command."),
        K("db", "adminCommand", "adminCommand(command)", "Runs a command against the admin database."),
        K("db", "stats", "stats(scale)", "Returns statistics of the database."),
        K("db", "serverStatus", "serverStatus()", "Returns the status of the server."),
        K("db", "currentOp", "currentOp()", "Lists the operations in progress."),
        K("db", "killOp", "killOp(opid)", "Ends the operation with the given id."),
        K("db", "createUser", "createUser(user)", "Creates a user in the current database."),
        K("db", "updateUser", "updateUser(name, update)", "Changes a user of the current database."),
        K("db", "dropUser", "dropUser(name)", "Removes a user from the current database."),
        K("db", "getUsers", "getUsers()", "Lists the users of the current database."),
        K("db", "createRole", "createRole(role)", "Creates a role in the current database."),
        K("db", "dropRole", "dropRole(name)", "Removes a role from the current database."),
        K("db", "getRoles", "getRoles()", "Lists the roles of the current database."),
        K("db", "version", "version()", "Returns the version of the server."),
        K("db", "getMongo", "getMongo()", "Returns the current connection."),
    };

    private static readonly KeywordInfo[] cursorMethods =
    {
        K("", "sort", "sort(order)", "Orders the documents of the cursor."),
        K("", "limit", "limit(count)", "Limits the number of documents of the cursor."),
        K("", "skip", "skip(count)", "Skips the given number of documents."),
        K("", "count", "count()", "Counts the documents of the cursor."),
        K("", "pretty", "pretty()", "Prints the documents indented."),
        K("", "toArray", "toArray()", "Returns the documents of the cursor as an array."),
        K("", "forEach", "forEach(function)", "Calls the function for each document."),
        K("", "map", "map(function)", "Returns the results of the function for each document."),
        K("", "hasNext", "hasNext()", "Tells whether the cursor has more documents."),
        K("", "next", "next()", "Returns the next document of the cursor."),
        K("", "hint", "hint(index)", "Makes the query use the given index."),
        K("", "batchSize", "batchSize(size)", "Sets the number of documents per batch."),
        K("", "itcount", "itcount()", "Counts the documents by iterating the cursor."),
    };

    private static readonly KeywordInfo[] replicaSetMethods =
    {
        K("rs", "status", "status()", "Returns the status of the replica set."),
        K("rs", "initiate", "initiate(config)", "Starts a new replica set."),
        K("rs", "conf", "conf()", "Returns the configuration of the replica set."),
        K("rs", "reconfig", "reconfig(config)", "Changes the configuration of the replica set."),
        K("rs", "add", "add(host)", "Adds a member to the replica set."),
        K("rs", "addArb", "addArb(host)", "Adds an arbiter to the replica set."),
        K("rs", "remove", "remove(host)", "Removes a member from the replica set."),
        K("rs", "stepDown", "stepDown(seconds)", "Makes the primary step down."),
    };

    private static readonly KeywordInfo[] shardingMethods =
    {
        K("sh", "status", "status()", "Returns the status of the sharded cluster."),
        K("sh", "addShard", "addShard(host)", "Adds a shard to the cluster."),
        K("sh", "enableSharding", "enableSharding(database)", "Enables sharding for a database."),
        K("sh", "shardCollection", "shardCollection(namespace, key)", "Shards a collection by the given key."),
        K("sh", "getBalancerState", "getBalancerState()", "Tells whether the balancer is enabled."),
        K("sh", "setBalancerState", "setBalancerState(state)", "Enables or disables the balancer."),
    };

    private static readonly KeywordInfo[] collectionMethods =
    {
        K("", "find", "find(query, projection)", "Returns a cursor over the matching documents."),
        K("", "findOne", "findOne(query, projection)", "Returns the first matching document."),
        K("", "insert", "insert(document)", "Inserts one document or an array of documents."),
        K("", "insertOne", "insertOne(document)", "Inserts one document."),
        K("", "insertMany", "insertMany(documents)", "Inserts an array of documents."),
        K("", "update", "update(query, update, options)", "Changes the matching documents."),
        K("", "updateOne", "updateOne(filter, update, options)", "Changes the first matching document."),
        K("", "updateMany", "updateMany(filter, update, options)", "Changes all matching documents."),
        K("", "replaceOne", "replaceOne(filter, replacement, options)", "Replaces the first matching document."),
        K("", "save", "save(document)", "Inserts the document or replaces the one with its _id."),
        K("", "remove", "remove(query, justOne)", "Removes the matching documents."),
        K("", "deleteOne", "deleteOne(filter)", "Removes the first matching document."),
        K("", "deleteMany", "deleteMany(filter)", "Removes all matching documents."),
        K("", "findAndModify", "findAndModify(spec)", "Changes one document and returns it."),
        K("", "aggregate", "aggregate(pipeline, options)", "Runs an aggregation pipeline."),
        K("", "mapReduce", "mapReduce(map, reduce, options)", "Runs a map-reduce operation."),
        K("", "count", "count(query)", "Counts the matching documents."),
        K("", "distinct", "distinct(field, query)", "Returns the distinct values of a field."),
        K("", "createIndex", "createIndex(keys, options)", "Creates an index."),
        K("", "ensureIndex", "ensureIndex(keys, options)", "Creates an index if it does not exist."),
        K("", "getIndexes", "getIndexes()", "Lists the indexes of the collection."),
        K("", "dropIndex", "dropIndex(index)", "Removes an index."),
        K("", "dropIndexes", "dropIndexes()", "Removes all indexes except the one on _id."),
        K("", "drop", "drop()", "Removes the collection."),
        K("", "renameCollection", "renameCollection(name)", "Renames the collection."),
        K("", "stats", "stats(scale)", "Returns statistics of the collection."),
        K("", "validate", "validate(full)", "Checks the collection's data and indexes."),
        K("", "explain", "explain(verbosity)", "Returns the query plan of an operation."),
    };

    private static readonly KeywordInfo[] shellKeywords =
    {
        K("", "use", "use database", "Switches to the given database."),
        K("", "show", "show dbs | collections | users", "Lists databases, collections or users."),
        K("", "db", "db", "The current database."),
        K("", "rs", "rs", "Replica set helpers."),
        K("", "sh", "sh", "Sharding helpers."),
        K("", "it", "it", "Shows the next batch of a cursor."),
    };

    private static readonly KeywordInfo[] shellFunctions =
    {
        K("", "print", "print(value)", "Writes a value to the output."),
        K("", "printjson", "printjson(value)", "Writes a value as JSON."),
        K("", "tojson", "tojson(value)", "Returns a value as JSON text."),
        K("", "load", "load(file)", "Runs a script file."),
        K("", "sleep", "sleep(milliseconds)", "Waits for the given time."),
        K("", "quit", "quit()", "Ends the shell."),
        K("", "version", "version()", "Returns the version of the shell."),
    };

    private static readonly KeywordInfo[] typeConstructors =
    {
        K("", "ObjectId", "ObjectId(hex)", "Creates an object id."),
        K("", "ISODate", "ISODate(text)", "Creates a date from ISO-8601 text."),
        K("", "NumberLong", "NumberLong(value)", "Creates a 64-bit integer."),
        K("", "NumberInt", "NumberInt(value)", "Creates a 32-bit integer."),
        K("", "NumberDecimal", "NumberDecimal(text)", "Creates a 128-bit decimal."),
        K("", "BinData", "BinData(subtype, base64)", "Creates binary data."),
        K("", "UUID", "UUID(hex)", "Creates a UUID."),
        K("", "Timestamp", "Timestamp(seconds, increment)", "Creates a timestamp."),
        K("", "DBRef", "DBRef(collection, id)", "Creates a reference to a document."),
        K("", "MinKey", "MinKey", "Compares lower than all other values."),
        K("", "MaxKey", "MaxKey", "Compares higher than all other values."),
    };

    private static readonly KeywordInfo[] scriptFunctions =
    {
        K("", "Date", "Date()", "Creates a date."),
        K("", "RegExp", "RegExp(pattern, flags)", "Creates a regular expression."),
        K("", "parseInt", "parseInt(text)", "Reads an integer from text."),
        K("", "parseFloat", "parseFloat(text)", "Reads a number from text."),
        K("", "isNaN", "isNaN(value)", "Tells whether a value is not a number."),
    };

    private static readonly string[] scriptKeywords =
    {
        "break", "case", "catch", "continue", "default", "delete", "do", "else", "false", "finally", "for",
        "function", "if", "in", "instanceof", "new", "null", "return", "switch", "this", "throw", "true",
        "try", "typeof", "undefined", "var", "void", "while",
    };

    private static KeywordInfo K(string objectName, string name, string title, string description)
    {
        return new KeywordInfo(objectName, name, title, description);
    }

    internal static IEnumerable<KeywordInfo> GetDatabaseMethods()
    {
        return databaseMethods;
    }

    internal static IEnumerable<KeywordInfo> GetCursorMethods()
    {
        return cursorMethods;
    }

    internal static IEnumerable<KeywordInfo> GetReplicaSetMethods()
    {
        return replicaSetMethods;
    }

    internal static IEnumerable<KeywordInfo> GetShardingMethods()
    {
        return shardingMethods;
    }

    /// <summary>
    /// Members offered after "db.&lt;collection&gt;.".
    /// </summary>
    internal static KeywordInfo[] GetCollectionMethods()
    {
        return collectionMethods;
    }

    internal static IEnumerable<KeywordInfo> GetShellKeywords()
    {
        return shellKeywords;
    }

    internal static IEnumerable<KeywordInfo> GetShellFunctions()
    {
        return shellFunctions;
    }

    internal static IEnumerable<KeywordInfo> GetTypeConstructors()
    {
        return typeConstructors;
    }

    internal static IEnumerable<KeywordInfo> GetScriptFunctions()
    {
        return scriptFunctions;
    }

    /// <summary>
    /// Type constructors, coloured bold.
    /// </summary>
    internal static IEnumerable<string> GetTypeConstructorNames()
    {
        foreach (KeywordInfo info in typeConstructors)
        {
            yield return info.GetName();
        }
    }

    internal static IEnumerable<string> GetScriptKeywords()
    {
        return scriptKeywords;
    }

    /// <summary>
    /// Method names coloured after a dot: those of databases, cursors, collections and the helpers.
    /// </summary>
    internal static IEnumerable<string> GetMethodNames()
    {
        var names = new List<string>();
        foreach (KeywordInfo[] list in new[] { databaseMethods, cursorMethods, replicaSetMethods, shardingMethods, collectionMethods })
        {
            foreach (KeywordInfo info in list)
            {
                if (!names.Contains(info.GetName()))
                {
                    names.Add(info.GetName());
                }
            }
        }
        return names;
    }
}
