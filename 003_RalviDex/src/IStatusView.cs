using MongoDB.Bson;

internal interface IStatusView : IWidget
{
    IColumnView Outline { get; }

    IColumnView Sections { get; }

    IColumnView Summary { get; }

    void SetWrap(bool wrap);

    void SetTitle(string title);

    /// <summary>
    /// Import takes names and documents as two separate arrays.
    /// </summary>
    void Import(string[] names, BsonDocument[] documents);

    string FileName { get; set; }

    event DetailsChangedHandler FileSaved;
}
