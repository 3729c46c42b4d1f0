using System.Collections.Generic;

/// <summary>
/// Filter page contract; IsNew tells whether PrepareNew or LoadFromItem filled the page.
/// </summary>
internal interface IFilterView : IPageActions
{
    void PrepareNew(IUserStore store);
    void LoadFromItem(INodeView2 item);
    bool IsEditing();
    IEnumerable<string> AvailableNames();
    TextObservable GetDatabaseName();
    IntegerValue GetPort();
    DoubleSetting3 GetTimeoutSeconds();
    BoolSetting GetEncryptionEnabled();
    BoolSetting GetVerifyServer();
    BoolSetting GetSkipValidation();
    IntegerValue GetRetryCount();
    IntegerValue GetParallelism();
    TextObservable GetFolderPath();
    StateNotifier GetSaveCommand();
}
