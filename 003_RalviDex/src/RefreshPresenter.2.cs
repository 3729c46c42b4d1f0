using System;

// Top-level class
/// <summary>
/// Represents a presenter that handles a <see cref="IRefreshable"/> model and a
/// <see cref="INavigable"/> view.
/// </summary>
internal class RefreshPresenter : PresenterBase<IRefreshable, INavigable>,
    IProvider<IRefreshable, INavigable>, IMainWindowService
{
    /// <summary>Initializes a new instance of the <see cref="RefreshPresenter"/> class.</summary>
    /// <exception cref="ArgumentNullException">
    /// <para>The <paramref name="model"/> parameter is null.</para>
    /// <para>-or-</para>
    /// <para>The <paramref name="view"/> parameter is null.</para>
    /// </exception>
    public RefreshPresenter(IRefreshable model, INavigable view)
        : base(model, view)
    {
        // The handler is added in the constructor and removed only in OnReset, so until a reset
        // each elapsed event updates the view.
        model.AddElapsedHandler(OnElapsed);
    }

    protected override void UpdateView()
    {
    }

    protected override void OnReset()
    {
        base.OnReset();

        // Remove model event handlers
        Subject().RemoveElapsedHandler(OnElapsed);
    }

    void OnElapsed()
    {
        // The view navigates to the current status first and is refreshed after that.
        Provider().Navigate(Subject().Status());
        Provider().Refresh();
    }
}
