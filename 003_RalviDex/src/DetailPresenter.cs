/*
 * Presents schema metadata in a detail view, building on ExtendedPresenter's panel-state handling.
 * Each model change first refreshes the panel state in the base. It then selects the page that
 * matches the schema kind, copies the query limit, schema name and three display options into
 * editors, and binds the remaining schema fields to edits, checks and selectors. It also wires
 * title and schema events in both directions. SaveToModel runs on the model's Closed event: the
 * base saves the panel state, then the limit, name and display options are written back.
 */
using System;

class DetailPresenter : ExtendedPresenter<IEntitySchemaMetadata, IDetailView>, IDetailScreen
{
    public DetailPresenter(IEntitySchemaMetadata model, IDetailView view) :
        base(model, view)
    {
    }

    protected override void OnModelChanged()
    {
        // The base call comes first, so the panel-state controls are filled before the
        // schema-specific ones.
        base.OnModelChanged();

        // ToOptionsPage throws for a schema kind it does not list, and the exception stops the
        // rest of this refresh.
        this.Second.SetSelectedPage(DetailPresenter.ToOptionsPage(this.First.GetSchemaKind()));
        this.Second.GetLimitEdit().Value = this.First.GetSchemaRoot().GetQueryOptions().GetLimit();
        // The item list is filled before the value is set; the field keys, field values and field
        // name list editors below follow the same order.
        this.Second.GetSchemaNameEdit().SetItems(this.First.GetSchemaNames());
        this.Second.GetSchemaNameEdit().Value = this.First.GetSchemaName();
        this.Second.GetPrimaryOptionEdit().Value = this.First.GetSchemaRoot().GetDisplayOptions().GetPrimaryOption();
        // Bindings go through ModelBinder or ControlBinder, while the limit, the name and the
        // three display options are copied here as plain values and written back only in
        // SaveToModel.
        ModelBinder.BindText(this.First.GetSchemaFieldSet(), this.Second.GetFieldSetEdit());
        ModelBinder.BindText(this.First.GetSchemaFieldList(), this.Second.GetFieldListEdit());
        ModelBinder.BindText(this.First.GetSchemaTypeSet(), this.Second.GetTypeSetEdit());
        this.Second.GetSecondaryOptionEdit().Value = this.First.GetSchemaRoot().GetDisplayOptions().GetSecondaryOption();
        this.Second.GetTertiaryOptionEdit().Value = this.First.GetSchemaRoot().GetDisplayOptions().GetTertiaryOption();
        ModelBinder.BindFlag(this.First.GetSchemaTypeMap(), this.Second.GetTypeMapCheck());
        ModelBinder.BindFlag(this.First.GetSchemaTypeNames(), this.Second.GetTypeNamesCheck());
        ModelBinder.BindFlag(this.First.GetSchemaTypeValues(), this.Second.GetTypeValuesCheck());
        ModelBinder.BindFlag(this.First.GetSchemaTypeKeys(), this.Second.GetTypeKeysCheck());
        ModelBinder.BindText(this.First.GetSchemaFieldMap(), this.Second.GetFieldMapEdit());
        this.Second.GetFieldKeysEdit().SetItems(this.First.GetSchemaFieldNames());
        ModelBinder.BindText(this.First.GetSchemaFieldKeys(), this.Second.GetFieldKeysEdit());
        this.Second.GetFieldValuesEdit().SetItems(this.First.GetSchemaFieldNameSet());
        ModelBinder.BindText(this.First.GetSchemaFieldValues(), this.Second.GetFieldValuesEdit());
        ModelBinder.BindSelection(this.First.GetSchemaTypeMapValues(), this.Second.GetTypeMapValuesSelector());
        ModelBinder.BindSelection(this.First.GetSchemaTypeMapNames(), this.Second.GetTypeMapNamesSelector());
        this.Second.GetFieldNameListEdit().SetItems(this.First.GetSchemaRefNames());
        ModelBinder.BindText(this.First.GetSchemaFieldNameList(), this.Second.GetFieldNameListEdit());
        ModelBinder.BindFlag(this.First.GetSchemaRefSet(), this.Second.GetRefSetCheck());
        ModelBinder.BindFlag(this.First.GetSchemaRefList(), this.Second.GetRefListCheck());
        ModelBinder.BindFlag(this.First.GetSchemaRefKeys(), this.Second.GetRefKeysCheck());
        ModelBinder.BindSelection(this.First.GetSchemaTypeMapAlt(), this.Second.GetTypeMapAltSelector());
        ModelBinder.BindSelection(this.First.GetSchemaTypeMapKeys(), this.Second.GetTypeMapKeysSelector());
        this.Second.SetRefNames(this.First.GetSchemaRefNameList());
        this.Second.SetTitle(this.First.GetSchemaTitle());

        ControlBinder.BindView(this.First.GetSchemaCollection(), this.Second.GetCollectionButton());
        ControlBinder.BindView(this.First.GetSchemaCollectionAlt(), this.Second.GetCollectionAltButton());
        ModelBinder.BindFlag(this.First.GetSchemaRefMap(), this.Second.GetRefMapCheck());

        // Schema removal re-reads the title, a schema change sets the header text and a rename
        // sets the subheader; title edits in the view flow back through OnViewTitleChanged.
        this.First.AddSchemaRemovedHandler(this.OnCommit);
        this.First.AddSchemaChangedHandler(this.OnTitle);
        this.First.AddSchemaRenamedHandler(this.OnSubtitle);
        this.Second.AddTitleChangedHandler(this.OnViewTitleChanged);

        ModelBinder.BindInteger(this.First.GetSchemaRules(), this.Second.GetRulesEdit());
    }

    /// <summary>
    /// Maps each of the seven PageTemplate values to the OptionsPage of the same name, for example
    /// PageTemplate.Query to OptionsPage.Query; any other value throws ArgumentOutOfRangeException
    /// naming modelPage.
    /// </summary>
    private static OptionsPage ToOptionsPage(PageTemplate modelPage)
    {
        switch (modelPage)
        {
            default:
                throw new System.ArgumentOutOfRangeException("modelPage");

            case PageTemplate.General:
                return OptionsPage.General;

            case PageTemplate.Appearance:
                return OptionsPage.Appearance;

            case PageTemplate.Connection:
                return OptionsPage.Connection;

            case PageTemplate.Editor:
                return OptionsPage.Editor;

            case PageTemplate.Grid:
                return OptionsPage.Grid;

            case PageTemplate.Query:
                return OptionsPage.Query;

            case PageTemplate.Advanced:
                return OptionsPage.Advanced;
        }
    }

    protected override void SaveToModel()
    {
        // The base saves the panel state first; then come the schema values, with the limit edit's
        // value cast to int before SetLimit.
        base.SaveToModel();

        this.First.GetSchemaRoot().GetQueryOptions().SetLimit((int)this.Second.GetLimitEdit().Value);
        this.First.SetSchemaName(this.Second.GetSchemaNameEdit().Value);
        this.First.GetSchemaRoot().GetDisplayOptions().SetPrimaryOption(this.Second.GetPrimaryOptionEdit().Value);
        this.First.GetSchemaRoot().GetDisplayOptions().SetSecondaryOption(this.Second.GetSecondaryOptionEdit().Value);
        this.First.GetSchemaRoot().GetDisplayOptions().SetTertiaryOption(this.Second.GetTertiaryOptionEdit().Value);
    }

    private void OnCommit()
    {
        this.Second.SetTitle(this.First.GetSchemaTitle());
    }

    private void OnTitle(string text)
    {
        this.Second.SetHeaderText(text);
    }

    private void OnSubtitle(string text)
    {
        this.Second.SetSubheaderText(text);
    }

    /// <summary>
    /// Title edits in the view are pushed into the model; the model's title reaches the view again
    /// only through SetTitle in OnModelChanged and OnCommit.
    /// </summary>
    private void OnViewTitleChanged()
    {
        this.First.SetSchemaTitle(this.Second.GetTitle());
    }
}
