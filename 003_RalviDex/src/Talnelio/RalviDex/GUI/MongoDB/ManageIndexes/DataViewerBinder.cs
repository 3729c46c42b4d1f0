using System;


using MongoDB.Bson;

namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    /// <summary>
    /// Binds a collection validation view to its change source and forwards loading start and
    /// completion to the view.
    /// </summary>
    internal class DataViewerBinder : IDataViewerBinder
    {
        private readonly IDataViewerPresenter dataViewerPresenter;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Talnelio.RalviDex.GUI.MongoDB.ManageIndexes.DataViewerBinder" /> class.
        /// </summary>
        /// <param name="dataViewerPresenter">Presenter that binds the data viewer.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="dataViewerPresenter" /> is <c>null</c>.</exception>
        public DataViewerBinder(IDataViewerPresenter dataViewerPresenter)
        {
            if (dataViewerPresenter == null)
            {
                throw new System.ArgumentNullException("dataViewerPresenter");
            }

            this.dataViewerPresenter = dataViewerPresenter;
        }

        /// <summary>
        /// Model and view are not null-checked here; a null argument fails on the first call made
        /// on it.
        /// </summary>
        public void Bind(IChangeSource model, ICollectionValidationView view)
        {
            BindingExtensions2.BindBoolEditor(model.Loading(), view.LoadingEditor());
            BindingExtensions2.BindBoolEditor(model.CancelEnabled(), view.CancelEditor());
            BindingExtensions.BindTo(model.RefreshControl(), view.RefreshButton());
            this.dataViewerPresenter.Bind(model.DataViewerModel(), view.DataViewerView());

            model.AddStarting(new StartingHandler(view.BeginLoading));
            // The second completion argument selects the outcome: false ends loading with the
            // first argument, true cancels loading instead.
            model.AddCompleted((arg1, arg2) =>
                                         ((arg2 == false)
                                              ? (Action)(() => view.EndLoading(arg1))
                                              : view.CancelLoading)());
        }
    }
}
