// Event delegates of IQueryExecutor (the document query model DocumentPresenter binds to the data
// editor); each signature follows the presenter method subscribed to it.
using System.Collections.Generic;
using MongoDB.Bson;

// A query starts: the view is cleared and takes the model's display options.
internal delegate void Delegate58();

// A query ends; the text is its error message, empty when it succeeded.
internal delegate void Delegate59(string message);

// A batch of the query's documents arrived.
internal delegate void Delegate60(IEnumerable<BsonDocument> documents);

// The collection name or the count shown changed.
internal delegate void Delegate61();
