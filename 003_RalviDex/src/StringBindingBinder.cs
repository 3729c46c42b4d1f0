/// <summary>
/// Ties a single editor to the model's version. A change in the editor is stored with SetVersion,
/// then RefreshView writes the model's version back into the editor and enables the accept button
/// when the model IsReady. Updates run the same RefreshView.
/// </summary>
internal class StringBindingBinder : PresenterBase<IConfigurable2, IDatabaseListView>, IProvider<IConfigurable2, IDatabaseListView>, INodePresenter
{
    public StringBindingBinder(IConfigurable2 subject, IDatabaseListView provider) : base(subject, provider)
    {
        Provider().DatabaseEditor.AddValueChanged(OnDatabaseChanged);
    }

    protected override void UpdateView()
    {
        RefreshView();
    }

    private void ApplyDatabase()
    {
        Subject().SetVersion(Provider().DatabaseEditor.Value);
        RefreshView();
    }

    private void RefreshView()
    {
        Provider().AcceptButton.SetEnabled(Subject().IsReady());
        Provider().DatabaseEditor.Value = Subject().Version();
    }

    private void OnDatabaseChanged(IValueChangedArgs<string> args)
    {
        ApplyDatabase();
    }
}
