using System.Collections.Generic;

/// <summary>
/// The role editor window as FilterBinder drives it: apply, cancel and show-command commands, the
/// name and write-concern editors, the roles (Layers) and privileges (Effects) lists with their
/// change events, and the database/collection lookups.
/// </summary>
internal interface IDialogForm : IWidget
{
    void SetPaths(string[] databases);

    void SetPatterns(string[] collections);

    void SetTheme(string current);

    IColumnView ApplyButton { get; }

    IColumnView CancelButton { get; }

    IColumnView HelpButton { get; }

    ITextBinding NameEditor { get; }

    ITextBinding DescriptionEditor { get; }

    ICheckBinding EnabledEditor { get; }

    INumericBinding LimitEditor { get; }

    List<DbRole> Layers { get; set; }

    List<Privilege> Effects { get; set; }

    void AddLayersChanged(FilterHandler2 handler);

    void RemoveLayersChanged(FilterHandler2 handler);

    void AddEffectsChanged(OptionsHandler handler);

    void RemoveEffectsChanged(OptionsHandler handler);

    void AddRoleLookup(RoleLookupCallback handler);

    void RemoveRoleLookup(RoleLookupCallback handler);

    void AddCollectionsLookup(CollectionsLookup handler);

    void RemoveCollectionsLookup(CollectionsLookup handler);
}
