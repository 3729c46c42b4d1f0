// Delegate types of IRecordSet, IBatchWriter and IFormControl2 (Class128.cs); each signature follows the
// methods QueryViewBase and DocumentPresenter subscribe to it.
using System.Collections.Generic;
using MongoDB.Bson;

internal delegate void ScriptTextChangedHandler(string text);
internal delegate void SelectedLineChangedHandler(int line);
internal delegate void SelectedIndexChangedHandler(int index);
internal delegate void ScriptClosedHandler(int index);
internal delegate void SelectedTextChangedHandler(string text);
internal delegate void FavoriteOpenedHandler(int index);
internal delegate void DocumentInsertHandler(BsonDocument document);
internal delegate void DocumentUpdateHandler(BsonDocument document);
internal delegate void DocumentsDeleteHandler(IEnumerable<BsonValue> ids);
internal delegate BsonDocument FieldModifyHandler(BsonValue id, string fieldName, BsonValue value, RemoveMode mode);
internal delegate void FieldSetHandler(BsonValue id, string fieldName, BsonValue value);
internal delegate void FieldRemoveHandler(BsonValue id, string fieldName, bool flag, RemoveMode mode);
// IFormControl2.Handler has no subscriber or invoker in the sources: no arguments assumed.
internal delegate void Delegate104();
