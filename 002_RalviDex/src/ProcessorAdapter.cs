using System;

/// <summary>
/// Wraps a converter registry for privilege editing; the registry is required and fixed at
/// construction.
/// </summary>
internal sealed class ProcessorAdapter : IPrivilegeEditor
{
    private readonly IConverterRegistry converterRegistry;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="registry">转换器注册表</param>
    /// <exception cref="ArgumentNullException">当参数registry为null时抛出</exception>
    public ProcessorAdapter(IConverterRegistry registry)
    {
        // Rejects null up front so no later call can reach a missing registry.
        if (registry == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399413556));

        converterRegistry = registry;
    }

    /// <summary>
    /// Shows the privilege dialog for a new privilege on the entry; null when cancelled.
    /// </summary>
    public SolbeDex.MongoDB.Common.RoleEditorPrivilege GetPrivilege(IDocumentEntry entry)
    {
        return GetEditor().GetPrivilege(entry);
    }

    /// <summary>
    /// Shows the privilege dialog on an existing privilege; null when cancelled.
    /// </summary>
    public SolbeDex.MongoDB.Common.RoleEditorPrivilege EditPrivilege(IDocumentEntry entry, SolbeDex.MongoDB.Common.RoleEditorPrivilege privilege)
    {
        return GetEditor().SetPrivilege(entry, privilege);
    }

    /// <summary>
    /// The presenter is resolved on each call, so every dialog gets a fresh model and view.
    /// </summary>
    private IPrivilegeEditor2 GetEditor()
    {
        return ((IHandlePair<IPrivilegeEditor2, IWorkspaceView>)converterRegistry.Resolve<IPropertyBinding>()).GetFirst();
    }
}
