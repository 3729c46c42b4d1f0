using System;

/// <summary>
/// Links an ICollectionTab model to an IConnectionSettings view. Model handlers attached through
/// imethod_43/45/47/49 are removed through imethod_44/46/48/50 in RebindViews.
/// </summary>
internal class ModeSettingsPresenter : WindowPresenterBase2<ICollectionTab, IConnectionSettings>, ILoadablePresenter<ICollectionTab, IConnectionSettings>, IPairSource<ICollectionTab, IConnectionSettings>, ICollectionTabFactory
{
    public ModeSettingsPresenter(ICollectionTab collectionTab, IConnectionSettings settings, IBindingSource bindingSource) : base(collectionTab, settings, bindingSource)
    {
        base.get_First().imethod_47(new Delegate12(this.OnResetRequested));
        base.get_First().imethod_49(new Delegate13(this.OnNameChanged));
        base.get_First().imethod_45(new Delegate11(this.OnModeChanged));
        base.get_First().imethod_43(new Delegate10(this.OnTagsChanged));
        ControlBinder.BindView(base.get_First().imethod_16(), base.get_Second().get_Connection());
        ControlBinder.BindView(base.get_First().imethod_17(), base.get_Second().get_Timeout());
        ModelBinder.BindInteger(base.get_First().imethod_18(), base.get_Second().get_Level());
        ControlBinder.BindView(base.get_First().imethod_19(), base.get_Second().get_Retries());
        ControlBinder.BindView(base.get_First().imethod_20(), base.get_Second().get_Schedule());
        ModelBinder.BindReadOnlyText(base.get_First().imethod_21(), base.get_Second().get_Prefix());
        ControlBinder.BindView(base.get_First().imethod_22(), base.get_Second().get_Storage());
        ControlBinder.BindView(base.get_First().imethod_23(), base.get_Second().get_Network());
        ModelBinder.BindText(base.get_First().imethod_24(), base.get_Second().get_Host());
        ModelBinder.BindText(base.get_First().imethod_25(), base.get_Second().get_Port());
        ModelBinder.BindText(base.get_First().imethod_26(), base.get_Second().get_User());
        PropertyBinder.CopyProperties(base.get_First().imethod_27(), base.get_Second().get_Caption());
        ModelBinder.BindText(base.get_First().imethod_28(), base.get_Second().get_Suffix());
        ModelBinder.BindText(base.get_First().imethod_29(), base.get_Second().get_Format());
        ModelBinder.BindText(base.get_First().imethod_30(), base.get_Second().get_Encoding());
        ControlBinder.BindView(base.get_First().imethod_31(), base.get_Second().get_Channel());
        ControlBinder.BindView(base.get_First().imethod_32(), base.get_Second().get_Endpoint());
        ModelBinder.BindReadOnlyText(base.get_First().imethod_33(), base.get_Second().get_Route());
        base.get_Second().add_StateChanged(new RecentQueryHandler2(this.OnStateChanged));
        base.get_Second().add_ErrorRaised(new ErrorRaisedHandler(this.OnModeSelected));
    }

    private void OnModeChanged()
    {
        base.get_Second().set_Mode(ModeSettingsPresenter.ToEditMode(base.get_First().imethod_40()));
    }

    /// <summary>
    /// Maps const_0 to Properties and const_1 to Data2. OnModeSelected does the reverse, and both
    /// throw for any other value, so a new mode needs a case in each.
    /// </summary>
    private static EditMode ToEditMode(Enum0 mode)
    {
        switch (mode)
        {
            case Enum0.const_0:
                return EditMode.Properties;

            case Enum0.const_1:
                return EditMode.Data2;
        }
        throw new ArgumentOutOfRangeException();
    }

    private void OnNameChanged(string name)
    {
        // Labels are read from the model again after every name change.
        base.get_Second().SetName(name);
        base.get_Second().SetLabels(base.get_First().imethod_39());
    }

    private void OnResetRequested()
    {
        base.get_Second().Reset();
    }

    private void OnTagsChanged()
    {
        base.get_Second().SetTags(base.get_First().imethod_38());
    }

    private void OnStateChanged(int value)
    {
        base.get_First().imethod_15(value);
    }

    /// <summary>
    /// Runs on the view's ErrorRaised event. It writes the view's mode back to the model using the
    /// reverse of ToEditMode.
    /// </summary>
    private void OnModeSelected()
    {
        switch (base.get_Second().get_Mode())
        {
            case EditMode.Properties:
                base.get_First().imethod_41(Enum0.const_0);
                return;

            case EditMode.Data2:
                base.get_First().imethod_41(Enum0.const_1);
                return;
        }
        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Initial push of model values into the view. The mode goes through the same mapping as
    /// OnModeChanged.
    /// </summary>
    protected override void CreateBindings()
    {
        base.get_Second().set_MaxRetries(base.get_First().imethod_34());
        base.get_Second().set_IsEnabled(base.get_First().imethod_36());
        base.get_Second().SetTags(base.get_First().imethod_38());
        base.get_Second().SetLabels(base.get_First().imethod_39());
        base.get_Second().set_Mode(ModeSettingsPresenter.ToEditMode(base.get_First().imethod_40()));
    }

    /// <summary>
    /// MaxRetries and IsEnabled are written back to the model before any handler is detached.
    /// </summary>
    protected override void RebindViews()
    {
        base.get_First().imethod_35(base.get_Second().get_MaxRetries());
        base.get_First().imethod_37(base.get_Second().get_IsEnabled());
        base.get_First().imethod_48(new Delegate12(this.OnResetRequested));
        base.get_First().imethod_50(new Delegate13(this.OnNameChanged));
        base.get_First().imethod_46(new Delegate11(this.OnModeChanged));
        base.get_First().imethod_44(new Delegate10(this.OnTagsChanged));
        base.get_Second().remove_StateChanged(new RecentQueryHandler2(this.OnStateChanged));
        base.get_Second().remove_ErrorRaised(new ErrorRaisedHandler(this.OnModeSelected));
    }
}
