/*
 * Carries an error message together with an absolute offset, line and column within a larger SQL
 * script. FromParseError turns a ScriptDom ParseError, whose positions are relative to a parsed
 * fragment, into script-wide positions. It does this by adding where that fragment starts.
 */
using Microsoft.SqlServer.TransactSql.ScriptDom;
using System;

/// <summary>
/// 解析异常类
/// </summary>
internal sealed class SqlScriptException : Exception
{
    private int _lineNumber;
    private int _columnNumber;
    private int _offset;
    /// <summary>
    /// 解析异常类
    /// </summary>
    /// <param name="message"></param>
    /// <param name="offset"></param>
    /// <param name="lineNumber"></param>
    /// <param name="endNumber"></param>
    public SqlScriptException(string message, int offset, int lineNumber, int endNumber)
        : base(message)
    {
        if (offset < 0)
            throw new ArgumentOutOfRangeException(nameof(offset));
        if (lineNumber < 0)
            throw new ArgumentOutOfRangeException(nameof(lineNumber));
        if (endNumber < 0)
            throw new ArgumentOutOfRangeException(nameof(endNumber));
        SetOffset(offset);
        SetLine(lineNumber);
        SetColumn(endNumber);
    }
    internal SqlScriptException() { }
    internal SqlScriptException(string message) : base(message) { }

    internal SqlScriptException(string message, Exception inner) : base(message, inner) { }
    /// <summary>
    /// offset, lineNumber and endNumber give the fragment's start in the full script, with
    /// endNumber acting as its starting column.
    /// </summary>
    internal static Exception FromParseError(ParseError error, int offset, int lineNumber, int endNumber)
    {
        var message = error.Message;
        if (error.Message == "incorrect syntax near '0X'.")
        {
            message = message + Environment.NewLine + "异常，数据已经正确生成，第三方提供的工具类，可能不能正确读取，这种异常信息可以忽略。";
        }
        var exception = new SqlScriptException(message);
        exception.SetOffset(offset + error.Offset);
        // ParseError columns start at 1, so subtracting one makes them start at 0. Only first-line
        // errors are shifted by the fragment's start column; for example, start column 10 and
        // error column 5 give 14.
        exception.SetColumn(error.Column - 1);
        if (error.Line == 1)
        {
            exception.SetColumn(exception.GetColumn() + endNumber);
        }
        exception.SetLine(lineNumber + error.Line - 1);
        return exception;
    }
    
    /// <summary>
    /// 行号
    /// </summary>
    public int GetLine()
    {
        return _lineNumber;
    }

    private void SetLine(int lineNumber)
    {
        _lineNumber = lineNumber;
    }
    /// <summary>
    /// 列号
    /// </summary>
    public int GetColumn()
    {
        return _columnNumber;
    }

    private void SetColumn(int columnNumber)
    {
        _columnNumber = columnNumber;
    }

    public int GetOffset()
    {
        return _offset;
    }

    private void SetOffset(int int32)
    {
        _offset = int32;
    }
}
