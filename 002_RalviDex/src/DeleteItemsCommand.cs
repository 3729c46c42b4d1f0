/// <summary>
/// Delete command for the selected items, bound to the Del key.
/// </summary>
internal sealed class DeleteItemsCommand : ItemHolder<IBindable6>
{
    internal DeleteItemsCommand(string name) : base(StringLookup.GetString(-1399415909))
    {
        SetName(StringLookup.GetString(-1399654726) + name + StringLookup.GetString(-1399415888));
    }

    public override void SetItems(INodeBase[] nodes)
    {
        base.SetSelection(nodes);
        // The base call runs first so GetItems returns the new selection before it is counted into
        // the name.
        System.Runtime.CompilerServices.DefaultInterpolatedStringHandler text = new System.Runtime.CompilerServices.DefaultInterpolatedStringHandler(26, 1);
        text.AppendLiteral(StringLookup.GetString(-1399598815));
        text.AppendFormatted<int>(GetItems().Length);
        text.AppendLiteral(StringLookup.GetString(-1399415871));
        SetName(text.ToStringAndClear());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override System.Drawing.Image GetImage()
    {
        return ImageResources7.LoadBitmap21();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override KeyCommand Shortcut()
    {
        return KeyCommand.Del;
    }
}
