/*
 * Holds several small types: a named text rule, a regex matcher that turns each match into an end
 * token, and a license key parser whose key data comes from a script host. It also holds MenuNode,
 * the base of named menu commands. MenuNode keeps children, parent links, selection and pin flags,
 * and makes visibility and availability false by default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

sealed class LiteralRule : NamedItem3
{
    public LiteralRule(string text) : base(text)
    {
    }
}

sealed class RegexRuleSet : TextPatternMatcher
{
    /// <summary>
    /// The pattern wraps its {0} slot in word boundaries, so only whole words match.
    /// </summary>
    public RegexRuleSet() : base("\\b({0})\\b", false)
    {
    }

    protected override NamedItem3 CreateResult(Match match)
    {
        // Every match yields a new EofToken; the contents of the Match are not used.
        return new EofToken();
    }
}

sealed class TemplateLineSource : LicenseKeyParser2
{
    public TemplateLineSource()
    {
    }

    protected override string GetPublicKeyXml()
    {
        // The key XML is whatever the script host returns for this instance, cast to string; a
        // result of any other type throws InvalidCastException.
        return (string)ResourceHost.GetScriptHost().Execute(ResourceHost.GetResourceStream(), "S\"?1@S!ob/", new object[] { this });
    }

    protected override IEnumerable<string> GetRevokedKeys()
    {
        return (IEnumerable<string>)ResourceHost.GetScriptHost().Execute(ResourceHost.GetResourceStream(), "j.;g3S!ob3", new object[] { this });
    }
}

abstract class MenuNode
{
    private readonly string name;
    private bool selected;
    private bool pinned;
    private readonly ItemList children;
    private MenuNode parent;

    public abstract string Title();
    public abstract Image GetImage();

    protected MenuNode(string name)
    {
        this.name = name ?? throw new ArgumentNullException(StringLookup.GetString(-1399709381));
        children = new ItemList();
    }

    /// <summary>
    /// Sets the parent link on each child of the given sequence, which is enumerated twice: once by
    /// ItemList and once by the loop below.
    /// </summary>
    protected MenuNode(string name, IEnumerable<MenuNode> children)
    {
        this.name = name ?? throw new ArgumentNullException(StringLookup.GetString(-1399709362));
        this.children = new ItemList(children);
        foreach (var child in children)
            child.SetParent(this);
    }

    protected static string WithSuffix(string s, bool insert)
    {
        // For example, WithSuffix("A ", true) gives "A ___txt"; with false the string comes back
        // unchanged.
        return s + (insert ? "___txt" : string.Empty);
    }

    public virtual bool IsAvailableFor(INodeBase node) { return false; }
    public virtual bool IsVisibleFor(INodeBase node) { return false; }

    public string GetName() => name;

    public virtual KeyCommand Shortcut() => KeyCommand.None;

    public bool GetSelected() => selected;
    public void SetSelected(bool v) => selected = v;

    public bool GetPinned() => pinned;
    public void SetPinned(bool v) => pinned = v;

    /// <summary>
    /// True when the children list has at least one entry.
    /// </summary>
    public bool HasChildren() => GetChildren().Count != 0;

    public virtual bool CanExpand() { return true; }

    public ItemList GetChildren() => children;

    public MenuNode GetParent() => parent;
    public void SetParent(MenuNode v) => parent = v;
}
