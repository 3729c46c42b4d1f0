/// <summary>
/// Menu node with no image whose title wraps the stored name between two looked-up strings; the
/// base receives a fixed looked-up string.
/// </summary>
internal sealed class NamedNode : MenuNode {
    private readonly string name;

    internal NamedNode(string name) : base(StringLookup.GetString(-1399423486)) {
        this.name = name;
    }

    public override string Title() {
        return StringLookup.GetString(-1399654843) + name + StringLookup.GetString(-1399426147);
    }

    public override System.Drawing.Image GetImage() {
        return null;
    }
}
