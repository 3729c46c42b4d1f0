using System.Collections.Generic;

internal interface IKeyBindings : IAccessible
{
    /// <summary>
    /// Shortcuts are supplied as one sequence of strings per call.
    /// </summary>
    void SetShortcuts(IEnumerable<string> shortcuts);

    ITextBinding Keys { get; }

    ITextBinding Modifiers { get; }

    INumericBinding Bindings { get; }

    ICheckBinding Chords { get; }

    INumericBinding KeyMacros { get; }
}
