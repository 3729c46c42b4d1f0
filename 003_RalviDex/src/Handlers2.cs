// Delegates of Handlers.cs whose parameter types live in files not built yet (kept apart so Handlers.cs builds).
using System;
using System.Collections.Generic;
using MongoDB.Bson;

public delegate void ActionRequestedHandler2(TableActionEventArgs e);
internal delegate void AddedHandler(Binding change);
public delegate void ButtonClickHandler(IButtonEdit sender, int buttonIndex);
public delegate void ClickedHandler2(IColorSource source);
public delegate void CompletedHandler3(IndexBuildTracker indexBuildTracker);
public delegate void ContentHandler(IEnumerable<ExportRecord> pages);
internal delegate void DetailsAddedHandler(int value, CsvFieldDefinition csvFieldDefinition);
public delegate void EditorActionHandler(ScriptEditorControlBase editor);
public delegate void EditorTextHandler(ScriptEditorControlBase editor, string statusText);
internal delegate bool FilterHandler3(IndexModel index);
public delegate void FocusedHandler(IEnumerable<LogMessages> messages);
internal delegate void IndexCompletedHandler(IndexBuildMonitor creation);
internal delegate void IndexProgressHandler(IndexBuildMonitor monitor);
public delegate void ItemActivatedHandler(MenuCommand command);
public delegate void ItemChangedHandler2(ItemChangeArgs args);
public delegate void ItemEventHandler2(ITreeNode node);
public delegate void ItemInvokedHandler(MenuCommand menuCommand);
public delegate void ItemsEventHandler(ITreeNode[] nodes);
internal delegate void NextItemHandler(ImportWorker importWorker, out string text, out string text2);
internal delegate void ProgressChangedHandler(IndexBuildTracker indexBuildTracker);
internal delegate void SummaryCommittedHandler(ICommittable summary, int index);
