using System;

// Top-level class
/// <summary>
/// Handles the interaction between logic idependent model/view data. Also manages the process of
/// changing one set of data accoding to changes in the other set of data.
/// </summary>
internal class GeneralPresenter : PresenterBase<IDisplayItem, IViewport>,
    IProvider<IDisplayItem, IViewport>, IRegistrationService
{
    /// <summary>
    /// Initializes a new instance of the <see cref="GeneralPresenter"/> class that
    /// manages the interaction between the specified <paramref name="model"/> and
    /// <paramref name="view"/>.
    /// </summary>
    /// <param name="model">
    /// The model. Cannot be null.
    /// </param>
    /// <param name="view">
    /// The view. Cannot be null.
    /// </param>
    /// <exception cref="ArgumentNullException">
    /// <para>The <paramref name="model"/> parameter is null.</para>
    /// <para>-or-</para>
    /// <para>The <paramref name="view"/> parameter is null.</para>
    /// </exception>
    public GeneralPresenter(IDisplayItem model, IViewport view)
        : base(model, view)
    {
    }

    /// <summary>
    /// Both sides are bound before the text, subtitle and size are pushed to the view.
    /// </summary>
    protected override void UpdateView()
    {
        // Set model data
        BindingExtensions.BindTo(
            Subject().Left(), Provider().Viewport());

        // Set model data
        BindingExtensions.BindTo(
            Subject().Right(), Provider().Canvas());

        // Setup view
        Provider().Push(Subject().Text());
        Provider().Pop(Subject().Subtitle());
        // The height is passed before the width.
        Provider().Resize(Subject().Height(), Subject().Width());
    }
}
