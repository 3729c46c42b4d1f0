/*
 * Binds a wizard page model to a data view in both directions. The constructor binds four option
 * lists and thirteen editors, seeds one status list, and subscribes seven page events and two view
 * events, which DetachHandlers removes. OnInitialize pushes the current page, the button and input
 * item lists, and the read format into the view. Page events then refresh the view's page, rows,
 * tables, caption and named values. View events write the chosen format and edited server entries
 * back to the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class SettingsBinding : ViewPresenterBase<IWizardPage, IDataView>, IWizardBinding, IPresenterBinding<IWizardPage, IDataView>, IBindingSource<IWizardPage, IDataView>
{
    public SettingsBinding(IWizardPage page, IDataView view, ViewContext context) : base(page, view, context)
    {
        // Roles map to the fourth list and users to the third, not in source order.
        BindingExtensions22.BindOptions(this.GetFirst().GetHosts(), this.GetSecond().GetFirstList());
        BindingExtensions22.BindOptions(this.GetFirst().GetPorts(), this.GetSecond().GetSecondList());
        BindingExtensions22.BindOptions(this.GetFirst().GetRoles(), this.GetSecond().GetFourthList());
        BindingExtensions22.BindOptions(this.GetFirst().GetUsers(), this.GetSecond().GetThirdList());
        BindingExtensions3.BindEditor(this.GetFirst().GetServerName(), this.GetSecond().GetHeaderView());
        BindingExtensions3.BindEditor(this.GetFirst().GetServerType(), this.GetSecond().GetFirstButton());
        BindingExtensions3.BindEditor(this.GetFirst().GetAddress(), this.GetSecond().GetSecondButton());
        BindingExtensions3.BindEditor(this.GetFirst().GetReplicaSetName(), this.GetSecond().GetThirdButton());
        BindingExtensions3.BindEditor(this.GetFirst().GetPort(), this.GetSecond().GetSpinner());
        BindingExtensions3.BindEditor(this.GetFirst().GetDatabase(), this.GetSecond().GetLink());
        BindingExtensions3.BindEditor(this.GetFirst().GetResultSet(), this.GetSecond().GetFirstInput());
        BindingExtensions3.BindEditor(this.GetFirst().GetResultText(), this.GetSecond().GetSecondInput());
        BindingExtensions3.BindEditor(this.GetFirst().GetTimeout(), this.GetSecond().GetLabel());
        BindingExtensions3.BindEditor(this.GetFirst().GetSchema(), this.GetSecond().GetFooterView());
        BindingExtensions3.BindEditor(this.GetFirst().GetIndexName(), this.GetSecond().GetHint());
        BindingExtensions3.BindEditor(this.GetFirst().GetIndexKey(), this.GetSecond().GetFirstStatus());
        // This status view gets its items at construction. The button and input lists are filled
        // later in OnInitialize.
        this.GetSecond().GetSecondStatus().SetItems(this.GetFirst().GetIndexNames());
        BindingExtensions3.BindEditor(this.GetFirst().GetIndexFilter(), this.GetSecond().GetSecondStatus());
        // Each event is paired with the handler named here, and DetachHandlers removes exactly
        // these pairs. For example, the progress event clears the view and the close event sets a
        // named value.
        this.GetFirst().AddStateChangedHandler(this.OnPageChanged);
        this.GetFirst().AddCompletedHandler(this.OnReloaded);
        this.GetFirst().AddErrorHandler(this.OnErrorRaised);
        this.GetFirst().AddLogHandler(this.OnServerAdded);
        this.GetFirst().AddProgressHandler(this.OnPageClosed);
        this.GetFirst().AddCloseHandler(this.OnPageNotified);
        this.GetFirst().AddOpenHandler(this.OnOpened);
        this.GetSecond().AddRefreshHandler(this.OnViewRefreshed);
        this.GetSecond().AddFormatHandler(this.OnRoleChanged);
    }

    protected override void OnInitialize()
    {
        // ToFileTypePage throws for any page kind outside its six cases, which makes
        // initialization fail.
        this.GetSecond().Bind(ToFileTypePage(this.GetFirst().GetCluster()));
        this.GetSecond().GetFirstButton().SetItems(this.GetFirst().GetTags());
        this.GetSecond().GetSecondButton().SetItems(this.GetFirst().GetAddresses());
        this.GetSecond().GetThirdButton().SetItems(this.GetFirst().GetEndpoints());
        this.GetSecond().GetSecondInput().SetItems(this.GetFirst().GetParameters());
        // ToViewFormat throws for any format other than Json or Csv.
        this.GetSecond().SetMode(this.ToViewFormat(this.GetFirst().GetReadPreference()));
    }

    protected override void DetachHandlers()
    {
        this.GetFirst().RemoveStateChangedHandler(this.OnPageChanged);
        this.GetFirst().RemoveCompletedHandler(this.OnReloaded);
        this.GetFirst().RemoveErrorHandler(this.OnErrorRaised);
        this.GetFirst().RemoveLogHandler(this.OnServerAdded);
        this.GetFirst().RemoveProgressHandler(this.OnPageClosed);
        this.GetFirst().RemoveCloseHandler(this.OnPageNotified);
        this.GetFirst().RemoveOpenHandler(this.OnOpened);
        this.GetSecond().RemoveRefreshHandler(this.OnViewRefreshed);
        this.GetSecond().RemoveFormatHandler(this.OnRoleChanged);
    }

    private void OnPageChanged()
    {
        FileTypePage page = ToFileTypePage(this.GetFirst().GetCluster());
        this.GetSecond().Bind(page);
        // Only the import options page does extra work, refreshing the first status list with the
        // current column names. The other pages need only the Bind call above.
        switch (page)
        {
            case FileTypePage.ImportOptions:
                this.GetSecond().GetFirstStatus().SetItems(this.GetFirst().GetColumnNames());
                break;
            case FileTypePage.FileType:
            case FileTypePage.CsvFileOptions:
            case FileTypePage.CsvCollectionOptions:
            case FileTypePage.JsonFileOptions:
            case FileTypePage.Log:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    private void OnReloaded()
    {
        this.GetSecond().SetRows(this.GetFirst().GetRows());
    }

    private void OnErrorRaised()
    {
        // All three view collections are replaced from the page's current state at once, not
        // updated incrementally.
        this.GetSecond().SetColumns(this.GetFirst().GetWarnings());
        this.GetSecond().SetItems(ToRoleKeys(this.GetFirst().GetServers()));
        this.GetSecond().SetTable(this.GetFirst().GetResultRows());
    }

    private void OnServerAdded(int index, NamedSetting setting)
    {
        // Inserts a single entry at the given index, whereas OnErrorRaised replaces the whole
        // list.
        this.GetSecond().InsertItem(index, new RoleKey(setting.GetName(), setting.GetValue(), setting.IsEnabled()));
    }

    /// <summary>
    /// Builds a new list in one pass. An empty settings list gives an empty list, and a null one
    /// throws from Select.
    /// </summary>
    private static List<RoleKey> ToRoleKeys(IList<NamedSetting> settings)
    {
        return settings.Select(setting => new RoleKey(setting.GetName(), setting.GetValue(), setting.IsEnabled())).ToList();
    }

    private void OnPageClosed()
    {
        this.GetSecond().Clear2();
    }

    private void OnOpened(string caption)
    {
        this.GetSecond().SetCaption(caption);
    }

    private void OnPageNotified(string name, bool value)
    {
        this.GetSecond().SetValue(name, value);
    }

    private void OnViewRefreshed()
    {
        // Writes the view's format back to the page, the inverse of the conversion in
        // OnInitialize.
        this.GetFirst().SetReadPreference(this.ToExportFormat(this.GetSecond().GetMode()));
    }

    private void OnRoleChanged(int index, RoleKey roleKey)
    {
        // Rebuilds the setting from the role key's three parts in the same order ToRoleKeys used
        // to create it, so a round trip keeps name, value and flag.
        this.GetFirst().SetServerAt(index, new NamedSetting(roleKey.GetRoleName(), roleKey.GetDatabaseName(), roleKey.IsAdmin()));
    }

    /// <summary>
    /// Maps each page kind to the page of the same name. Unmapped values throw
    /// ArgumentOutOfRangeException carrying the value.
    /// </summary>
    private static FileTypePage ToFileTypePage(PageSourceKind kind)
    {
        switch (kind)
        {
            case PageSourceKind.FileType:
                return FileTypePage.FileType;
            case PageSourceKind.CsvFileOptions:
                return FileTypePage.CsvFileOptions;
            case PageSourceKind.CsvCollectionOptions:
                return FileTypePage.CsvCollectionOptions;
            case PageSourceKind.JsonFileOptions:
                return FileTypePage.JsonFileOptions;
            case PageSourceKind.ImportOptions:
                return FileTypePage.ImportOptions;
            case PageSourceKind.Log:
                return FileTypePage.Log;
            default:
                throw new ArgumentOutOfRangeException(nameof(kind), kind, null);
        }
    }

    /// <summary>
    /// The two format converters are exact inverses over Json and Csv, and both throw on any other
    /// value.
    /// </summary>
    private ExportFormat2 ToViewFormat(ExportFormat format)
    {
        switch (format)
        {
            case ExportFormat.Json:
                return ExportFormat2.Json;
            case ExportFormat.Csv:
                return ExportFormat2.Csv;
            default:
                throw new ArgumentOutOfRangeException(nameof(format), format, null);
        }
    }

    private ExportFormat ToExportFormat(ExportFormat2 format)
    {
        switch (format)
        {
            case ExportFormat2.Json:
                return ExportFormat.Json;
            case ExportFormat2.Csv:
                return ExportFormat.Csv;
            default:
                throw new ArgumentOutOfRangeException(nameof(format), format, null);
        }
    }
}
