using System.Collections.Generic;

/// <summary>
/// Settings contract for a document. Values come as typed setting wrappers and are read-only,
/// except Color and LineCount, which can be assigned.
/// </summary>
internal interface IDocumentSettings : IRequestPipeline
{
    void Apply(IServer server);

    void SetLabel(string label);

    bool IsModified { get; }

    bool IsLocked { get; }

    StringValue Color { get; set; }

    /// <summary>
    /// Keys and values are returned as two separate sequences.
    /// </summary>
    IEnumerable<string> GetKeys();

    IEnumerable<string> GetValues();

    IToggleControl Rules { get; }

    IToggleControl Filters { get; }

    IEnumerable<string> Keywords();

    StringValue Accent { get; }

    IntSetting Symbol { get; }

    StringValue Primary { get; }

    StringValue Secondary { get; }

    StringValue Tertiary { get; }

    StringValue Hover { get; }

    BooleanValue Margin { get; }

    BooleanValue Padding { get; }

    StringValue Shadow { get; }

    StringValue Glow { get; }

    StringValue Outline { get; }

    BooleanValue Spacing { get; }

    StringValue Divider { get; }

    IToggleControl Presets { get; }

    IntSetting Icon { get; }

    IntSetting Badge { get; }

    StringValue Caret { get; }

    StringValue Gutter { get; }

    IEnumerable<string> Tags { get; }

    StringValue Underline { get; }

    BooleanValue Offset { get; }

    ColorSetting Gradient { get; }

    StringValue Strike { get; }

    IEnumerable<string> Aliases { get; }

    BooleanValue Bounds { get; }

    StringValue Tint { get; }

    IntSetting Sprite { get; }

    StringValue Focus { get; }

    StringValue Select { get; }

    BooleanValue Inset { get; }

    StringValue Hint { get; }

    StringValue Ink { get; }

    /// <summary>
    /// Lines is a read-only array property, but its elements can still be changed through the
    /// returned array.
    /// </summary>
    TextLine[] Lines { get; }

    int LineCount { get; set; }

    IToggleControl Templates { get; }

    IToggleControl Snippets { get; }

    IToggleControl Macros { get; }

    IToggleControl Commands { get; }

    IToggleControl Actions { get; }

    event ZoomChangedHandler ZoomChanged;

    event ScrollChangedHandler ScrollChanged;
}
