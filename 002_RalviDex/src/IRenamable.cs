/// <summary>
/// Extends ISettingsView2 with two string setters: Rename takes a name and Relabel takes a label.
/// </summary>
internal interface IRenamable : ISettingsView2
{
    void Rename(string name);
    void Relabel(string label);
}
