using MongoDB.Bson;

internal interface IStatusView : IWidget
{
    IColumnView RefreshAction { get; }

    IColumnView ExportAction { get; }

    IColumnView CopyAction { get; }

    void SetRefreshing(bool refreshing);

    void ShowError(string errorMessage);

    /// <summary>
    /// LoadPages takes names and documents as two separate arrays.
    /// </summary>
    void LoadPages(string[] keys, BsonDocument[] results);

    string SelectedPageTitle { get; set; }

    event DetailsChangedHandler PageSelectionChanged;
}
