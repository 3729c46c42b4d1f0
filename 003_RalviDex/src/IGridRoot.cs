/// <summary>
/// Root of a grid layout that is also an ITimedOperation and an IWidget. It exposes four columns as
/// IComboEdit, eight panels plus the cell style, selection brush and hover brush as ICheckBinding,
/// and a row source as ITextList. Row and column formats are INumericBinding. All members are
/// getters, so the grid's parts can be reached but not swapped out through this interface.
/// </summary>
public interface IGridRoot : ITimedOperation, IWidget
{
    /// <summary>
    /// The primary, secondary, tertiary and footer columns, and the header style further down, all
    /// share the IComboEdit type.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    IComboEdit GetPrimaryColumn();

    [System.Runtime.CompilerServices.SpecialName]
    IComboEdit GetSecondaryColumn();

    [System.Runtime.CompilerServices.SpecialName]
    IComboEdit GetTertiaryColumn();

    [System.Runtime.CompilerServices.SpecialName]
    IComboEdit GetFooterColumn();

    /// <summary>
    /// The side, filter, sort, group and summary panels all return ICheckBinding. Code that handles
    /// one panel can therefore handle any of them.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetLeftPanel();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetRightPanel();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetTopPanel();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetBottomPanel();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetFilterPanel();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetSortPanel();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetGroupPanel();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetSummaryPanel();

    /// <summary>
    /// The row source is the only ITextList member, so it is the one source of list text for the
    /// grid.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    ITextList GetRowSource();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetCellStyle();

    [System.Runtime.CompilerServices.SpecialName]
    IComboEdit GetHeaderStyle();

    /// <summary>
    /// The row and column formats are the only numeric bindings on the grid root.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    INumericBinding GetRowFormat();

    [System.Runtime.CompilerServices.SpecialName]
    INumericBinding GetColumnFormat();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetSelectionBrush();

    [System.Runtime.CompilerServices.SpecialName]
    ICheckBinding GetHoverBrush();
}
