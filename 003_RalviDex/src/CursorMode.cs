/// <summary>View of the documents (tree, table, text) and output flavour.</summary>
public enum CursorMode
{
	Tree = 0, Buffered = 0, Standard = 0, Canonical = 0,
	Table = 1, Relaxed = 1, EasternArabic = 1,
	Text = 2, Shell = 2, Both = 2
}
