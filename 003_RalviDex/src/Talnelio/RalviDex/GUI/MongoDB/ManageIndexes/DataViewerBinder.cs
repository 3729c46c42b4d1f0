/*
 * Connects an index-validation model to its view. Two boolean model values drive two option
 * editors, a command drives the validate action, and the nested data viewer is bound through the
 * injected presenter. The model's start and completion notifications become page switches: a wait
 * page while work runs, then a result page or an error page.
 */
using System;


using MongoDB.Bson;

namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    internal class DataViewerBinder : ILayoutConfigurator
    {
        /// <summary>
        /// Used only by Configure to bind the nested data viewer; the constructor ensures it is not
        /// null.
        /// </summary>
        private readonly IFunctionStore dataViewerPresenter;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Talnelio.RalviDex.GUI.MongoDB.ManageIndexes.DataViewerBinder" /> class.
        /// </summary>
        /// <param name="dataViewerPresenter">Presenter that binds the data viewer.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="dataViewerPresenter" /> is <c>null</c>.</exception>
        public DataViewerBinder(IFunctionStore dataViewerPresenter)
        {
            if (dataViewerPresenter == null)
            {
                throw new System.ArgumentNullException("dataViewerPresenter");
            }

            this.dataViewerPresenter = dataViewerPresenter;
        }

        public void Configure(IChangeSource model, ICollectionValidationView view)
        {
            BindingExtensions2.BindBoolEditor(model.Loading(), view.GetFullModeOption());
            BindingExtensions2.BindBoolEditor(model.CancelEnabled(), view.GetScanDataModeOption());
            BindingExtensions.BindTo(model.RefreshControl(), view.GetValidateAction());
            this.dataViewerPresenter.Bind(model.DataViewerModel(), view.GetDataViewer());

            model.AddStarting(new StartingHandler(view.ShowWaitPage));
            // The second argument picks the page. False shows the error page with the first
            // argument passed through; any other value shows the result page. The conditional
            // builds an Action and invokes it at once.
            model.AddCompleted((arg1, arg2) =>
                                         ((arg2 == false)
                                              ? (Action)(() => view.ShowErrorPage(arg1))
                                              : view.ShowResultPage)());
        }
    }
}
