using System.Collections.Generic;

// Notices 002's views, sessions and jobs raise; each signature is the one its raisers and subscribers use.

public delegate void ValueChangedCallback(IColumnView sender);

internal delegate void SignalCallback();

internal delegate void FinishCallback();

internal delegate void ValueCallback(string line);

internal delegate void TripleCallback(string first, string second, string third);

internal delegate void TextCallback(string text);

internal delegate void StartCallback();

internal delegate void ResourceCallback(ExportStep step);

internal delegate void ResetCallback();

internal delegate void ParseCallback(out string error);

internal delegate void KeyCallback(string name);

internal delegate void ItemCallback(DataItem item);

internal delegate void DetailCallback(string message, DetailInfo detail);

internal delegate void CountCallback(int index);

internal delegate void ClosedCallback();

internal delegate void CancelCallback();

internal delegate void TagCallback(string line);

internal delegate void SessionExitHandler(string message);

internal delegate void ResultCallback(ExportRequest message);

internal delegate void ProgressCallback(object sender, int position);

internal delegate void OutputLineHandler(int count);

internal delegate void OpenCallback();

internal delegate void NameCallback(string message);

internal delegate void MessageCallback(string text);

internal delegate void LevelCallback(int value);

internal delegate void LabelCallback(string line);

internal delegate void ItemNameCallback(CodeEditor sender, string selectedText);

internal delegate void ErrorCallback(string message);

internal delegate void DocumentAddedHandler(long totalCount);

internal delegate void ConvertHandler(BulkWriteJob job, out ResultSet next);

internal delegate void CompletionCallback();

internal delegate void FlushCallback();

internal delegate void DoneCallback();

internal delegate void BatchCallback(IEnumerable<ImportRequest> requests);

internal delegate void StateCallback(object sender);

internal delegate void IndexCallback(int value);

internal delegate void FinishedHandler();
