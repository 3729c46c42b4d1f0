/// <summary>
/// All three text fields are bound live at construction, so UpdateView has nothing to copy.
/// </summary>
internal class LabelBinder : PresenterBase<IPrimerCoat, IChromeRegions>, IProvider<IPrimerCoat, IChromeRegions>, IMemberRemovalPresenter
{
    public LabelBinder(IPrimerCoat subject, IChromeRegions provider) : base(subject, provider)
    {
        BindingExtensions2.BindTextEditor(Subject.Primer, Provider.Sidebar);
        BindingExtensions2.BindTextEditor(Subject.Layer, Provider.Toolbar);
        BindingExtensions2.BindTextEditor(Subject.Coat, Provider.Statusbar);
    }

    protected override void UpdateView()
    {
    }
}
