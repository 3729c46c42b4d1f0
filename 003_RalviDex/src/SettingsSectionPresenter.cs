using System;

// Top-level class
/// <summary>
/// Represents a presenter that handles a <see cref="IScheduledItem"/> model and a
/// <see cref="ILocator"/> view.
/// </summary>
internal class SettingsSectionPresenter : PresenterBase<IScheduledItem, ILocator>,
    IProvider<IScheduledItem, ILocator>, ISettingsSectionPresenter
{
    /// <summary>Initializes a new instance of the <see cref="SettingsSectionPresenter"/> class.</summary>
    /// <exception cref="ArgumentNullException">
    /// <para>The <paramref name="model"/> parameter is null.</para>
    /// <para>-or-</para>
    /// <para>The <paramref name="view"/> parameter is null.</para>
    /// </exception>
    public SettingsSectionPresenter(IScheduledItem model, ILocator view)
        : base(model, view)
    {
    }

    /// <summary>
    /// The view is pointed at the model's signature first, and the schedule is bound to its target
    /// after that.
    /// </summary>
    protected override void UpdateView()
    {
        // Positions the view before binding so the bound data lands in the located target.
        Provider().Locate(Subject().Signature());

        // Set view data
        BindingExtensions.BindTo(
            Subject().Schedule(), Provider().Target());
    }
}
