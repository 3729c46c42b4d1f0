/// <summary>
/// Keeps two objects in step. PushToView copies the title, path, tags (as the path's item list),
/// key and visibility from GetFirst's object to GetSecond's, then sets GetSecond's enabled state
/// from GetFirst's IsEnabled. The constructor subscribes to GetSecond's path, key and visibility
/// changes. Each handler writes the new value back through GetFirst's setter and then recomputes
/// the enabled state, so enablement is refreshed after every edit.
/// </summary>
internal sealed class ModelSyncBinding : BindingBase<IPageOptions2, IPageRecordSet>, IModelSync, IHandlePair<IPageOptions2, IPageRecordSet>
{
    public ModelSyncBinding(IPageOptions2 form, IPageRecordSet setResponse) : base(form, setResponse)
    {
        GetSecond().GetPath()
            .AddValueChanged(new ResultHandler3<string>(OnPathChanged));

        GetSecond().GetKey()
            .AddValueChanged(new ResultHandler3<string>(OnKeyChanged));

        GetSecond().IsVisible()
            .AddValueChanged(new ResultHandler3<bool>(OnVisibleChanged));
    }

    protected override void PushToView()
    {
        PushValues();
        UpdateEnabledState();
    }

    private void UpdateEnabledState()
    {
        GetSecond().GetState()
            .SetEnabled(
                GetFirst().IsEnabled()
            );
    }

    private void PushValues()
    {
        GetSecond().SetName(
            GetFirst().GetTitle()
        );

        GetSecond().GetPath().SetValue(
            GetFirst().GetPath()
        );

        GetSecond().GetPath().SetItems(
            GetFirst().GetTags()
        );

        GetSecond().GetKey().SetValue(
            GetFirst().GetKey()
        );

        GetSecond().IsVisible().SetValue(
            GetFirst().IsVisible()
        );
    }

    private void OnPathChanged(IValueHolder4<string> sender)
    {
        GetFirst().SetPath(
            GetSecond().GetPath().GetValue()
        );

        UpdateEnabledState();
    }

    private void OnKeyChanged(IValueHolder4<string> sender)
    {
        GetFirst().SetKey(
            GetSecond().GetKey().GetValue()
        );

        UpdateEnabledState();
    }

    private void OnVisibleChanged(IValueHolder4<bool> sender)
    {
        GetFirst().SetVisible(
            GetSecond().IsVisible().GetValue()
        );

        UpdateEnabledState();
    }
}
