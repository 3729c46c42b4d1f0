/// <summary>
/// Pushes values one way from GetFirst's object to GetSecond's. PushToView sets the prompt from the
/// option name and the two section visibilities from the enabled and checked flags. It then binds
/// the option box, panel, label and hint to the four bindings in that order, and the option source
/// to the state. The constructor subscribes to nothing, so changes are never copied back by this
/// class.
/// </summary>
internal sealed class StateSyncBinding : BindingBase<IConnectionOption, ICommandBar>, IBindable2,
    IHandlePair<IConnectionOption, ICommandBar>
{
    public StateSyncBinding(IConnectionOption form, ICommandBar setResponse) : base(form, setResponse)
    { }

    protected override void PushToView()
    {
        GetSecond().SetPrompt(
            GetFirst().GetOptionName()
        );
        
        GetSecond().SetFirstSectionVisible(
            GetFirst().IsOptionEnabled()
        );
        
        GetSecond().SetSecondSectionVisible(
            GetFirst().IsOptionChecked()
        );

        BindingExtensions3.BindEditor(
            GetFirst().GetOptionBox(),
            GetSecond().FirstBinding()
        );

        BindingExtensions3.BindEditor(
            GetFirst().GetOptionPanel(),
            GetSecond().SecondBinding()
        );

        BindingExtensions3.BindEditor(
            GetFirst().GetOptionLabel(),
            GetSecond().ThirdBinding()
        );

        BindingExtensions3.BindEditor(
            GetFirst().GetOptionHint(),
            GetSecond().FourthBinding()
        );

        BindingExtensions22.BindOptions(
            GetFirst().GetOptionSource(),
            GetSecond().GetState()
        );
    }
}
