/// <summary>
/// Keeps a record grid model and an action view in step: the model's row-added, row-removed and
/// refreshed events redraw the records, value text and button states in the view, while the view's
/// key edits and its open, close and reset buttons call into the model. Button enabled states are
/// re-read from the model through UpdateButtons on each of those three model events. RebindViews
/// detaches the key handler and the three model handlers that the constructor attaches.
/// </summary>
class ActionPresenter : WindowPresenterBase2<IRecordGrid, IActionView>, IActionScreen
{
    public ActionPresenter(IRecordGrid model, IActionView view, IBindingSource bindingSource) :
        base(model, view, bindingSource)
    {
        // Each of these three model handlers calls UpdateButtons first, so button states follow
        // every grid change.
        this.First.AddRowAdded(this.OnRowAdded);
        this.First.AddRowRemoved(this.OnRowRemoved);
        this.First.AddRefreshed(this.OnRefreshed);

        this.Second.GetOpenButton().AddEditValidatedHandler(this.OnOpenClicked);
        this.Second.GetCloseButton().AddEditValidatedHandler(this.OnCloseClicked);
        this.Second.GetResetButton().AddEditValidatedHandler(this.OnResetClicked);

        this.Second.AddKeyChangedHandler(this.OnKeyChanged);
    }

    private void OnKeyChanged()
    {
        // Copies the key typed in the view into the model; the opposite direction happens in
        // OnRowRemoved.
        this.First.SetKey(this.Second.GetKey());
    }

    private void OnRefreshed()
    {
        this.UpdateButtons();
        this.Second.SetNewRecordMode(false);
        this.Second.ShowRecords(this.First.GetFieldNames(), this.First.GetRecords());
        this.Second.SetValueText(this.First.GetValueText());
    }

    private void OnRowAdded()
    {
        this.UpdateButtons();
        // A newly added row puts the view in new-record mode and blanks its value text; only
        // OnRefreshed and OnRowRemoved turn that mode off again.
        this.Second.SetNewRecordMode(true);
        this.Second.SetValueText(string.Empty);
    }

    private void OnRowRemoved()
    {
        this.UpdateButtons();
        this.Second.SetNewRecordMode(false);
        this.Second.ShowRecords(this.First.GetFieldNames(), this.First.GetRecords());
        // After a removal the model's current key is pushed back into the view, so the view shows
        // the key the model now holds.
        this.Second.SetKey(this.First.GetKey());
    }

    protected override void CreateBindings()
    {
    }

    protected override void RebindViews()
    {
        this.Second.RemoveKeyChangedHandler(this.OnKeyChanged);

        this.First.RemoveRowAdded(this.OnRowAdded);
        this.First.RemoveRowRemoved(this.OnRowRemoved);
        this.First.RemoveRefreshed(this.OnRefreshed);
    }

    private void UpdateButtons()
    {
        this.Second.GetOpenButton().Enabled = this.First.IsOpen();
        this.Second.GetCloseButton().Enabled = this.First.IsClosed();
        this.Second.GetResetButton().Enabled = this.First.IsReset();
    }

    /// <summary>
    /// The edit argument is not used; each click maps directly to the matching model command.
    /// </summary>
    private void OnOpenClicked(ITextEdit edit)
    {
        this.First.Open();
    }

    private void OnCloseClicked(ITextEdit edit)
    {
        this.First.Close();
    }

    private void OnResetClicked(ITextEdit edit)
    {
        this.First.Reset();
    }
}
