/*
 * Keeps an export options view and its model in step. Updates call LoadView, which copies the
 * mode, owner, comment and title into the view. A change in any of six view values calls
 * SyncFromView, which reads the view back into the model and then recomputes which controls are
 * enabled. The two bool holders Primary and Fallback pick the mode, and the mode decides which
 * other editors can be used.
 */
using System;

internal class PageOptionsBinder : PresenterBase<IDocumentSource3, ILayoutSlots>, IProvider<IDocumentSource3, ILayoutSlots>, IDataExportPresenter
{
    public PageOptionsBinder(IDocumentSource3 subject, ILayoutSlots provider) : base(subject, provider)
    {
        Provider().Primary().ValueChanged += OnPrimaryChanged;
        Provider().Fallback().ValueChanged += OnFallbackChanged;
        Provider().Secondary().AddValueChanged(OnSecondaryChanged);
        Provider().Parent().AddValueChanged(OnParentChanged);
        Provider().Root().AddValueChanged(OnRootChanged);
        Provider().Layout().AddValueChanged(OnLayoutChanged);
        BindingExtensions2.BindBoolEditor(Subject().Metadata(), Provider().Target());
    }

    protected override void UpdateView()
    {
        LoadView();
    }

    private void SyncFromView()
    {
        ReadView();
        UpdateEnabledStates();
    }

    private void ReadView()
    {
        // Only Primary is read: true means JSON and false means Excel, so Fallback's own value
        // does not reach the model here.
        Subject().Mode(Provider().Primary().Value ? ViewMode.JSON : ViewMode.Excel);
        Subject().Tags(Provider().Aliases());
        Subject().Owner(Provider().Parent().Value);
        Subject().Comment(Provider().Root().Value);
        Subject().Title(Provider().Layout().Value);
    }

    private void UpdateEnabledStates()
    {
        // For example, with Primary checked the mode is JSON, so Secondary is enabled while Parent
        // and Root are disabled; OK depends only on IsReady.
        Provider().GetOkBinding().SetEnabled(Subject().IsReady());
        Provider().Secondary().SetEnabled(Subject().Mode() == ViewMode.JSON);
        Provider().Parent().SetEnabled(Subject().Mode() == ViewMode.Excel);
        Provider().Root().SetEnabled(Subject().Mode() == ViewMode.Excel);
    }

    private void LoadView()
    {
        switch (Subject().Mode())
        {
            case ViewMode.Excel:
                // Only the holder for the current mode is set to true; the other holder is left
                // unchanged.
                Provider().Fallback().Value = true;
                break;
            case ViewMode.JSON:
                Provider().Primary().Value = true;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        Provider().Parent().Value = Subject().Owner();
        Provider().Root().Value = Subject().Comment();
        Provider().Layout().SetItems(Subject().Keys());
        Provider().Layout().Value = Subject().Title();
        UpdateEnabledStates();
    }

    private void OnPrimaryChanged(IValueHolder<bool> sender)
    {
        SyncFromView();
    }

    private void OnFallbackChanged(IValueHolder<bool> sender)
    {
        SyncFromView();
    }

    private void OnSecondaryChanged(IValueChangedArgs<string> args)
    {
        SyncFromView();
    }

    private void OnParentChanged(IValueChangedArgs<string> args)
    {
        SyncFromView();
    }

    private void OnRootChanged(IValueChangedArgs<string> args)
    {
        SyncFromView();
    }

    private void OnLayoutChanged(IValueChangedArgs<string> args)
    {
        SyncFromView();
    }
}
