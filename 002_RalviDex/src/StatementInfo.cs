/*
 * Pairs a parsed ScriptDom T-SQL statement with the query text it belongs to. It classifies the
 * statement by its syntax-tree type and carries offset, length, line and column values that only
 * code in the same assembly can set.
 */
#nullable disable
using System;
using Microsoft.SqlServer.TransactSql.ScriptDom;

internal sealed class StatementInfo
{
    private readonly string _queryString;
    /// <summary>
    /// The position fields stay 0 until the internal setters are called, and nothing here checks
    /// them against the query text.
    /// </summary>
    private int _offset;
    private int _length;
    private int _line;
    private int _column;
    private readonly TSqlStatement _statement;
    internal StatementInfo(TSqlStatement tSqlStatement, string queryString)
    {
        this._statement = tSqlStatement ?? throw new ArgumentNullException(StringLookup.GetString(-1399774248));
        this._queryString = queryString ?? throw new ArgumentNullException(StringLookup.GetString(-1399774237));
    }
    public string GetSourceText()
    {
        // Returns the string exactly as passed to the constructor, which rejects null.
        return this._queryString;
    }
    public StatementKind GetStatementKind()
    {
        // The checks run in this order. Any statement type outside these four, such as a MERGE or
        // CREATE statement, gives Unknown.
        if (this.GetStatement() is SelectStatement)
        {
            return StatementKind.Select;
        }
        if (this.GetStatement() is UpdateStatement)
        {
            return StatementKind.Update;
        }
        if (this.GetStatement() is DeleteStatement)
        {
            return StatementKind.Delete;
        }
        if (this.GetStatement() is InsertStatement)
        {
            return StatementKind.Insert;
        }
        return StatementKind.Unknown;
    }
    public int GetOffset()
    {
        return this._offset;
    }
    internal void SetOffset(int offset)
    {
        this._offset = offset;
    }
    public int GetLength()
    {
        return this._length;
    }
    internal void SetLength(int length)
    {
        this._length = length;
    }
    public int GetLine()
    {
        return this._line;
    }
    internal void SetLine(int line)
    {
        this._line = line;
    }
    public int GetColumn()
    {
        return this._column;
    }
    internal void SetColumn(int column)
    {
        this._column = column;
    }
    internal TSqlStatement GetStatement()
    {
        return this._statement;
    }
}
