using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// Grid view node. Headers, footer and rows are get-only bindings, and header names come as
/// IEnumerable&lt;string&gt;.
/// </summary>
public interface IGridView2 : INode
{
    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetColumnHeaders();

    [System.Runtime.CompilerServices.SpecialName]
    IEditorBinding GetFooter();

    [System.Runtime.CompilerServices.SpecialName]
    IEnumerable<string> GetHeaderNames();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetCells();

    [System.Runtime.CompilerServices.SpecialName]
    IEditorBinding GetRowHeader();

    [System.Runtime.CompilerServices.SpecialName]
    IEditorBinding GetRowFooter();

    [System.Runtime.CompilerServices.SpecialName]
    IComboEdit GetGridStyle();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetRowsView();
}
