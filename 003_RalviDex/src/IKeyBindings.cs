using System.Collections.Generic;

internal interface IKeyBindings : IAccessible
{
    /// <summary>
    /// Hosts are supplied as one sequence of strings per call.
    /// </summary>
    void SetHostItems(IEnumerable<string> hosts);

    ITextBinding GetNameBinding();

    ITextBinding GetHostBinding();

    INumericBinding GetPortBinding();

    ICheckBinding GetUseMaxSizeBinding();

    INumericBinding GetMaxSizeBinding();
}
