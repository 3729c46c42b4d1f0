/*
 * Delegate types used as callback and event signatures. Most take zero, one or two plain values,
 * and a few carry MongoDB BsonDocument or BsonValue data. Every one returns void except
 * DocumentTransformHandler. Four are public: ActionHandler5, RefreshHandler2, BoolCallback and
 * BoolAction. The rest are internal.
 */
using System.Collections.Generic;
using MongoDB.Bson;

internal delegate void PageLoadedHandler(string name);

internal delegate void DocumentHandler2(BsonDocument document);

internal delegate void StringHandler(string value);

internal delegate void TextHandler2(string collectionName, bool virtualFolder, string folder);

internal delegate void ItemHandler2(ItemContext context);

/// <summary>
/// This is the only delegate here with a return value. A handler gets a document, a field name, a
/// BsonValue and a SelectionScope, and returns a BsonDocument.
/// </summary>
internal delegate BsonDocument DocumentTransformHandler(BsonDocument document, string field, BsonValue value, SelectionScope scope);

/// <summary>
/// Handlers hand back their strings through the out parameter instead of a return value, so each
/// handler must assign arr before it returns.
/// </summary>
internal delegate void OutStringsHandler(out IEnumerable<string> arr);

/// <summary>
/// Several parameterless void delegates share this shape but are distinct types, so one cannot be
/// assigned to another without wrapping it.
/// </summary>
internal delegate void VoidHandler();

public delegate void ActionHandler5();

internal delegate void IntHandler(int count);

internal delegate void EntryHandler(MenuNode node);

internal delegate void NotifyHandler2();

internal delegate void StringNotifyHandler(string text);

internal delegate void EntryEventHandler(ValueHolder value);

internal delegate void BoolHandler2(bool value);

internal delegate void IntPairHandler(int start, int duration);

internal delegate void StringPairHandler(string doc, string op);

internal delegate void StringBoolHandler(string text, bool value);

internal delegate void ObserverHandler(IDataNode node);

internal delegate void ResetHandler2();

internal delegate void SignalHandler();

public delegate void RefreshHandler2();

internal delegate void StartHandler2();

internal delegate void CompleteHandler2();

internal delegate void EntryCallback(INodeBase node, ChangeKind kind);

internal delegate void TwHandler(ServiceContext context);

public delegate void BoolCallback(bool value);

internal delegate void IntCallback(int value);

/// <summary>
/// A handler receives the document and must assign logResult through the out parameter before it
/// returns.
/// </summary>
internal delegate void DocumentFilterHandler(BsonDocument doc, out bool logResult);

internal delegate void PlainHandler();

internal delegate void GiHandler(IFolderView view);

internal delegate void StringCallback(string text);

internal delegate void StringAction(string value);

internal delegate void EmptyHandler();

public delegate void BoolAction(bool value);

internal delegate void VoidAction();

internal delegate void StringSequenceHandler(IEnumerable<string> items);
