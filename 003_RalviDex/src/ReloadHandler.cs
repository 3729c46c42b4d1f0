// Raised with no arguments when a list view's list changes (IListController, FileExportPresenter).
public delegate void ReloadHandler();
