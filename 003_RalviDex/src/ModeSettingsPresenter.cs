/*
 * Connects a collection tab model (First) with a connection settings view (Second). The
 * constructor registers four model delegates, binds model members to view members pair by pair,
 * and hooks the view's StateChanged and ErrorRaised events; RebindViews removes them all. Edit
 * mode travels both ways between the model's Enum0 and the view's EditMode, name, tag and label
 * changes flow from model to view, and state values flow from view to model. CreateBindings seeds
 * the view's retries, enabled flag, tags, labels and mode, and RebindViews copies retries and
 * enabled back.
 */
using System;

internal class ModeSettingsPresenter : WindowPresenterBase2<ICollectionTab, IConnectionSettings>, ILoadablePresenter<ICollectionTab, IConnectionSettings>, IPairSource<ICollectionTab, IConnectionSettings>, ICollectionTabFactory
{
    public ModeSettingsPresenter(ICollectionTab collectionTab, IConnectionSettings settings, IBindingSource bindingSource) : base(collectionTab, settings, bindingSource)
    {
        base.First.imethod_47(new Delegate12(this.OnResetRequested));
        base.First.imethod_49(new Delegate13(this.OnNameChanged));
        base.First.imethod_45(new Delegate11(this.OnModeChanged));
        base.First.imethod_43(new Delegate10(this.OnTagsChanged));
        ControlBinder.BindView(base.First.imethod_16(), base.Second.Connection);
        ControlBinder.BindView(base.First.imethod_17(), base.Second.Timeout);
        ModelBinder.BindInteger(base.First.imethod_18(), base.Second.Level);
        ControlBinder.BindView(base.First.imethod_19(), base.Second.Retries);
        ControlBinder.BindView(base.First.imethod_20(), base.Second.Schedule);
        ModelBinder.BindReadOnlyText(base.First.imethod_21(), base.Second.Prefix);
        ControlBinder.BindView(base.First.imethod_22(), base.Second.Storage);
        ControlBinder.BindView(base.First.imethod_23(), base.Second.Network);
        ModelBinder.BindText(base.First.imethod_24(), base.Second.Host);
        ModelBinder.BindText(base.First.imethod_25(), base.Second.Port);
        ModelBinder.BindText(base.First.imethod_26(), base.Second.User);
        PropertyBinder.CopyProperties(base.First.imethod_27(), base.Second.Caption);
        ModelBinder.BindText(base.First.imethod_28(), base.Second.Suffix);
        ModelBinder.BindText(base.First.imethod_29(), base.Second.Format);
        ModelBinder.BindText(base.First.imethod_30(), base.Second.Encoding);
        ControlBinder.BindView(base.First.imethod_31(), base.Second.Channel);
        ControlBinder.BindView(base.First.imethod_32(), base.Second.Endpoint);
        ModelBinder.BindReadOnlyText(base.First.imethod_33(), base.Second.Route);
        base.Second.StateChanged += new RecentQueryHandler2(this.OnStateChanged);
        base.Second.ErrorRaised += new ErrorRaisedHandler(this.OnModeSelected);
    }

    private void OnModeChanged()
    {
        base.Second.Mode = ModeSettingsPresenter.ToEditMode(base.First.imethod_40());
    }

    /// <summary>
    /// const_0 maps to Properties and const_1 to Data2; OnModeSelected applies the inverse, so a
    /// new value must be added in both places or it throws ArgumentOutOfRangeException.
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

    /// <summary>
    /// After the view takes the new name, labels are re-read from the model, so a name change also
    /// refreshes the label list.
    /// </summary>
    private void OnNameChanged(string name)
    {
        base.Second.SetName(name);
        base.Second.SetLabels(base.First.imethod_39());
    }

    private void OnResetRequested()
    {
        base.Second.Reset();
    }

    private void OnTagsChanged()
    {
        base.Second.SetTags(base.First.imethod_38());
    }

    private void OnStateChanged(int value)
    {
        base.First.imethod_15(value);
    }

    /// <summary>
    /// Hooked to the view's ErrorRaised event; it reads the view's current Mode and writes the
    /// matching Enum0 to the model, throwing for any other mode.
    /// </summary>
    private void OnModeSelected()
    {
        switch (base.Second.Mode)
        {
            case EditMode.Properties:
                base.First.imethod_41(Enum0.const_0);
                return;

            case EditMode.Data2:
                base.First.imethod_41(Enum0.const_1);
                return;
        }
        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// The mode goes through ToEditMode, so an Enum0 value other than const_0 or const_1 throws
    /// here while the view is being seeded.
    /// </summary>
    protected override void CreateBindings()
    {
        base.Second.MaxRetries = base.First.imethod_34();
        base.Second.IsEnabled = base.First.imethod_36();
        base.Second.SetTags(base.First.imethod_38());
        base.Second.SetLabels(base.First.imethod_39());
        base.Second.Mode = ModeSettingsPresenter.ToEditMode(base.First.imethod_40());
    }

    /// <summary>
    /// Copies MaxRetries and IsEnabled back to the model, then passes the same four delegates to
    /// imethod_48, imethod_50, imethod_46 and imethod_44 that the constructor gave to imethod_47,
    /// imethod_49, imethod_45 and imethod_43.
    /// </summary>
    protected override void RebindViews()
    {
        base.First.imethod_35(base.Second.MaxRetries);
        base.First.imethod_37(base.Second.IsEnabled);
        base.First.imethod_48(new Delegate12(this.OnResetRequested));
        base.First.imethod_50(new Delegate13(this.OnNameChanged));
        base.First.imethod_46(new Delegate11(this.OnModeChanged));
        base.First.imethod_44(new Delegate10(this.OnTagsChanged));
        base.Second.StateChanged -= new RecentQueryHandler2(this.OnStateChanged);
        base.Second.ErrorRaised -= new ErrorRaisedHandler(this.OnModeSelected);
    }
}
