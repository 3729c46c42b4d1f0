/*
 * Declares the delegate types that the program's interfaces use as callback and event signatures;
 * four are public and the rest internal. Each is only a signature, so any method or lambda with
 * matching parameters and return type converts to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MongoDB.Bson;

internal delegate void MessageHandler4( string message );

internal delegate void ProgressHandler4( string text, int value );

internal delegate void StatusChangedHandler( string status, int value );

internal delegate void RefreshHandler4();

internal delegate void NodeHandler( INodeBase node );

internal delegate void FieldChangedHandler( string name, BsonValue value );

internal delegate void KeyPressHandler( object sender, KeyEventArgs e );

public delegate void ClosedHandler2();

/// <summary>
/// ExtendedLogHandler has the same parameters, but the two are distinct delegate types, so an
/// instance of one can't be assigned to the other without wrapping it.
/// </summary>
internal delegate void LogEntryHandler( int level, string message, bool flag1, bool flag2 );

internal delegate void StartHandler4();

internal delegate void ValueHandler( CodeEditorControl2 editor, string value );

/// <summary>
/// Unlike most delegates here it returns a value: a list of BSON documents for the given name.
/// </summary>
internal delegate IList<BsonDocument> DocumentLoader( string name );

internal delegate void IndexHandler2( int index );

internal delegate IEnumerable<StringTriple> ItemsProvider( string first, string second );

internal delegate void StopHandler3();

internal delegate void ResetHandler3();

internal delegate void TextHandler4( string text );

internal delegate void CloseHandler2();

internal delegate void ApplyHandler();

internal delegate void NameHandler3( string name );

internal delegate void CancelHandler2();

internal delegate void ToggleHandler2( bool value );

public delegate void ConfirmHandler();

internal delegate bool MatchHandler( string first, string second );

internal delegate void ErrorHandler( Exception exception );

public delegate void TextChangedHandler( string text );

internal delegate void ToggleStateHandler( string name, bool state );

internal delegate void IntHandler2( int value );

internal delegate void SimpleHandler2();

internal delegate void PathHandler2( string path );

internal delegate void CountHandler( int count );

internal delegate void RangeChangedHandler( int start, int end, int total );

internal delegate void ObjectHandler2( object value );

internal delegate void ItemHandler5( ImportRequest request );

internal delegate void TickHandler();

internal delegate void ShowHandler2();

internal delegate void StateHandler( string name, bool state );

internal delegate void ResetAllHandler();

internal delegate void StringHandler3( string value );

internal delegate void ExitHandler4();

/// <summary>
/// cancel is passed by reference, so whatever a handler assigns is seen by the code that raised it;
/// in a multicast delegate each later handler also sees what earlier ones set, and can set it back.
/// </summary>
public delegate void VetoHandler( IColumnView column, ref bool cancel );

internal delegate void ExtendedLogHandler( int level, string message, bool flag1, bool flag2 );

/// <summary>
/// Both strings are out parameters, so a handler must assign them before returning, even when it
/// returns false.
/// </summary>
internal delegate bool TryGetHandler( out string first, out string second );

internal delegate void NotifyHandler3( string message );

internal delegate void FlagHandler2( string name, bool value );

internal delegate void DoneHandler();
