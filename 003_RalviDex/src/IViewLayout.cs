/*
 * A widget layout exposing header and body text edits, a context menu binding and a toolbar list,
 * all through getters only.
 */
using System.Runtime.CompilerServices;

public interface IViewLayout : IWidget
{
    [System.Runtime.CompilerServices.SpecialName]
    ITextEdit GetHeaderView();

    [System.Runtime.CompilerServices.SpecialName]
    ITextEdit GetBodyView();

    [System.Runtime.CompilerServices.SpecialName]
    IEditorBinding GetContextMenu();

    [System.Runtime.CompilerServices.SpecialName]
    ITextList GetToolbar();
}
