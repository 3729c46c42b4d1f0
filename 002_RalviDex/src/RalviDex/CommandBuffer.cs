/*
 * Collects the lines of one query command, reads a timestamp header from the first line, and can
 * parse the other lines into BsonDocuments. AddLine is the entry point: its first call runs
 * ParseHeaderLine, which sets promptDetected, timestampPrefix and headerText. GetLineNumber and
 * AppendLocatedOutput read that state later. Document parsing stops for good at the first line
 * that fails to parse, and every document parsed before it is discarded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using System.Text;
using System.Text.RegularExpressions;

namespace RalviDex;

/// <summary>
/// 類別：查詢指令行緩衝與解析類別
/// </summary>
internal sealed class CommandBuffer
{
    /// <summary>
    /// 是否偵測到時間戳記標頭行
    /// </summary>
    private bool promptDetected;

    /// <summary>
    /// (原始行集合)儲存輸入的每一行原始字串。
    /// </summary>
    private readonly List<string> lines;

    /// <summary>
    /// (解析文件集合)儲存已成功解析的文件內容。
    /// </summary>
    /// <remarks>
    /// 1. 如果輸入是一個陣列字串，則此集合包含該陣列中的所有文件。
    /// 2. 如果輸入是一個單筆文件字串，則此集合將包含該文件。
    /// 3. 如果任何一行解析失敗，此集合會被清空。
    /// </remarks>
    private readonly List<BsonDocument> documents;

    /// <summary>
    /// 時間戳記前綴
    /// </summary>
    private string timestampPrefix;

    /// <summary>
    /// 標頭文字
    /// </summary>
    private string headerText;

    /// <summary>
    /// 是否嘗試解析成文件。
    /// 若為真且加入的行不是時間戳記行，則嘗試解析為文件。
    /// </summary>
    private bool parseDocuments;

    /// <summary>
    /// 建構函式
    /// </summary>
    internal CommandBuffer(bool tryParseDocuments)
    {
        lines = new List<string>();
        SetPromptDetected(false);
        documents = new List<BsonDocument>();
        // parseDocuments starts at the caller's choice and can only be switched off later, never
        // back on.
        parseDocuments = tryParseDocuments;
    }

    /// <summary>
    /// 加入指令行
    /// </summary>
    internal void AddLine(string line)
    {
        lines.Add(line);

        // 僅解析指令集合第一行內容
        if (lines.Count == 1)
        {
            // Only the first line, trimmed, is checked for a header, so later lines never change
            // the prompt state.
            ParseHeaderLine(lines[0].Trim());
        }

        // 有啟用自動嘗試解析文件功能，就執行解析
        if (parseDocuments && !TimestampLines.IsTimestampLine(line))
        {
            try
            {
                // Surrounding spaces, tabs and line breaks are removed before the bracket test, so
                // an indented array line still counts as an array.
                string text = line.Trim(' ', '\t', '\r', '\n');

                // 如果以 [ 與 ] 開頭結尾，則解析為陣列，因為以字串解析成單筆文件會失敗
                if (text.Length >= 2 && text[0] == '[' && text[text.Length - 1] == ']')
                {
                    // An array line such as [{a:1},{b:2}] adds two documents in one call.
                    documents.AddRange(BsonConverter.ParseDocumentList(text));
                }
                else
                {
                    documents.Add(BsonConverter.ParseDocument(text));
                }
            }
            catch (Exception)
            {
                // Clearing and switching off means HasDocuments returns false from now on, even if
                // later lines would parse.
                documents.Clear();
                parseDocuments = false;
            }
        }
    }

    /// <summary>
    /// 加入接續行
    /// </summary>
    internal void AddContinuationLine(string line)
    {
        // Continuation lines get a fixed prefix and skip both the header check and document
        // parsing.
        lines.Add(StringLookup.GetString(-1399401696) + line);
    }

    /// <summary>
    /// 解析第一行的時間戳記標頭
    /// </summary>
    private void ParseHeaderLine(string line)
    {
        // The header must start with a time in this format; the digits may hold any date or
        // hour, so a line written earlier still counts as a prompt.
        DateTime now = DateTime.UtcNow;
        // Each run of digits in the formatted current UTC time is replaced by the regex \d+, so
        // the pattern keeps the layout but matches any numbers. For example, 12:05 would become
        // \d+:\d+.
        string timeText = Regex.Replace(now.ToString(StringLookup.GetString(-1399401667)), @"\d+", @"\d+");

        // This cheap anchored test rejects non-header lines before the fuller pattern is tried.
        if (!Regex.IsMatch(line, "^" + timeText))
        {
            return;
        }

        string pattern = StringLookup.GetString(-1399708748) + timeText + StringLookup.GetString(-1399401663);
        Match match = Regex.Match(line, pattern);
        if (!match.Success)
        {
            return;
        }

        SetPromptDetected(true);
        // Group 0 is the whole match; the header text comes from group 4 with trailing spaces and
        // colons removed.
        timestampPrefix = match.Groups[0].Value;
        headerText = match.Groups[4].Value.TrimEnd(' ', ':');
        return;
    }

    /// <summary>
    /// 還原多行的查詢指令
    /// </summary>
    internal void AppendOutput(StringBuilder builder, bool appendWhenEmpty)
    {
        // An empty buffer writes nothing unless appendWhenEmpty is set, in which case it writes
        // one fixed line.
        if (lines.Count != 0)
        {
            foreach (string line in lines)
            {
                builder.AppendLine(line);
            }
        }
        else if (appendWhenEmpty)
        {
            builder.AppendLine(StringLookup.GetString(-1399402344));
        }
    }

    /// <summary>
    /// 加上行號後輸出多行指令集合
    /// </summary>
    internal void AppendLocatedOutput(StringBuilder builder, int offset)
    {
        // 根據原始位置的行號與偏移量，計算輸出的行號
        if (GetLineNumber() != -1 && offset != -1)
        {
            // The stored line number is zero-based, so adding 1 gives a one-based number; a line
            // number of 4 with an offset of 10 prints 15.
            builder.Append(StringLookup.GetString(-1399402274) + TextHelpers2.IntToInvariantString(GetLineNumber() + offset + 1) + StringLookup.GetString(-1399715818));
        }
        else
        {
            builder.Append(StringLookup.GetString(-1399402262));
        }

        // 接著寫入標頭文字
        builder.AppendLine(headerText);

        // 再接著寫入其餘的行
        for (int index = 1; index < lines.Count - 1; index++)
        {
            // The loop starts at 1 because headerText stands for the first line. It stops before
            // the last line, which is the line GetLineNumber reads its number from.
            builder.AppendLine(lines[index]);
        }
    }

    /// <summary>
    /// 根據要不要忽略時間戳記行回傳多行的查詢指令
    /// </summary>
    internal string GetText(bool skipTimestampLines)
    {
        StringBuilder builder = new StringBuilder();

        foreach (string line in lines)
        {
            // When skipTimestampLines is false, every line is kept; when true, only lines that are
            // not timestamp lines are kept.
            if (!skipTimestampLines || !TimestampLines.IsTimestampLine(line))
            {
                builder.AppendLine(line);
            }
        }

        return builder.ToString();
    }

    /// <summary>
    /// 讀取：是否偵測到時間戳記標頭行
    /// </summary>
    internal bool IsPromptDetected()
    {
        return promptDetected;
    }

    private void SetPromptDetected(bool value)
    {
        promptDetected = value;
    }

    /// <summary>
    /// 是否有解析出查詢文件
    /// </summary>
    internal bool HasDocuments()
    {
        // After any parse failure this returns false, because parseDocuments has been turned off.
        return parseDocuments && documents.Count != 0;
    }

    /// <summary>
    /// 讀取：解析出的查詢文件
    /// </summary>
    internal List<BsonDocument> GetDocuments()
    {
        // The list itself is returned, so a caller's changes alter the buffer's documents.
        return documents;
    }

    /// <summary>
    /// 讀取：原始查詢行的行號
    /// </summary>
    internal int GetLineNumber()
    {
        // 必須有偵測到標頭行、且查詢行集合不為空才有意義
        if (!IsPromptDetected() || lines.Count == 0)
        {
            // -1 means no header was found or no line was added; AppendLocatedOutput checks for
            // it.
            return -1;
        }

        // 從最後一行開頭取出數字作為行號
        Match match = Regex.Match(lines[lines.Count - 1].Trim(), StringLookup.GetString(-1399402247));
        if (!match.Success)
        {
            return -1;
        }
        // The digits are turned into a zero-based number: "7" gives 6, and digits that fail to
        // parse fall back to 0, giving -1.
        return TextHelpers2.ParseIntOrDefault(match.Groups[1].Value, 0) - 1;
    }
}
