/*
 * Mutable holder for export settings with paired get and set methods. Defaults are a new
 * ProductVersion tree, an empty label, page index and page size of zero, and not expanded; the
 * setters accept any value, including null or negative.
 */
#nullable disable

internal sealed class ExportSettings2
{
  private ProductVersion tree  = new ProductVersion();
  private string label = string.Empty;
  private int pageIndex;
  private int pageSize;
  private bool expanded;

  internal ProductVersion GetTree() => this.tree;

  internal void SetTree(ProductVersion value) => this.tree = value;

  internal string GetLabel() => this.label;

  internal void SetLabel(string value) => this.label = value;

  internal int GetPageIndex() => this.pageIndex;

  internal void SetPageIndex(int value) => this.pageIndex = value;

  internal int GetPageSize() => this.pageSize;

  internal void SetPageSize(int value) => this.pageSize = value;

  internal bool IsExpanded() => this.expanded;

  internal void SetExpanded(bool value) => this.expanded = value;
}
