using DevExpress.XtraTreeList.Nodes;
using MongoDB.Bson;

namespace RalviDex;

/// <summary>
/// 類別：游標狀態
/// </summary>
internal sealed class CursorState
{
    /// <summary>
    /// 批次大小
    /// </summary>
    private int batchSize;

    /// <summary>
    /// 游標識別碼
    /// </summary>
    private string cursorId;

    /// <summary>
    /// 接續權杖
    /// </summary>
    private string continuationToken;

    /// <summary>
    /// 篩選文件
    /// </summary>
    private BsonDocument filter;

    /// <summary>
    /// 建構式
    /// </summary>
    internal CursorState()
    {
        // A new cursor starts with a batch size of 1 and empty id and token. The filter stays null
        // until it is set.
        SetTextIndexVersion(1);
        SetDefaultLanguage(string.Empty);
        SetLanguageOverride(string.Empty);
    }

    /// <summary>
    /// [讀取/設定] 批次大小
    /// </summary>
    internal int GetTextIndexVersion()
    {
        return batchSize;
    }

    internal void SetTextIndexVersion(int value)
    {
        batchSize = value;
    }

    /// <summary>
    /// [讀取/設定] 游標識別碼
    /// </summary>
    internal string GetDefaultLanguage()
    {
        return cursorId;
    }

    internal void SetDefaultLanguage(string value)
    {
        cursorId = value;
    }

    /// <summary>
    /// [讀取/設定] 接續權杖
    /// </summary>
    internal string GetLanguageOverride()
    {
        return continuationToken;
    }

    internal void SetLanguageOverride(string value)
    {
        continuationToken = value;
    }

    /// <summary>
    /// [讀取/設定] 篩選文件
    /// </summary>
    internal BsonDocument GetWeights()
    {
        return filter;
    }

    internal void SetWeights(BsonDocument value)
    {
        filter = value;
    }
}
