// Raised with no arguments when a document manager opens or is closing (ExportPresenter, ConfigPresenter).
public delegate void ActionHandler3();
