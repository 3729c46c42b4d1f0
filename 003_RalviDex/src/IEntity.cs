/// <summary>
/// A styled control with an owning item that opens, deletes and moves entries by name. It exposes
/// four view toggles, boolean and integer settings, a display mode, tag, alias and label sequences
/// and a title. Changed, saved, loaded and shutdown events each go through paired add and remove
/// methods.
/// </summary>
internal interface IEntity : IStyledControl {
    void SetOwner(IItem item);
    void Open(string name);
    void Delete(string name);
    void Move(string source, string target);
    IToggleControl PrimaryView();
    IToggleControl SecondaryView();
    IToggleControl ArchiveView();
    IToggleControl TrashView();
    BooleanValue Metadata();
    BooleanValue Properties();
    DisplayMode Mode();
    /// <summary>
    /// Context and Session hand out two different database abstractions, one typed for SQL and one
    /// for MySQL.
    /// </summary>
    ISqlDatabase Context();
    IMySqlDatabase Session();
    System.Collections.Generic.IEnumerable<string> Tags();
    System.Collections.Generic.IEnumerable<string> Aliases();
    System.Collections.Generic.IEnumerable<string> Labels();
    IntSetting Options();
    IntSetting Defaults();
    BooleanValue Header();
    string Title();
    void AddChangedHandler(ChangedHandler handler);
    void RemoveChangedHandler(ChangedHandler handler);
    void AddSavedHandler(SavedHandler handler);
    void RemoveSavedHandler(SavedHandler handler);
    void AddLoadedHandler(EntityLoadedHandler handler);
    void RemoveLoadedHandler(EntityLoadedHandler handler);
    void AddShutdownHandler(ShutdownHandler handler);
    void RemoveShutdownHandler(ShutdownHandler handler);
}
