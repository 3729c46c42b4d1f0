// IThemeSet's sort and title notifications carry the new text; Handlers.cs's SortChangedHandler
// and TitleChangedHandler are other shapes under the same names.
internal delegate void SortChangedHandler2(string value);

internal delegate void TitleChangedHandler2(string value);
