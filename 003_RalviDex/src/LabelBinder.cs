/// <summary>
/// Binds three text values of the model to the view's member, current priority and new priority
/// bindings in the constructor; UpdateView is empty, so nothing is pushed on update.
/// </summary>
internal class LabelBinder : PresenterBase<IPrimerCoat, IChromeRegions>, IProvider<IPrimerCoat, IChromeRegions>, IMemberRemovalPresenter
{
    public LabelBinder(IPrimerCoat subject, IChromeRegions provider) : base(subject, provider)
    {
        BindingExtensions2.BindTextEditor(Subject().Primer(), Provider().GetReplicaSetMemberBinding());
        BindingExtensions2.BindTextEditor(Subject().Layer(), Provider().GetCurrentPriorityBinding());
        BindingExtensions2.BindTextEditor(Subject().Coat(), Provider().GetNewPriorityBinding());
    }

    protected override void UpdateView()
    {
    }
}
