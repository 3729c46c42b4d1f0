using System;
using System.Drawing;

/// <summary>
/// Completion entry for a collection, matched only when the typed text is qualified by "db.".
/// </summary>
internal class TableCompletionItem : CompletionItem
{
    /// <summary>
    /// Set by GetMatchKind and read by GetFullName, so GetFullName is only meaningful after a match
    /// check on the same item.
    /// </summary>
    private string qualifier;
    private readonly string collectionName;

    internal TableCompletionItem(string collectionName) : base(collectionName, Palette.GetDefaultPriority())
    {
        if (collectionName == null)
        {
            throw new ArgumentNullException("collectionName");
        }
        this.collectionName = collectionName;
    }

    public override MatchKind GetMatchKind(string text)
    {
        // Only the last dot is used, so "db.a.b" yields qualifier "db.a" and fails the "db" test.
        int num = text.LastIndexOf('.');
        if (num == -1)
        {
            return MatchKind.const_0;
        }
        this.qualifier = text.Substring(0, num);
        if (string.Compare(this.qualifier, "db", StringComparison.InvariantCultureIgnoreCase) != 0)
        {
            return MatchKind.const_0;
        }
        string typed = text.Substring(num + 1);
        if (typed == string.Empty)
        {
            return MatchKind.const_1;
        }
        // A prefix match ranks above a substring match; "use" against "users" is a prefix match,
        // "ser" only a substring match.
        if (this.collectionName.StartsWith(typed, StringComparison.InvariantCultureIgnoreCase))
        {
            return MatchKind.const_2;
        }
        if (this.collectionName.ToLowerInvariant().Contains(typed.ToLowerInvariant()))
        {
            return MatchKind.const_1;
        }
        return MatchKind.const_0;
    }

    public override string GetFullName()
    {
        return this.qualifier + "." + this.collectionName;
    }

    public override Color GetColor()
    {
        return Palette.GetTableColor();
    }

    public override void SetColor(Color color)
    {
        base.SetColor(color);
    }
}
