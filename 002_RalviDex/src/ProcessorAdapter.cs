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
}
