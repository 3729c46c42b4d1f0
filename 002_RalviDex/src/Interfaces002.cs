// 002's views, models and presenter markers, written from their implementers and callers.

internal interface IDataNode
{
}

internal interface IDocumentTree
{
}

internal interface ICommandSink
{
}

internal interface IColumnInfo
{
}

internal interface IRetryPolicy
{
}

internal interface IConfigSection
{
}

internal interface IAsyncHandler
{
}

internal interface IRowCounter
{
}

internal interface ISchemaReader
{
}

internal interface ICursorControl
{
}

internal interface ITableBuilder
{
}

internal interface IScriptRunner
{
}

internal interface IReportSource
{
}

internal interface IQueryBuilder2
{
}

internal interface IPageBuilder
{
}

internal interface IIndexNode
{
}

internal interface IFilterNode
{
}

internal interface IFieldSet
{
}

internal interface IValueSource
{
}

internal interface IUserInfo
{
}

internal interface IStatsProvider
{
}

internal interface IRowSource
{
}

internal interface IPermissionSet
{
}

internal interface IMetricSource
{
}

internal interface IMetaSource
{
}

internal interface IDocumentEditor2
{
}

internal interface IViewPresenter
{
}

internal interface IRecordWriter2
{
}

internal interface IModelSync
{
}

internal interface ILifecycleHandler
{
}

internal interface IConnectionSession
{
}

internal interface IBindable3
{
}

internal interface IArgumentBinder
{
}

internal interface IAccessor
{
}

internal interface IResultView
{
}

internal interface IPresenter
{
}

internal interface IAsyncExporter
{
}

internal interface IWizardBinding
{
}

internal interface IViewModelBinding
{
}

internal interface IViewBindable
{
}

internal interface IView2
{
}

internal interface IView
{
}

internal interface IShell
{
}

internal interface ISettingsPage
{
}

internal interface IServerStatusBinding
{
}

internal interface IRootView
{
}

internal interface IReportPresenter
{
}

internal interface IRefreshable2
{
}

internal interface IQueryResult
{
}

internal interface IPropertyBinding
{
}

internal interface IPresenterView
{
}

internal interface INotificationView
{
}

internal interface IMapDefinition
{
}

internal interface IItemListPresenter
{
}

internal interface IItemHandler
{
}

internal interface IItemFilter
{
}

internal interface IImportTarget
{
}

internal interface IFieldItemsSource
{
}

internal interface IDocumentHandler
{
}

internal interface IDocumentController
{
}

internal interface IDetailContract
{
}

internal interface IController
{
}

internal interface IConnectionView
{
}

internal interface IConfigBinding
{
}

internal interface ICompilable
{
}

internal interface ICommandMarker
{
}

internal interface ICacheView
{
}

internal interface IBindingView
{
}

internal interface IBindingTarget
{
}

internal interface IBindingPresenter
{
}

internal interface IBindingHost2
{
}

internal interface IBindingHost
{
}

internal interface IBinding
{
}

internal interface IBindable7
{
}

internal interface IBindable5
{
}

internal interface IBindable4
{
}

internal interface IBatchMapper
{
}

internal interface IApplyable
{
}

internal interface CommandSource
{
}

internal interface IPresenterBinding<T0, T1>
{
}

internal interface IControllerHost<T0, T1>
{
}

internal interface IModelBinding<T0, T1>
{
}

internal interface IViewBinding<T0, T1>
{
}

internal interface ISourceBinding<T0, T1>
{
}

