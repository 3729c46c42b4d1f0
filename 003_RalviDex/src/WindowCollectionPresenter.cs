using System;
using System.Collections;
using System.Linq;

// Top-level class
/// <summary>
/// Handles the interaction between the main model, main view, and the one sub-presenter managing
/// both a sub-model and a sub-view. Also manages the process of changing the displayed view among
/// various available options, the transition from the current view to the requested view,
/// and sub-presenters.
/// </summary>
internal class WindowCollectionPresenter : IBinder2
{
    // Instance fields
    readonly IHierarchyNode mainModel;
    readonly IPageEvents mainView;
    /// <summary>
    /// Maps each sub-presenter to its sub-view; both the lookups and the reverse search depend on
    /// this map.
    /// </summary>
    readonly Hashtable subViews;

    /// <summary>
    /// Initializes a new instance of the <see cref="WindowCollectionPresenter"/> class that
    /// manages the interaction between the specified <paramref name="model"/>
    /// main model , <paramref name="view"/> and a one sub-presenter managing
    /// both a sub-model and a sub-view.
    /// </summary>
    /// <param name="model">
    /// The main model. Cannot be null.
    /// </param>
    /// <param name="view">
    /// The main view. Cannot be null.
    /// </param>
    /// <exception cref="ArgumentNullException">
    /// <para>The <paramref name="model"/> parameter is null.</para>
    /// <para>-or-</para>
    /// <para>The <paramref name="view"/> parameter is null.</para>
    /// </exception>
    public WindowCollectionPresenter(IHierarchyNode model, IPageEvents view)
    {
        if (model == null)
        {
            throw new ArgumentNullException("model");
        }
        if (view == null)
        {
            throw new ArgumentNullException("view");
        }
        mainModel = model;
        mainView = view;

        // Set model event handlers
        mainModel.AddOpenedHandler(OnOpened);

        // Binds the main model's descriptor to the view before any sub-views are added.
        BindingExtensions.BindTo(
            mainModel.Descriptor(), mainView.GetCloseCommand());

        // Setup view 
        mainView.GetAddCommand().AddChangeHandler(OnCloseCommand);
        mainView.GetRemoveCommand().AddChangeHandler(OnOpenCommand);
        mainView.GetEditCommand().AddChangeHandler(OnFlushCommand);
        mainView.AddDocumentClosingHandler(OnValidating);
        mainView.AddItemHandler(OnValidated);

        subViews = new Hashtable();
    }

    void OnValidating(IWidget view)
    {
        // Maps the view back to its presenter with a linear search by reference; First throws if
        // the view was never bound.
        mainModel.Remove(FindPresenter(view));
    }

    IStyledControl FindPresenter(IWidget view)
    {
        // Takes the first key whose value is this view, compared by reference.
        return subViews.Cast<DictionaryEntry>()
            .Where(entry => entry.Value == view)
            .Select(entry => entry.Key).First() as IStyledControl;
    }

    void OnValidated(IWidget view)
    {
        mainModel.SetParent(FindPresenter(view));
    }

    /// <summary>
    /// Adds the specified sub-presenter's model, View and sub-presenter in the corresponding
    /// main model and main view.
    /// </summary>
    /// <param name="presenter">
    /// The sub-presenter to add, used in the model.
    /// </param>
    /// <param name="view">
    /// The view of the sub-presenter to add, used in the view.
    /// </param>
    /// <exception cref="ArgumentNullException">
    /// <para>The <paramref name="presenter"/> parameter is null.</para>
    /// <para>-or-</para>
    /// <para>The <paramref name="view"/> parameter is null.</para>
    /// </exception>
    public void Bind(IStyledControl presenter, IWidget view)
    {
        mainModel.Attach(presenter);
        mainView.AddDocument(view);
        // Hashtable.Add throws ArgumentException if the presenter is already bound, but by then
        // the model and view have already been updated.
        subViews.Add(presenter, view);

        presenter.AddNameChanged(OnModelChanged);
    }

    /// <summary>
    /// Removes the specified <paramref name="presenter"/> from the main model and main view.
    /// </summary>
    /// <param name="presenter">
    /// The sub-presenter to remove.
    /// </param>
    /// <exception cref="ArgumentNullException">
    /// The <paramref name="presenter"/> parameter is null.
    /// </exception>
    public void Unbind(IStyledControl presenter)
    {
        var view = (IWidget)subViews[presenter];
        mainView.RemoveDocument(view);
        mainModel.Detach(presenter);
        subViews.Remove(presenter);
    }

    void OnModelChanged(IStyledControl presenter)
    {
        // Indexing a Hashtable with an unknown key gives null, and the cast leaves it null.
        var view = (IWidget)subViews[presenter];
        mainView.CloseDocument(view);
    }

    void OnCloseCommand(IColumnView command)
    {
        mainModel.Close();
    }

    void OnOpenCommand(IColumnView command)
    {
        mainModel.Open();
    }

    void OnFlushCommand(IColumnView command)
    {
        mainModel.Flush();
    }

    void OnOpened()
    {
        // When there is no parent, the view is cleared with null instead of being looked up in the
        // map.
        if (mainModel.Parent() == null)
        {
            mainView.ActivateDocument2(null);
            return;
        }
        var view = (IWidget)subViews[mainModel.Parent()];
        mainView.ActivateDocument2(view);
    }
}
