using System.Collections.Generic;

/// <summary>
/// IDataNode contract loaded from an INodeBase. It has name-keyed item add, remove and value
/// update, IEditorState and BoolSetting controls, and two target accessors. It also exposes key,
/// name and value sequences, thread and batch settings, a source path and four handler pairs.
/// </summary>
internal interface ITreeView : IDataNode
{
    void LoadDocument(INodeBase node);
    void AddItem(string name);
    void RemoveItem(string name);
    void UpdateItemValue(string name, string value);
    IEditorState StopEnabled();
    IEditorState ResumeEnabled();
    IEditorState PauseEnabled();
    IEditorState SaveEnabled();
    BoolSetting PrimaryEnabled();
    BoolSetting SecondaryEnabled();
    RawState State();
    IConnectionEditor2 PrimaryTargetAccess();
    IItemSource2 SecondaryTargetAccess();
    /// <summary>
    /// Keys, Names and Values are separate sequences; nothing in this contract ties their lengths
    /// or order together.
    /// </summary>
    IEnumerable<string> Keys();
    IEnumerable<string> Names();
    IEnumerable<string> Values();
    BoolSetting ParallelismEnabled();
    IntegerValue ThreadLimitValue();
    IntegerValue BatchSizeValue();
    BoolSetting RetryEnabledValue();
    string SourcePath();
    void AddResetHandler(ResetHandler2 handler);
    void RemoveResetHandler(ResetHandler2 handler);
    void AddCompletedHandler(PlainHandler2 handler);
    void RemoveCompletedHandler(PlainHandler2 handler);
    void AddStartedHandler(ClosedHandler handler);
    void RemoveStartedHandler(ClosedHandler handler);
    void AddResultsReadyHandler(BatchCallback handler);
    void RemoveResultsReadyHandler(BatchCallback handler);
}
