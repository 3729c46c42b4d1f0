/*
 * Two-way wiring between a database connection view (the first handle) and the main editor (the
 * second). The constructor pairs each view property or command with one editor control, through
 * BindingExtensions3.BindEditor or BindingExtensions22.BindOptions, and then subscribes to change
 * events on both sides. PushToView copies the choice lists, mode, toolbar state, entry tabs and
 * selection from the view to the editor. After that, the event handlers keep the selected index
 * and the entry list in step as either side changes. OnCompleted removes the event subscriptions
 * the constructor added.
 */
using System;
using System.Collections.Generic;

internal sealed class EntityMapper : BindingBase<IDatabaseView, IMainEditor>, IBindable4, IHandlePair<IDatabaseView, IMainEditor>
{
    public EntityMapper(IDatabaseView view, IMainEditor editor) : base(view, editor)
    {
        // BindOptions pairs commands with tool strips and status labels, and BindEditor pairs
        // value properties with text fields, panels, trees and menu items.
        BindingExtensions22.BindOptions(GetFirst().ConnectCommand(), GetSecond().GetSecondToolStrip());
        BindingExtensions22.BindOptions(GetFirst().TestCommand(), GetSecond().GetThirdToolStrip());
        // Fills the first text field's choices from the view's scheme names before TypeLabel is
        // bound to that same field on the next line.
        GetSecond().GetFirstTextField().SetItems(GetFirst().SchemeNames());
        // The cast throws InvalidCastException if the editor's field is not a TextBinding; the
        // same holds for the third text field cast further down.
        BindingExtensions3.BindEditor(GetFirst().TypeLabel(), (TextBinding)GetSecond().GetFirstTextField());
        BindingExtensions3.BindEditor(GetFirst().AuthDatabaseText(), GetSecond().GetEleventhPanel());
        BindingExtensions3.BindEditor(GetFirst().ConnectionStringValue(), GetSecond().GetFourthTextField());
        BindingExtensions3.BindEditor(GetFirst().HostText(), GetSecond().GetFirstPanel());
        BindingExtensions3.BindEditor(GetFirst().PortNumber(), GetSecond().GetFirstTree());
        BindingExtensions3.BindEditor(GetFirst().UserNameText(), GetSecond().GetThirdPanel());
        BindingExtensions3.BindEditor(GetFirst().PasswordText(), GetSecond().GetFourthPanel());
        BindingExtensions3.BindEditor(GetFirst().AuthMechanismText(), GetSecond().GetFifthPanel());
        BindingExtensions3.BindEditor(GetFirst().ConnectionTypeText(), (TextBinding)GetSecond().GetThirdTextField());
        BindingExtensions3.BindEditor(GetFirst().DescriptionText(), GetSecond().GetFirstMenuItem());
        BindingExtensions3.BindEditor(GetFirst().SecureFlag(), GetSecond().GetSecondMenuItem());
        BindingExtensions3.BindEditor(GetFirst().ReadPreferenceText(), GetSecond().GetSixthPanel());
        BindingExtensions3.BindEditor(GetFirst().AuthSourceText(), GetSecond().GetEighthPanel());
        BindingExtensions3.BindEditor(GetFirst().ReplicaSetText(), GetSecond().GetSeventhPanel());
        BindingExtensions3.BindEditor(GetFirst().TlsEnabledFlag(), GetSecond().GetThirdMenuItem());
        BindingExtensions3.BindEditor(GetFirst().CertFlag(), GetSecond().GetFourthMenuItem());
        BindingExtensions3.BindEditor(GetFirst().DirectConnectFlag(), GetSecond().GetFifthMenuItem());
        BindingExtensions3.BindEditor(GetFirst().RetryEnabledText(), GetSecond().GetNinthPanel());
        BindingExtensions22.BindOptions(GetFirst().RetryCommand(), GetSecond().GetFirstToolStrip());
        BindingExtensions3.BindEditor(GetFirst().TimeoutValue(), GetSecond().GetFirstTree2());
        BindingExtensions3.BindEditor(GetFirst().MaxPoolValue(), GetSecond().GetSecondTree());
        BindingExtensions3.BindEditor(GetFirst().SeedHosts(), GetSecond().GetThirdTextField2());
        BindingExtensions3.BindEditor(GetFirst().SeedHostText(), GetSecond().GetTenthPanel());
        BindingExtensions3.BindEditor(GetFirst().ReplicaHostEntries(), GetSecond().GetSecondTextField());
        BindingExtensions3.BindEditor(GetFirst().UseSslFlag(), GetSecond().GetSixthMenuItem());
        BindingExtensions3.BindEditor(GetFirst().TlsCaText(), GetSecond().GetTwelfthPanel());
        BindingExtensions3.BindEditor(GetFirst().HeartbeatValue(), GetSecond().GetThirdTree());
        BindingExtensions3.BindEditor(GetFirst().CertPathText(), GetSecond().GetThirteenthPanel());
        BindingExtensions3.BindEditor(GetFirst().CertPasswordText(), GetSecond().GetFourteenthPanel());
        BindingExtensions3.BindEditor(GetFirst().UseCertFlag(), GetSecond().GetSeventhMenuItem());
        BindingExtensions3.BindEditor(GetFirst().CertKeyText(), GetSecond().GetFifteenthPanel());
        BindingExtensions3.BindEditor(GetFirst().ExtraOptionsText(), GetSecond().GetSixteenthPanel());
        BindingExtensions22.BindOptions(GetFirst().ExportCommand(), GetSecond().GetFirstStatusLabel());
        BindingExtensions22.BindOptions(GetFirst().ImportCommand(), GetSecond().GetSecondStatusLabel());
        BindingExtensions22.BindOptions(GetFirst().CopyCommand(), GetSecond().GetThirdStatusLabel());
        BindingExtensions22.BindOptions(GetFirst().PasteCommand(), GetSecond().GetFourthStatusLabel());
        BindingExtensions22.BindOptions(GetFirst().BrowseCommand(), GetSecond().GetFifthStatusLabel());
        BindingExtensions3.BindEditor(GetFirst().ApplicationNameText(), GetSecond().GetSecondPanel());
        BindingExtensions3.BindEditor(GetFirst().CommandLineFlag(), GetSecond().GetEighthMenuItem());
        BindingExtensions3.BindEditor(GetFirst().ColorValue(), GetSecond().GetMenuBar());
        BindingExtensions3.BindEditor(GetFirst().AppNameText(), GetSecond().GetSeventeenthPanel());
        // Five handlers are subscribed here and OnCompleted removes exactly these five, so any
        // handler added here needs a matching removal there.
        GetFirst().AddCompletedHandler(OnCompleted);
        GetFirst().AddConnectionChanged(OnEntriesChanged);
        GetFirst().AddSettingsChanged(OnSettingsReset);
        GetSecond().AddTabChangedHandler(OnTabChanged);
        GetSecond().AddTextChangedHandler(OnEntrySelected);
    }

    /// <summary>
    /// Refreshes the editor from the current view state. Tabs are set before the selected index,
    /// here and in OnEntriesChanged, so the index is applied to the newly built entry list.
    /// </summary>
    protected override void PushToView()
    {
        // Auth mode choices are reloaded on every push, while the scheme names are loaded only
        // once, in the constructor.
        GetSecond().GetThirdTextField().SetItems(GetFirst().AuthModes());
        GetSecond().SetMenuItems(MapMode(GetFirst().GetRequestedMode()));
        GetSecond().SetToolbarVisible(GetFirst().IsSessionActive());
        GetSecond().SetPrimaryNames(GetFirst().ServerNames());
        GetSecond().SetTabs(BuildEntries());
        GetSecond().SetSelectedIndex(GetFirst().SelectedIndex());
        GetSecond().SetTabNames(GetFirst().DatabaseNames());
    }

    /// <summary>
    /// One-to-one translation of the view's requested mode to the editor's menu set. Any other
    /// value, such as an undefined integer cast to the enum, throws ArgumentOutOfRangeException.
    /// </summary>
    private MenuItemSet MapMode(RequestedMode mode)
    {
        MenuItemSet result;
        switch (mode)
        {
            case RequestedMode.Extended:
                result = MenuItemSet.Extended;
                break;
            case RequestedMode.Reduced:
                result = MenuItemSet.Reduced;
                break;
            case RequestedMode.Standard:
                result = MenuItemSet.Standard;
                break;
            default:
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399423244));
        }
        return result;
    }

    /// <summary>
    /// Removes itself along with the other four handlers, so after completion neither side's events
    /// reach this mapper and a second completion is not handled.
    /// </summary>
    private void OnCompleted()
    {
        GetFirst().RemoveCompletedHandler(OnCompleted);
        GetFirst().RemoveConnectionChanged(OnEntriesChanged);
        GetFirst().RemoveSettingsChanged(OnSettingsReset);
        GetSecond().RemoveTabChangedHandler(OnTabChanged);
        GetSecond().RemoveTextChangedHandler(OnEntrySelected);
    }

    /// <summary>
    /// After a settings reset only the selection is resynced; the entry list is left as it was.
    /// </summary>
    private void OnSettingsReset()
    {
        GetSecond().SetSelectedIndex(GetFirst().SelectedIndex());
    }

    /// <summary>
    /// A connection change rebuilds the whole entry list from ReplicaMemberArray and then reapplies
    /// the view's index.
    /// </summary>
    private void OnEntriesChanged()
    {
        GetSecond().SetTabs(BuildEntries());
        GetSecond().SetSelectedIndex(GetFirst().SelectedIndex());
    }

    /// <summary>
    /// Editor-to-view direction: the tab the user picks becomes the view's selected index.
    /// </summary>
    private void OnTabChanged()
    {
        GetFirst().SetSelectedIndex(GetSecond().GetSelectedIndex());
    }

    /// <summary>
    /// Text entered or picked in the editor is passed unchanged to the view's SelectEntry.
    /// </summary>
    private void OnEntrySelected(string text)
    {
        GetFirst().SelectEntry(text);
    }

    /// <summary>
    /// Projects each replica member into a DiagnosticEntry keyed by the member's id, with ten more
    /// member values copied to the entry's setters in a fixed one-to-one mapping. An empty member
    /// array gives an empty result, and the list is copied to an array before it is returned.
    /// </summary>
    private IEnumerable<DiagnosticEntry> BuildEntries()
    {
        var entries = new List<DiagnosticEntry>();
        foreach (ConnectionSettings6 member in GetFirst().ReplicaMemberArray())
        {
            var entry = new DiagnosticEntry(member.GetId());
            entry.SetPath(member.GetHost());
            entry.SetLine(member.GetPort());
            entry.SetHasDetail(member.GetUseSsh());
            entry.SetDetail(member.GetUsername());
            entry.SetColumn(member.GetSshPort());
            entry.SetSource(member.GetDatabase());
            entry.SetCode(member.GetAuthSource());
            entry.SetIsWarning(member.GetUseTls());
            entry.SetHint(member.GetPassword());
            entry.SetNote(member.GetReplicaSet());
            entries.Add(entry);
        }
        return entries.ToArray();
    }
}
