/// <summary>
/// Receives each log record an ImportWorker writes: info, error or progress.
/// </summary>
internal delegate void ImportLoggedHandler(ExportRecord record);
