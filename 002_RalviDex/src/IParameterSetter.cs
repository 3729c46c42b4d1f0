/*
 * Writes typed values under string keys. Several setters take an encrypt flag, and SetStringFlags
 * also takes a trim flag. SetValue<T> accepts any type without a constraint.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Drawing;

#nullable enable

internal interface IParameterSetter {
    void SetParameter( string key, IRowSink2 value );
    /// <summary>
    /// The T : IRowSink2 constraint lets a List&lt;ConcreteSink&gt; be passed directly, because
    /// IList&lt;T&gt; is invariant and would not convert to IList&lt;IRowSink2&gt;.
    /// </summary>
    void WriteList<T>( string key, IList<T> items ) where T : IRowSink2;
    void SetStringList( string key, IList<string> items );
    void SetStringFlag( string key, string value, bool encrypt );
    void SetStringFlags( string key, string value, bool encrypt, bool trim );
    void SetIntFlag( string key, int value, bool encrypt );
    void SetUIntFlag( string key, uint value, bool encrypt );
    void SetLongFlag( string key, long value, bool encrypt );
    void SetDoubleFlag( string key, double value, bool encrypt );
    void SetBool( string key, bool value );
    void SetColor( string key, Color value );
    void SetDateTime( string key, DateTime value );
    /// <summary>
    /// Takes the same DateTime type as SetDateTime, so a caller must pick the intended member by
    /// name.
    /// </summary>
    void SetDate( string key, DateTime value );
    void SetTimeSpan( string key, TimeSpan value );
    void SetObject( string key, object value );
    void SetDecimal( string key, decimal value );
    void SetGuid( string key, Guid value );
    void SetValue<T>( string key, T value );
}
