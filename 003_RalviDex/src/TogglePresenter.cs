/*
 * Presents mapping metadata in a grid view where two boolean fields choose between a columns mode
 * and a cells mode. A change in any of the six watched view fields saves the view into the model
 * and then recomputes which controls are enabled. A model change loads the model into the view and
 * ends with the same enabling step. The mapping set is bound to the rows view once in the
 * constructor.
 */
using System;

class TogglePresenter : BasePresenter<IMappingMetadata, IGridView2>, IDocumentStore
{
    public TogglePresenter(IMappingMetadata model, IGridView2 view)
        : base(model, view)
    {
        this.Second.GetColumnHeaders().ValueChanged += OnColumnHeadersChanged;
        this.Second.GetCells().ValueChanged += OnCellsChanged;
        this.Second.GetFooter().ValueChanged += OnFooterChanged;
        this.Second.GetRowHeader().ValueChanged += OnRowHeaderChanged;
        this.Second.GetRowFooter().ValueChanged += OnRowFooterChanged;
        this.Second.GetGridStyle().ValueChanged += OnGridStyleChanged;

        ModelBinder.BindFlag(this.First.GetMappingSet(), this.Second.GetRowsView());
    }

    protected override void OnModelChanged()
    {
        this.LoadModelToView();
    }

    private void OnViewChanged()
    {
        this.SaveViewToModel();
        this.UpdateEnabledStates();
    }

    private void SaveViewToModel()
    {
        // Only the column-headers value decides the mode: true gives Columns and false gives
        // Cells, and the cells field's own value is not read. The footer field's value is not
        // saved here either.
        this.First.SetMappingKind((this.Second.GetColumnHeaders().Value) ? ViewMode.Columns : ViewMode.Cells);
        this.First.SetMappedNames(this.Second.GetHeaderNames());
        this.First.SetTargetNameMap(this.Second.GetRowHeader().Value);
        this.First.SetDescription(this.Second.GetRowFooter().Value);
        this.First.SetSourceName(this.Second.GetGridStyle().Value);
    }

    private void UpdateEnabledStates()
    {
        // Example: with column headers checked the kind is Columns, so the footer is enabled and
        // the row header and row footer are disabled; with Cells it is the reverse.
        this.Second.GetOkButtonBinding().Enabled = this.First.IsMapped();
        this.Second.GetFooter().Enabled = this.First.GetMappingKind() == ViewMode.Columns;
        this.Second.GetRowHeader().Enabled = this.First.GetMappingKind() == ViewMode.Cells;
        this.Second.GetRowFooter().Enabled = this.First.GetMappingKind() == ViewMode.Cells;
    }

    private void LoadModelToView()
    {
        // Each load sets exactly one of the two mode fields to true; a kind other than Columns or
        // Cells throws ArgumentOutOfRangeException before any other field is written.
        switch (this.First.GetMappingKind())
        {
            case ViewMode.Columns:
                this.Second.GetColumnHeaders().Value = true;
                break;

            case ViewMode.Cells:
                this.Second.GetCells().Value = true;
                break;

            default:
                throw new ArgumentOutOfRangeException();
        }

        this.Second.GetRowHeader().Value = this.First.GetTargetNameMap();
        this.Second.GetRowFooter().Value = this.First.GetDescription();
        this.Second.GetGridStyle().SetItems(this.First.GetMappedFieldNames());
        this.Second.GetGridStyle().Value = this.First.GetSourceName();

        this.UpdateEnabledStates();
    }

    private void OnColumnHeadersChanged(IValueHolder<bool> holder)
    {
        this.OnViewChanged();
    }

    private void OnCellsChanged(IValueHolder<bool> holder)
    {
        this.OnViewChanged();
    }

    private void OnFooterChanged(IValueHolder<string> holder)
    {
        this.OnViewChanged();
    }

    private void OnRowHeaderChanged(IValueHolder<string> holder)
    {
        this.OnViewChanged();
    }

    private void OnRowFooterChanged(IValueHolder<string> holder)
    {
        this.OnViewChanged();
    }

    private void OnGridStyleChanged(IValueHolder<string> holder)
    {
        this.OnViewChanged();
    }
}
